using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// Pager row of a GridView with many pages: "Page [n] of N" (a drop-down of the pages of the current
    /// group) and a drop-down of page groups of pageGroupSize pages each. CreateCustomPager builds the row,
    /// PageGroups fills the group list, PageGroupChanged moves the grid to the first page of the chosen group.
    /// </summary>
    public class FullGridPager
    {
        public const string DropDownPagesId = "DropDownPages";
        public const string DropDownPageGroupsId = "DropDownPageGroups";

        private readonly GridView m_grid;
        private readonly int m_pageGroupSize;
        private readonly string m_pageText;
        private readonly string m_ofText;
        private readonly string m_groupText;

        public FullGridPager(GridView grid, int pageGroupSize, string pageText, string ofText, string groupText)
        {
            if (grid == null) throw new ArgumentNullException("grid");
            if (pageGroupSize < 1) throw new ArgumentOutOfRangeException("pageGroupSize");
            m_grid = grid;
            m_pageGroupSize = pageGroupSize;
            m_pageText = pageText;
            m_ofText = ofText;
            m_groupText = groupText;
        }

        private int GroupOf(int pageIndex)
        {
            return pageIndex / m_pageGroupSize;
        }

        /// <summary>Replaces the pager row's content by the page drop-down of the current group.</summary>
        public void CreateCustomPager(GridViewRow pagerRow)
        {
            if (pagerRow == null || pagerRow.Cells.Count == 0) return;
            TableCell cell = pagerRow.Cells[0];
            cell.Controls.Clear();
            DropDownList pages = new DropDownList();
            pages.ID = DropDownPagesId;
            pages.AutoPostBack = true;
            int first = GroupOf(m_grid.PageIndex) * m_pageGroupSize;
            int last = Math.Min(first + m_pageGroupSize, m_grid.PageCount);
            for (int i = first; i < last; i++)
            {
                pages.Items.Add(new ListItem((i + 1).ToString(), i.ToString()));
            }
            pages.SelectedValue = m_grid.PageIndex.ToString();
            pages.SelectedIndexChanged += (sender, e) =>
            {
                m_grid.PageIndex = int.Parse(((DropDownList)sender).SelectedValue);
            };
            cell.Controls.Add(new LiteralControl(m_pageText + " "));
            cell.Controls.Add(pages);
            cell.Controls.Add(new LiteralControl(" " + m_ofText + " " + m_grid.PageCount + " "));
            DropDownList groups = new DropDownList();
            groups.ID = DropDownPageGroupsId;
            groups.AutoPostBack = true;
            groups.SelectedIndexChanged += (sender, e) => PageGroupChanged(pagerRow);
            cell.Controls.Add(new LiteralControl(m_groupText + " "));
            cell.Controls.Add(groups);
        }

        /// <summary>Fills the group drop-down ("1-5", "6-10", ...) and selects the current group.</summary>
        public void PageGroups(GridViewRow pagerRow)
        {
            DropDownList groups = pagerRow == null ? null : pagerRow.FindControl(DropDownPageGroupsId) as DropDownList;
            if (groups == null) return;
            groups.Items.Clear();
            for (int first = 0; first < m_grid.PageCount; first += m_pageGroupSize)
            {
                int last = Math.Min(first + m_pageGroupSize, m_grid.PageCount);
                groups.Items.Add(new ListItem((first + 1) + "-" + last, GroupOf(first).ToString()));
            }
            groups.SelectedValue = GroupOf(m_grid.PageIndex).ToString();
        }

        /// <summary>Shows the first page of the group chosen in the group drop-down.</summary>
        public void PageGroupChanged(GridViewRow pagerRow)
        {
            DropDownList groups = pagerRow == null ? null : pagerRow.FindControl(DropDownPageGroupsId) as DropDownList;
            if (groups == null || string.IsNullOrEmpty(groups.SelectedValue)) return;
            m_grid.PageIndex = Math.Min(int.Parse(groups.SelectedValue) * m_pageGroupSize, Math.Max(m_grid.PageCount - 1, 0));
        }
    }
}
