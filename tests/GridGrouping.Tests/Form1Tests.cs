/*
 * Each test builds and shows Form1, takes the table control of its single grid grouping control,
 * and checks the bound values through Model. The last test drives ParentWrapperItem directly,
 * without the form.
 */
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

namespace GridGrouping.Tests
{
	public class Form1Tests
	{
		private static GridTableControl ShowTable()
		{
			Form1 form = new Form1();
			form.Show();
			return form.Controls.OfType<GridGroupingControl>().Single().TableControl;
		}

		private static GridTableControl[] Nested(GridTableControl table)
		{
			return table.Controls.OfType<GridTableControl>().ToArray();
		}

		[Fact]
		public void StartShowsBothParentsWithTheirChildrenExpanded()
		{
			GridTableControl table = ShowTable();
			GridTableControl[] children = Nested(table);

			Assert.Equal(2, table.Model.RowCount);
			Assert.Equal(new[] { 1, 2 }, children.Select(c => c.Model.RowCount));
			// Index 1,1 is the first record's first bound column, because row 0 is the header row
			// and column 0 is the row-header column.
			Assert.All(children, c => Assert.True(c.Visible && c.TableDescriptor.Name == "Children" && (bool)c.Model[1, 1].CellValue));
			Assert.False((bool)children[1].Model[2, 1].CellValue);
		}

		[Fact]
		public void ClickingAChildSelectsItAndClearsItsSiblings()
		{
			GridTableControl children = Nested(ShowTable())[1];

			// The null mouse arguments are never read: RaiseCheckBoxClick raises
			// TableControlCheckBoxClick, then flips the bool unless a handler cancelled.
			children.RaiseCheckBoxClick(2, 1, null);
			children.RaiseCheckBoxClick(2, 1, null);

			Assert.False((bool)children.Model[1, 1].CellValue);
			Assert.True((bool)children.Model[2, 1].CellValue);
		}

		[Fact]
		public void ClickingAParentTogglesItAndLeavesItsChildren()
		{
			GridTableControl table = ShowTable();

			// Each uncancelled call flips row 1's value, so two calls bring it back to true.
			table.RaiseCheckBoxClick(1, 1, null);
			Assert.False((bool)table.Model[1, 1].CellValue);
			table.RaiseCheckBoxClick(1, 1, null);

			Assert.True((bool)table.Model[1, 1].CellValue);
			Assert.True((bool)Nested(table)[0].Model[1, 1].CellValue);
		}

		[Fact]
		public void ParentKeepsOneChildSelected()
		{
			ParentWrapperItem parent = new ParentWrapperItem(1);
			parent.CreateChildren(new[] { "Item1", "Item2" });

			parent.Children[0].Selected = false;

			Assert.True(parent.Children[0].Selected);
			Assert.False(parent.Children[1].Selected);
		}
	}
}
