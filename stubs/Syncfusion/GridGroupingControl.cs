// Stand-in for Syncfusion's grid grouping control: binds a list, draws it as a table with nested
// tables for list properties, and turns clicks on check-box cells into TableControlCheckBoxClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Grouping;

namespace Syncfusion.Windows.Forms
{
	public enum GridVisualStyles
	{
		Office2007Blue
	}
}

namespace Syncfusion.Windows.Forms.Grid
{
	[Flags]
	public enum GridSelectionFlags
	{
		Row = 1,
		AlphaBlend = 2
	}

	public enum GridShowCurrentCellBorder
	{
		GrooveBorder
	}

	public class GridCellClickEventArgs : CancelEventArgs
	{
		public int RowIndex { get; set; }

		public int ColIndex { get; set; }
	}
}

namespace Syncfusion.Grouping
{
	public class Record
	{
		private readonly object data;

		public Record(object data)
		{
			this.data = data;
		}

		public Record GetRecord()
		{
			return this;
		}

		public object GetData()
		{
			return this.data;
		}
	}
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
	public delegate void GridTableControlCellClickEventHandler(object sender, GridTableControlCellClickEventArgs e);

	public delegate void GridTableCellStyleInfoEventHandler(object sender, GridTableCellStyleInfoEventArgs e);

	public class GridTableControlCellClickEventArgs : EventArgs
	{
		public GridTableControl TableControl { get; set; }

		public GridCellClickEventArgs Inner { get; set; }
	}

	public class GridTableCellStyleInfoEventArgs : EventArgs
	{
		public GridTableCellStyleInfo Style { get; set; }
	}

	public class GridTableCellIdentity
	{
		public Record DisplayElement { get; set; }
	}

	public class GridTableCellStyleInfo
	{
		public object CellValue { get; set; }

		public GridTableCellIdentity TableCellIdentity { get; set; }
	}

	public class GridTableDescriptor
	{
		public string Name { get; set; }
	}

	public class GridTableModel
	{
		private readonly GridTableControl table;

		public GridTableModel(GridTableControl table)
		{
			this.table = table;
		}

		public GridTableCellStyleInfo this[int rowIndex, int colIndex]
		{
			get { return this.table.GetTableViewStyleInfo(rowIndex, colIndex); }
		}

		public int RowCount
		{
			get { return this.table.List.Count; }
		}
	}

	public class GridTableOptions
	{
		public bool AllowDragColumns { get; set; }

		public bool AllowDropDownCell { get; set; }

		public GridSelectionFlags AllowSelection { get; set; }

		public bool AllowSortColumns { get; set; }
	}

	public class GridGroupOptions
	{
		public bool ShowAddNewRecordBeforeDetails { get; set; }

		public bool ShowCaption { get; set; }
	}

	public class GridGroupingControl : Control, ISupportInitialize
	{
		private object dataSource;

		public event GridTableControlCellClickEventHandler TableControlCheckBoxClick;

		public event GridTableCellStyleInfoEventHandler QueryCellStyleInfo;

		public Color AlphaBlendSelectionColor { get; set; }

		public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }

		public bool UseRightToLeftCompatibleTextBox { get; set; }

		public string VersionInfo { get; set; }

		public GridVisualStyles GridVisualStyles { get; set; }

		public bool ShowNestedPropertiesFields { get; set; }

		public bool OptimizeFilterPerformance { get; set; }

		public bool ShowNavigationBar { get; set; }

		public GridTableOptions TableOptions { get; } = new GridTableOptions();

		public GridGroupOptions TopLevelGroupOptions { get; } = new GridGroupOptions();

		public GridGroupOptions ChildGroupOptions { get; } = new GridGroupOptions();

		public GridGroupOptions NestedTableGroupOptions { get; } = new GridGroupOptions();

		public GridTableControl TableControl { get; private set; }

		public GridTableControl Table
		{
			get { return this.TableControl; }
		}

		public object DataSource
		{
			get { return this.dataSource; }
			set
			{
				this.dataSource = value;
				// The cast means only IList sources bind in this stub, so a DataTable throws
				// InvalidCastException, unlike Syncfusion's control, which also binds DataTable
				// and other IListSource data.
				IList list = (IList)value;
				this.Controls.Clear();
				this.TableControl = new GridTableControl(this, list, ListBindingHelper.GetListName(list, null));
				this.Controls.Add(this.TableControl);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void RaiseCheckBoxClick(GridTableControlCellClickEventArgs e)
		{
			this.TableControlCheckBoxClick?.Invoke(this, e);
		}

		internal void RaiseQueryCellStyleInfo(GridTableCellStyleInfo style)
		{
			this.QueryCellStyleInfo?.Invoke(this, new GridTableCellStyleInfoEventArgs { Style = style });
		}
	}

	public class GridTableControl : Control
	{
		private const int RowHeight = 20;
		private const int RowHeaderWidth = 16;
		private const int ColWidth = 100;
		private const int Indent = 24;

		private readonly GridGroupingControl grid;
		private readonly List<PropertyDescriptor> columns = new List<PropertyDescriptor>();
		private readonly List<List<GridTableControl>> nested = new List<List<GridTableControl>>();
		private readonly List<int> tops = new List<int>();
		private bool expanded;

		public GridTableControl(GridGroupingControl grid, IList list, string name)
		{
			this.grid = grid;
			this.List = list;
			this.Model = new GridTableModel(this);
			this.TableDescriptor = new GridTableDescriptor { Name = name };
			this.DoubleBuffered = true;
			List<PropertyDescriptor> lists = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(list))
				(typeof(IList).IsAssignableFrom(property.PropertyType) ? lists : this.columns).Add(property);
			foreach (object item in list)
			{
				List<GridTableControl> tables = new List<GridTableControl>();
				foreach (PropertyDescriptor property in lists)
					tables.Add(new GridTableControl(grid, (IList)property.GetValue(item), property.Name));
				this.Controls.AddRange(tables.ToArray());
				this.nested.Add(tables);
			}
			this.Arrange();
		}

		internal IList List { get; }

		public GridTableModel Model { get; }

		public GridTableDescriptor TableDescriptor { get; }

		public void ExpandAllRecords()
		{
			foreach (GridTableControl table in this.Controls)
				table.ExpandAllRecords();
			this.expanded = true;
			this.Arrange();
		}

		public GridTableCellStyleInfo GetTableViewStyleInfo(int rowIndex, int colIndex)
		{
			// Unlike Syncfusion, where style queries raise QueryCellStyleInfo, this stub builds
			// the style without raising it; only OnPaint raises the event, so Model reads see the
			// raw bound values.
			GridTableCellStyleInfo style = new GridTableCellStyleInfo { TableCellIdentity = new GridTableCellIdentity() };
			if (colIndex == 0)
				return style;
			PropertyDescriptor property = this.columns[colIndex - 1];
			if (rowIndex == 0)
			{
				style.CellValue = property.Name;
				return style;
			}
			object item = this.List[rowIndex - 1];
			style.CellValue = property.GetValue(item);
			style.TableCellIdentity.DisplayElement = new Record(item);
			return style;
		}

		public void RaiseCheckBoxClick(int rowIndex, int colIndex, MouseEventArgs e)
		{
			GridTableControlCellClickEventArgs args = new GridTableControlCellClickEventArgs
			{
				TableControl = this,
				Inner = new GridCellClickEventArgs { RowIndex = rowIndex, ColIndex = colIndex }
			};
			this.grid.RaiseCheckBoxClick(args);
			if (args.Inner.Cancel)
				return;
			object item = this.List[rowIndex - 1];
			PropertyDescriptor property = this.columns[colIndex - 1];
			property.SetValue(item, !(bool)property.GetValue(item));
			this.Refresh();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			for (int row = 1; row <= this.List.Count; row++)
				for (int col = 1; col <= this.columns.Count; col++)
					if (e.Button == MouseButtons.Left && this.CellBounds(row, col).Contains(e.Location) && this.Model[row, col].CellValue is bool)
						this.RaiseCheckBoxClick(row, col, e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			for (int row = 0; row <= this.List.Count; row++)
				for (int col = 0; col <= this.columns.Count; col++)
				{
					GridTableCellStyleInfo style = this.GetTableViewStyleInfo(row, col);
					this.grid.RaiseQueryCellStyleInfo(style);
					Rectangle bounds = this.CellBounds(row, col);
					e.Graphics.FillRectangle(row == 0 || col == 0 ? SystemBrushes.Control : SystemBrushes.Window, bounds);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
					if (style.CellValue is bool)
						ControlPaint.DrawCheckBox(e.Graphics, bounds.X + 3, bounds.Y + 3, 14, 14, (bool)style.CellValue ? ButtonState.Checked : ButtonState.Normal);
					else
						TextRenderer.DrawText(e.Graphics, Convert.ToString(style.CellValue), this.Font, bounds, this.ForeColor, TextFormatFlags.VerticalCenter);
				}
		}

		private Rectangle CellBounds(int rowIndex, int colIndex)
		{
			return new Rectangle(colIndex == 0 ? 0 : RowHeaderWidth + (colIndex - 1) * ColWidth, rowIndex == 0 ? 0 : this.tops[rowIndex - 1],
				colIndex == 0 ? RowHeaderWidth : ColWidth, RowHeight);
		}

		private void Arrange()
		{
			int y = RowHeight;
			int width = RowHeaderWidth + this.columns.Count * ColWidth + 1;
			this.tops.Clear();
			foreach (List<GridTableControl> tables in this.nested)
			{
				this.tops.Add(y);
				y += RowHeight;
				foreach (GridTableControl table in tables)
				{
					table.Visible = this.expanded;
					table.Location = new Point(Indent, y);
					y += this.expanded ? table.Height : 0;
					width = Math.Max(width, Indent + table.Width);
				}
			}
			this.Size = new Size(width, y + 1);
		}
	}
}
