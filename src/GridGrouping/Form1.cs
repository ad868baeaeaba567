/*
 * Binds a grid grouping control to a list of parent items, each holding a nested list of child
 * items, and makes the child Selected check boxes act like radio buttons within each parent. The
 * form catches check box clicks, cancels the grid's own toggle and sets Selected on the clicked
 * child's data object instead. The parent listens to each child's property changes; when one child
 * becomes selected it clears the others, and it turns back any direct attempt to clear a child. A
 * flag on the form and one on each parent stop these handlers from acting on their own re-entrant
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Grouping;

namespace GridGrouping
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Set while the click handler raises clicks on other rows, so that those nested clicks are
		/// cancelled at once instead of being processed.
		/// </summary>
		private bool looping = false;

		public Form1()
		{
			InitializeComponent();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			this.gridGroupingControl1.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
			this.gridGroupingControl1.QueryCellStyleInfo += GridGroupingControl1_QueryCellStyleInfo;
			this.gridGroupingControl1.TableControlCheckBoxClick +=
				new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(
					this.GridGroupingControl1_TableControlCheckBoxClick);

			// Parent 1 gets one child and parent 2 gets two; CreateChildren leaves the first child
			// of each selected.
			BindingList<ParentWrapperItem> listItems = new BindingList<ParentWrapperItem>();

			ParentWrapperItem item = new ParentWrapperItem(1);
			
			item.CreateChildren(new string[] { "Item1"});
			listItems.Add(item);

			item = new ParentWrapperItem(2);
			item.CreateChildren(new string[] { "Item1", "Item2" });
			listItems.Add(item);

			this.gridGroupingControl1.DataSource = listItems;

			this.gridGroupingControl1.Table.ExpandAllRecords();
			this.gridGroupingControl1.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
			this.gridGroupingControl1.TopLevelGroupOptions.ShowCaption = false;
			this.gridGroupingControl1.ChildGroupOptions.ShowAddNewRecordBeforeDetails = false;
			this.gridGroupingControl1.ChildGroupOptions.ShowCaption = false;
			this.gridGroupingControl1.NestedTableGroupOptions.ShowAddNewRecordBeforeDetails = false;
			this.gridGroupingControl1.NestedTableGroupOptions.ShowCaption = false;

			this.gridGroupingControl1.TableOptions.AllowDragColumns = false;
			this.gridGroupingControl1.TableOptions.AllowDropDownCell = false;
			this.gridGroupingControl1.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row |
													   Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
			this.gridGroupingControl1.TableOptions.AllowSortColumns = true;
			this.gridGroupingControl1.ShowNestedPropertiesFields = false;
			this.gridGroupingControl1.OptimizeFilterPerformance = true;
			this.gridGroupingControl1.ShowNavigationBar = false;
		}

		private void GridGroupingControl1_TableControlCheckBoxClick(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
		{
			// Re-entrant clicks raised from the loop below land here and are cancelled.
			if (this.looping)
			{
				e.Inner.Cancel = true;
				return;
			}

			// Only the nested table named Children is handled; clicks in the parent table keep the
			// grid's default behaviour.
			if (e.TableControl.TableDescriptor.Name != "Children")
				return;

			bool currentValue = (bool) e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex].CellValue;
			// An already checked box cannot be unchecked by clicking it, so at least one child
			// stays selected.
			if (currentValue)
			{
				e.Inner.Cancel = true;
				return;
			}

			this.looping = true;
			// Raises a click for every row from 1 to RowCount except the clicked one; with looping
			// set, each of these is cancelled at the top of this handler.
			for (int i = 1; i <= e.TableControl.Model.RowCount; i++)
			{
				if (i == e.Inner.RowIndex)
					continue;

				e.TableControl.RaiseCheckBoxClick(i, e.Inner.ColIndex, null);
			}

			Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfo style =
				e.TableControl.GetTableViewStyleInfo(e.Inner.RowIndex, e.Inner.ColIndex);

			ChildWrapperItem wrapper = style.TableCellIdentity.DisplayElement.GetRecord().GetData() as ChildWrapperItem;
			// Setting this true makes the parent's OnChildSelectedChanged clear every sibling, so
			// the grid only needs a Refresh to show the change.
			wrapper.Selected = true;

			this.gridGroupingControl1.TableControl.Refresh();
			this.looping = false;

			// The grid's own toggle is cancelled because the new value has already been written to
			// the data object.
			e.Inner.Cancel = true;
		}

		private void GridGroupingControl1_QueryCellStyleInfo(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
		{
		}
	}

	internal class ParentWrapperItem : INotifyPropertyChanged
	{
		private int value;
		private bool selected;
		private string valueString;
		private BindingList<ChildWrapperItem> children = new BindingList<ChildWrapperItem>();
		private bool loopingChildren = false;

		public ParentWrapperItem(int val)
		{
			this.value = val;
			// No child handlers are attached yet, so these setters only raise the parent's
			// PropertyChanged.
			this.Selected = true;
			this.Value = val.ToString();
		}

		private void OnChildSelectedChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != "Selected" || this.loopingChildren)
				return;

			ChildWrapperItem wrapperItem = sender as ChildWrapperItem;

			// A child cleared from outside is set back to true; a child can only lose its
			// selection when a sibling is selected.
			if (!wrapperItem.Selected)
			{
				wrapperItem.Selected = true;
				return;
			}

			try
			{
				// Without this flag, each sibling's change to false would re-enter this handler
				// and be turned back to true.
				this.loopingChildren = true;
				foreach (var item in this.children)
				{
					if (item == wrapperItem)
						continue;

					item.Selected = false;
				}
			}
			finally
			{
				this.loopingChildren = false;
			}
		}

		public bool Selected
		{
			get { return this.selected; }
			set
			{
				// The equality check means a repeated assignment raises no event, which also ends
				// the handler chains above.
				if (this.selected == value)
					return;
				this.selected = value;
				this.RaisePropertyChanged("Selected");
			}
		}

		public string Value
		{
			get { return this.valueString; }
			set
			{
				if (this.valueString == value)
					return;

				this.valueString = value;
				this.RaisePropertyChanged("Value");
			}
		}

		public BindingList<ChildWrapperItem> Children
		{
			get { return this.children; }
		}

		public event PropertyChangedEventHandler PropertyChanged;
		private void RaisePropertyChanged(string name)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		internal void CreateChildren(IEnumerable<string> list)
		{
			foreach (var item in list)
			{
				ChildWrapperItem wrapper = new ChildWrapperItem(item);
				wrapper.PropertyChanged += this.OnChildSelectedChanged;
				this.Children.Add(wrapper);
			}

			// Selecting the first child runs OnChildSelectedChanged, which clears the others, so
			// each parent starts with exactly one selected child.
			if (this.Children.Count > 0)
				this.Children[0].Selected = true;
		}
	}

	internal class ChildWrapperItem : INotifyPropertyChanged
	{
		private bool selected;

		public ChildWrapperItem(string val)
		{
			this.Value = val;
		}

		public bool Selected
		{
			get { return this.selected; }
			set
			{
				if (this.selected == value)
					return;
				this.selected = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Selected"));
			}
		}

		public string Value { get; }

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
