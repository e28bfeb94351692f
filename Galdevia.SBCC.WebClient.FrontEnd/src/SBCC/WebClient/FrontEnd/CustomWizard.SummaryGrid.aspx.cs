/*
 * Drives the summary-field grid of the custom report wizard page, and fills the result summary
 * labels from a wizard result. Every grid handler reads the GridItem list for CurrentObjectIndex,
 * changes it, stores it back with SetGridItems and rebinds GridSummary; any exception is logged
 * and reported instead of being rethrown. An EditIndex of -1 means no row is being edited, and
 * that state gates sorting, deleting, inserting and paging. An inserted row carries the DataKey
 * "-1" and sits first on page 0, and the page index saved at insert time is restored when that row
 * is updated or cancelled. Deleting takes two steps: RowDeleting records the index and shows a
 * popup, and ButtonDeleteOK_Click removes the item.
 */
using System.ServiceModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using System.Drawing;
using Galdevia.SBCC.Core;
using AjaxControlToolkit;
using static Galdevia.CCR.CustomReporting.BusinessLogic.ReportGenerator;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomWizard : BasePage
    {
        #region Grid Related Event Handlers

        /// <summary>
        /// Sorts the stored item list itself, not only the displayed rows, so paging and the
        /// row-index arithmetic in the update and delete handlers see the same order. Clicking the
        /// current sort column again flips its direction, and a new column starts ascending. While
        /// a row is in edit mode the sort is cancelled, but the grid is still rebound.
        /// </summary>
        protected void GridSummary_Sorting(Object sender, GridViewSortEventArgs e)
        {
            // Any failure, including an unknown sort expression thrown from inside the comparison,
            // ends up in the catch below. There it is logged and reported, and nothing is stored.
            try
            {
                // Check row not being edited
                if (-1 == GridSummary.EditIndex)
                {
                    // Sorts the items based on [+selected column name+order(Ascending/Descending)] combination.
                    List<GridItem> items = GetGridItems(CurrentObjectIndex);
                    // A null list means no grid data is held for the current object, so nothing
                    // can be sorted.
                    if (items == null)
                    {
                        throw new ApplicationException("Invalid grid summary object");
                    }

                    // Toggle sort direction if necessary
                    if (e.SortExpression == GetSortExpression(CurrentObjectIndex))
                    {
                        // For example, if the stored expression is "DropDownField" and the stored
                        // direction is Ascending, a second click on that column sorts Descending.
                        e.SortDirection = GetSortDirection(CurrentObjectIndex) == SortDirection.Ascending
                                              ? SortDirection.Descending
                                              : SortDirection.Ascending;
                    }
                    else
                    {
                        e.SortDirection = SortDirection.Ascending;
                    }

                    // Compare selected items
                    items.Sort(
                        delegate(GridItem a, GridItem b)
                        {
                            // Descending order is produced by swapping the operands, not by
                            // reversing the list afterwards.
                            switch (e.SortExpression)
                            {
                                case "LabelCaption" :
                                    return e.SortDirection == SortDirection.Ascending
                                               ? string.Compare(a.LabelCaption, b.LabelCaption)
                                               : string.Compare(b.LabelCaption, a.LabelCaption);
                                // When the field values are equal, the rows fall back to caption
                                // order in the same direction. Rows with the same field value
                                // therefore keep a fixed order between requests.
                                case "DropDownField":
                                    int fieldCompare = e.SortDirection == SortDirection.Ascending
                                                          ? a.DropDownField.CompareTo(b.DropDownField)
                                                          : b.DropDownField.CompareTo(a.DropDownField);
                                    return fieldCompare != 0 ? fieldCompare : (e.SortDirection == SortDirection.Ascending ? string.Compare(a.LabelCaption, b.LabelCaption) : string.Compare(b.LabelCaption, a.LabelCaption));
                                // Same tie-break as the field column: equal function values are
                                // ordered by caption.
                                case "DropDownFunction":
                                    int functionCompare = e.SortDirection == SortDirection.Ascending
                                                              ? a.DropDownFunction.CompareTo(b.DropDownFunction)
                                                              : b.DropDownFunction.CompareTo(a.DropDownFunction);
                                    return functionCompare != 0 ? functionCompare : (e.SortDirection == SortDirection.Ascending ? string.Compare(a.LabelCaption, b.LabelCaption) : string.Compare(b.LabelCaption, a.LabelCaption));
                                // Location values compare as strings, because they are the
                                // selected values of the radio list, and equal locations are
                                // ordered by caption.
                                case "RadioButtonLocation":
                                    int locationCompare = e.SortDirection == SortDirection.Ascending
                                                              ? a.RadioButtonLocation.CompareTo(b.RadioButtonLocation)
                                                              : b.RadioButtonLocation.CompareTo(a.RadioButtonLocation);
                                    return locationCompare != 0 ? locationCompare : (e.SortDirection == SortDirection.Ascending ? string.Compare(a.LabelCaption, b.LabelCaption) : string.Compare(b.LabelCaption, a.LabelCaption));
                                // Only the four column names handled above are sortable. Any other
                                // SortExpression throws, and the catch below logs and reports it.
                                default:
                                    throw new ApplicationException("Invalid sort expression for grid");
                            }
                        }
                    );

                    // The expression and direction are stored per object, so the next click on the
                    // same header can tell whether to toggle.
                    SetGridItems(CurrentObjectIndex, items);
                    SetSortExpression(CurrentObjectIndex, e.SortExpression);
                    SetSortDirection(CurrentObjectIndex, e.SortDirection);
                }
                else
                {
                    // Cancelling keeps the grid's own sort state unchanged while a row is being
                    // edited.
                    e.Cancel = true;
                }

                // Rebind
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                // Rebinding from the stored list shows either the new order or the unchanged list
                // when the sort was cancelled.
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Puts one row into edit mode. A second edit request while a row is already open is
        /// cancelled, so at most one row is editable at a time.
        /// </summary>
        protected void GridSummary_RowEditing(Object sender, GridViewEditEventArgs e)
        {
            try
            {
                // Check row not being edited
                if (-1 == GridSummary.EditIndex)
                {
                    // Set edit row
                    GridSummary.EditIndex = e.NewEditIndex;
                    // Insert stays disabled while a row is open, so a new row cannot be added on
                    // top of an unfinished edit. The update and cancel handlers enable it again.
                    ButtonInsert.Enabled = false;
                }
                else
                {
                    e.Cancel = true;
                }

                // Rebind
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Copies the edited controls back into the matching stored item, ends edit mode and sorts
        /// the list again so the changed item moves to its sorted place. The stored item is found
        /// by absolute position: with PageSize 10, PageIndex 2 and RowIndex 3, it is item 23. The
        /// controls, though, are read from the visible row at RowIndex.
        /// </summary>
        protected void GridSummary_RowUpdating(Object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                // Finish editing selected grid item
                List<GridItem> items = GetGridItems(CurrentObjectIndex);
                if (items == null)
                {
                    throw new ApplicationException("Invalid grid summary object");
                }

                // Grid items may not be in same order when page index changes and sorting is enabled
                if (GridSummary.PageSize * GridSummary.PageIndex + e.RowIndex >= items.Count)
                {
                    // Throws when the absolute position computed from the page and the row index
                    // falls past the end of the list.
                    throw new ApplicationException("Invalid summary row index");
                }

                // Get target grid item
                GridItem item = items[GridSummary.PageSize * GridSummary.PageIndex + e.RowIndex];
                if (item == null)
                {
                    throw new ApplicationException("Invalid grid item for summary row");
                }

                // Check for inserted row and update key
                if (item.DataKey == (-1).ToString(CultureInfo.InvariantCulture))
                {
                    // A row still marked with DataKey "-1" is the one added by ButtonInsert_Click,
                    // and it gets a real key here. For example, with 6 items including the new
                    // one, its key becomes "7".
                    item.DataKey = (items.Count + 1).ToString(CultureInfo.InvariantCulture);

                    // Restore original page index
                    if (-1 != GetPageIndex(CurrentObjectIndex))
                    {
                        // Goes back to the page the user was on before the insert jumped to page
                        // 0. The saved value is then reset to -1 so a later update does not
                        // restore it again.
                        GridSummary.PageIndex = GetPageIndex(CurrentObjectIndex);
                        SetPageIndex(CurrentObjectIndex, -1);
                    }
                }
                // Get edited data controls
                if (e.RowIndex < GridSummary.Rows.Count)
                {
                    // These IDs must match the edit template of GridSummary. If any of the four is
                    // missing, the update throws and no change is kept.
                    TextBox label = GridSummary.Rows[e.RowIndex].FindControl("TextBoxCaption") as TextBox;
                    DropDownList field = GridSummary.Rows[e.RowIndex].FindControl("DropDownField") as DropDownList;
                    DropDownList function = GridSummary.Rows[e.RowIndex].FindControl("DropDownFunction") as DropDownList;
                    RadioButtonList location = GridSummary.Rows[e.RowIndex].FindControl("RadioButtonLocation") as RadioButtonList;
                    if ((label != null) && (field != null) && (function != null) && (location != null))
                    {
                        // Update grid item from controls
                        item.LabelCaption = label.Text;
                        // The three dropdown and radio values are stored as their selected values,
                        // and the comparisons above use these same values for sorting.
                        item.DropDownField = field.SelectedValue;
                        item.DropDownFunction = function.SelectedValue;
                        item.RadioButtonLocation = location.SelectedValue;

                        // Finish editing
                        GridSummary.EditIndex = -1;
                        // Ending edit mode here is what re-enables sorting, deleting, inserting
                        // and paging in the other handlers.
                        ButtonInsert.Enabled = true;

                        // Sort updated grid item into place
                        string sortExpression = GetSortExpression(CurrentObjectIndex);
                        // The sort uses the saved column and direction rather than event data, so
                        // an updated row keeps the order the user last chose.
                        SortDirection sortDirection = GetSortDirection(CurrentObjectIndex);
                        // The comparison matches the one in GridSummary_Sorting, ties included, so
                        // an update and an explicit sort give the same order.
                        items.Sort(
                            delegate(GridItem a, GridItem b)
                            {
                                switch (sortExpression)
                                {
                                    case "LabelCaption":
                                        return sortDirection == SortDirection.Ascending
                                                   ? string.Compare(a.LabelCaption, b.LabelCaption)
                                                   : string.Compare(b.LabelCaption, a.LabelCaption);
                                    case "DropDownField":
                                        int fieldCompare = sortDirection == SortDirection.Ascending
                                                              ? a.DropDownField.CompareTo(b.DropDownField)
                                                              : b.DropDownField.CompareTo(a.DropDownField);
                                        return fieldCompare != 0 ? fieldCompare : (sortDirection == SortDirection.Ascending ? string.Compare(a.LabelCaption, b.LabelCaption) : string.Compare(b.LabelCaption, a.LabelCaption));
                                    case "DropDownFunction":
                                        int functionCompare = sortDirection == SortDirection.Ascending
                                                                  ? a.DropDownFunction.CompareTo(b.DropDownFunction)
                                                                  : b.DropDownFunction.CompareTo(a.DropDownFunction);
                                        return functionCompare != 0 ? functionCompare : (sortDirection == SortDirection.Ascending ? string.Compare(a.LabelCaption, b.LabelCaption) : string.Compare(b.LabelCaption, a.LabelCaption));
                                    case "RadioButtonLocation":
                                        int locationCompare = sortDirection == SortDirection.Ascending
                                                                  ? a.RadioButtonLocation.CompareTo(b.RadioButtonLocation)
                                                                  : b.RadioButtonLocation.CompareTo(a.RadioButtonLocation);
                                        return locationCompare != 0 ? locationCompare : (sortDirection == SortDirection.Ascending ? string.Compare(a.LabelCaption, b.LabelCaption) : string.Compare(b.LabelCaption, a.LabelCaption));
                                    default:
                                        // A saved expression other than the four column names
                                        // throws here. The catch then logs it, and the edited
                                        // values are not stored back with SetGridItems.
                                        throw new ApplicationException("Invalid sort expression for grid");
                                }
                            }
                        );

                        // Update grid summary list
                        SetGridItems(CurrentObjectIndex, items);
                    }
                    else
                    {
                        // Throws when the row at RowIndex does not contain all four edit controls.
                        throw new ApplicationException("Unable to find one or more summary controls");
                    }
                }
                else
                {
                    // Throws when RowIndex is not a row currently shown in the grid.
                    throw new ApplicationException("Invalid grid table row index");
                }

                // Rebind
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Left empty; all update work is done in GridSummary_RowUpdating.
        /// </summary>
        protected void GridSummary_RowUpdated(object sender, GridViewUpdatedEventArgs e)
        {
        }

        /// <summary>
        /// Leaves edit mode without copying any control values. If the open row is an unsaved
        /// insert, the row is removed and the saved page index is restored.
        /// </summary>
        protected void GridSummary_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // Cancel editing selected grid item
                List<GridItem> items = GetGridItems(CurrentObjectIndex);
                if (items == null)
                {
                    throw new ApplicationException("Invalid grid summary object");
                }
                // The check below reads items[0], so an empty list is rejected first.
                if (items.Count == 0)
                {
                    throw new ApplicationException("Invalid summary item count");
                }
                // Edit mode ends before the insert check, so an ordinary edit is cancelled even
                // when the first item is not a new row.
                GridSummary.EditIndex = -1;
                ButtonInsert.Enabled = true;

                // Check for cancel for new row
                if (items[0].DataKey == (-1).ToString(CultureInfo.InvariantCulture))
                {
                    // An unsaved insert can only be at index 0, because ButtonInsert_Click inserts
                    // there and disables Insert until the edit ends.
                    items.RemoveAt(0);
                    SetGridItems(CurrentObjectIndex, items);

                    // Restore original page index
                    if (-1 != GetPageIndex(CurrentObjectIndex))
                    {
                        // Same restore as in RowUpdating: return to the page shown before the
                        // insert, then clear the saved value.
                        GridSummary.PageIndex = GetPageIndex(CurrentObjectIndex);
                        SetPageIndex(CurrentObjectIndex, -1);
                    }
                }

                // Rebind
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Left empty; the grid's built-in edit, update, cancel and delete events are handled
        /// separately.
        /// </summary>
        protected void GridSummary_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        protected void GridSummary_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does not remove anything itself. It records the absolute index of the row and opens a
        /// confirmation popup, and the removal happens in ButtonDeleteOK_Click.
        /// </summary>
        protected void GridSummary_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // Check row not being edited
                if (-1 == GridSummary.EditIndex)
                {
                    // Delete selected grid item
                    List<GridItem> items = GetGridItems(CurrentObjectIndex);
                    if (items == null)
                    {
                        throw new ApplicationException("Invalid grid summary object");
                    }

                    // Grid items may not be in same order when page index changes and sorting is enabled
                    if (GridSummary.PageSize * GridSummary.PageIndex + e.RowIndex >= items.Count)
                    {
                        // Uses the same page-offset arithmetic as RowUpdating. For example,
                        // PageSize 10, PageIndex 1 and RowIndex 4 select item 14.
                        throw new ApplicationException("Invalid summary row index");
                    }

                    // Show confirmation dialog
                    SetDeleteIndex(CurrentObjectIndex, GridSummary.PageSize * GridSummary.PageIndex + e.RowIndex);
                    // Shows the caption of the row to be deleted in the popup, so the user can
                    // confirm the right item.
                    LabelDeleteItem.Text = items[GridSummary.PageSize * GridSummary.PageIndex + e.RowIndex].LabelCaption;
                    ModalPopupExtenderDelete.Show();
                }
                else
                {
                    // Delete is refused while any row is in edit mode.
                    e.Cancel = true;
                }

                // Rebind
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Only rebinds the grid. The bind also rebuilds the pager, so the page-group display
        /// reflects the new page size.
        /// </summary>
        protected void DropDownPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebind
                // Rebuild pager to enable page group display based on new page size
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Adds a placeholder row at the top of the list and opens it straight away in edit mode on
        /// page 0. If a row is already being edited, nothing is inserted and the grid is only
        /// rebound.
        /// </summary>
        protected void ButtonInsert_Click(object sender, EventArgs e)
        {
            try
            {
                // Check row not being edited
                if (-1 == GridSummary.EditIndex)
                {
                    // Insert an empty grid item as first row
                    List<GridItem> items = GetGridItems(CurrentObjectIndex);
                    if (items == null)
                    {
                        throw new ApplicationException("Invalid grid summary object");
                    }
                    GridItem item = new GridItem();
                    // The key "-1" marks the row as unsaved. RowUpdating gives it a real key, and
                    // RowCancelingEdit removes it.
                    item.DataKey = (-1).ToString(CultureInfo.InvariantCulture);
                    item.LabelCaption = LocalizationHelper.GetStringResource("NEW") + "...";
                    bool aggregate;
                    // Defaults to the first field of the selected dataset, which is index 1 in
                    // GetDataField. An unknown dataset throws there, and the catch below reports
                    // it.
                    item.DropDownField = GetDataField(RadioDataSet.SelectedValue, 1, out aggregate);
                    // The default function is the localized name of the first entry in
                    // AGGREGATE_FUNCTIONS. Spaces are replaced with underscores to build the
                    // resource key.
                    item.DropDownFunction = LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + AGGREGATE_FUNCTIONS[0].Replace(" ", "_"));
                    // The default location uses the same resource text that SetWizardResult shows
                    // for the bottom location.
                    item.RadioButtonLocation = LocalizationHelper.GetStringResource("WIZARD_LABEL_72");
                    items.Insert(0, item);
                    // The list is stored before the edit state is set, so the rebind below already
                    // shows the placeholder row.
                    SetGridItems(CurrentObjectIndex, items);

                    // Switch to first page to display new row in edit mode
                    SetPageIndex(CurrentObjectIndex, GridSummary.PageIndex);
                    // The current page is saved before jumping to page 0. The update and cancel
                    // handlers restore it once the new row is finished.
                    GridSummary.PageIndex = 0;
                    GridSummary.EditIndex = 0;
                    ButtonInsert.Enabled = false;
                }

                // Rebind
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Runs when the user confirms the popup opened by GridSummary_RowDeleting. The stored
        /// index of -1 means no delete is pending, and then the grid is only rebound.
        /// </summary>
        protected void ButtonDeleteOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Check for delete
                if (-1 != GetDeleteIndex(CurrentObjectIndex))
                {
                    // Delete grid item
                    int index = GetDeleteIndex(CurrentObjectIndex);
                    List<GridItem> items = GetGridItems(CurrentObjectIndex);
                    if (items == null)
                    {
                        throw new ApplicationException("Invalid grid summary object");
                    }
                    // The index is checked again against the current list length before removing.
                    if (index >= items.Count)
                    {
                        throw new ApplicationException("Invalid summary delete index");
                    }
                    items.RemoveAt(index);
                    SetGridItems(CurrentObjectIndex, items);
                    // The pending index is reset after the removal, so a repeated confirm does not
                    // delete another item.
                    SetDeleteIndex(CurrentObjectIndex, -1);
                }

                // Rebind
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Passes the bottom pager row to the pager helper so it can change the page index, then
        /// rebinds to show that page.
        /// </summary>
        protected void DropDownPageGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Update the page index and rebind
                m_fullGridPager.PageGroupChanged(GridSummary.BottomPagerRow);
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Moves to the page number typed into the pager text box. The number is 1-based, so for a
        /// grid with 5 pages, "3" sets PageIndex 2. Text such as "7", "0" or "abc", or any entry
        /// made while a row is being edited, is replaced with the current page number instead.
        /// </summary>
        protected void TextBoxPageCurrent_Changed(Object sender, EventArgs e)
        {
            try
            {                
                // The text box lives in the bottom pager row, so it is looked up there, not on the
                // page.
                TextBox pageNumber = GridSummary.BottomPagerRow.FindControl("TextBoxPageCurrent") as TextBox;
                if (pageNumber != null)
                {
                    // Check row not being edited
                    if (-1 == GridSummary.EditIndex)
                    {
                        // Check valid page
                        int newIndex;
                        if (Int32.TryParse(pageNumber.Text, out newIndex))
                        {
                            if ((newIndex > 0) && (newIndex <= GridSummary.PageCount))
                            {
                                GridSummary.PageIndex = newIndex - 1;
                            }
                            else
                            {
                                pageNumber.Text = (GridSummary.PageIndex + 1).ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            pageNumber.Text = (GridSummary.PageIndex + 1).ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        pageNumber.Text = (GridSummary.PageIndex + 1).ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    throw new ApplicationException("Unable to find pager control");
                }

                // Rebind
                // Update grid page to page entered in page pager control box
                GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
                GridSummary.DataBind();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion
        #region Control Logic

        /// <summary>
        /// Maps the selected layout to the number of report objects: Single gives 1, Quad gives 4,
        /// and every other layout gives 2. The cast treats the radio list's selected index as a
        /// layout value, so the list order has to follow the enum order.
        /// </summary>
        private int GetObjectCount()
        {
            // Switch on layout type
            BusinessLogic.WizardResult.WizardLayout layout = (BusinessLogic.WizardResult.WizardLayout)RadioButtonLayout.SelectedIndex;
            int count = 2;
            if (BusinessLogic.WizardResult.WizardLayout.Single == layout)
            {
                count = 1;
            }
            else if (BusinessLogic.WizardResult.WizardLayout.Quad == layout)
            {
                count = 4;
            }
            return count;
        }
        #endregion
        #region Helper Methods

        /// <summary>
        /// Returns the total number of selectable fields for a dataset, with standard fields
        /// counted first and derived fields after them. derivedIndex receives the standard count,
        /// which is 0 if the dataset has no standard fields. For example, 5 standard and 3 derived
        /// fields set derivedIndex to 5 and return 8.
        /// </summary>
        private static int GetDataFieldCount(string dataset, out int derivedIndex)
        {
            // Add table fields as first item in dropdown list
            derivedIndex = 0;
            if (WizardGenerator.DataSetFieldValues.ContainsKey(dataset))
            {
                derivedIndex = WizardGenerator.DataSetFieldValues[dataset].Count;
            }

            // Add any derived fields as next item(s) in dropdown list
            if (WizardGenerator.DerivedFields.ContainsKey(dataset))
            {
                return derivedIndex + WizardGenerator.DerivedFields[dataset].Count;
            }
            return derivedIndex;
        }

        // Return field index with "None" as 0, or -1 if not found
        private static int GetDataFieldIndex(string dataset, string field)
        {
            // Searches the same 1-based range that GetDataField accepts. The result is therefore
            // between 1 and the count, or -1 when no field name matches exactly.
            int derivedIndex;
            int count = GetDataFieldCount(dataset, out derivedIndex);
            for (int index = 1; index <= count; index++)
            {
                bool aggregate;
                // The match is an ordinal, case-sensitive string comparison. Each step calls
                // GetDataField, which may throw for a dataset without standard fields.
                if (field.Equals(GetDataField(dataset, index, out aggregate)))
                {
                    return index;
                }
            }
            return -1;
        }

        // Return the field at a 1-based index, standard fields before derived fields
        private static string GetDataField(string dataset, int index,  out bool aggregate)
        {
            // Standard fields always report aggregate as false. Only derived field expressions are
            // examined.
            aggregate = false;
            if (WizardGenerator.DataSetFieldValues.ContainsKey(dataset))
            {
                // Indexes up to the standard count refer to standard fields. For example, with 5
                // standard fields, index 5 returns the last one.
                if (index <= WizardGenerator.DataSetFieldValues[dataset].Count)
                {
                    return WizardGenerator.DataSetFieldValues[dataset][index - 1].Field;
                }
                if (WizardGenerator.DerivedFields.ContainsKey(dataset))
                {
                    if (index <= WizardGenerator.DataSetFieldValues[dataset].Count + WizardGenerator.DerivedFields[dataset].Count())
                    {
                        // Derived fields come after the standard ones. With 5 standard fields,
                        // index 7 maps to derived entry 1.
                        string value = WizardGenerator.DerivedFields[dataset][index - 1 - WizardGenerator.DataSetFieldValues[dataset].Count].Value;
                        // An expression that references no "Fields!" value is treated as an
                        // aggregate.
                        if (!value.Contains("Fields!"))
                        {
                            aggregate = true;
                        }
                        else
                        {
                            // Otherwise the expression counts as an aggregate if it calls any
                            // aggregate function name other than None directly, that is, not as
                            // part of a System.Math call.
                            foreach (string function in Enum.GetNames(typeof(BusinessLogic.WizardResultItem.WizardAggregateFunction)))
                            {
                                if (function != BusinessLogic.WizardResultItem.WizardAggregateFunction.None.ToString())
                                {
                                    string temp = value;
                                    while (true)
                                    {
                                        int start = temp.IndexOf(function + "(");
                                        if (-1 == start)
                                        {
                                            break;
                                        }
                                        // temp.IndexOf returns the first "System.Math." call for
                                        // this name. That position equals start minus the prefix
                                        // length only when the occurrence at start is itself the
                                        // Math call. For a name N, "System.Math.N(Fields!A.Value)"
                                        // is skipped and the scan moves on, while
                                        // "N(Fields!A.Value)" sets aggregate.
                                        if ((start - "System.Math.".Length) != temp.IndexOf("System.Math." + function + "("))
                                        {
                                            aggregate = true;
                                            break;
                                        }
                                        // The scan continues just after the "(" of the occurrence
                                        // it skipped, so several Math calls in one expression are
                                        // each passed over.
                                        temp = temp.Substring(start + function.Length + "(".Length);
                                    }
                                }
                            }
                        }
                        return WizardGenerator.DerivedFields[dataset][index - 1 - WizardGenerator.DataSetFieldValues[dataset].Count].Field;
                    }
                    // Thrown when the index is beyond both the standard and the derived fields.
                    throw new ApplicationException("Invalid DataSet Field " + index);
                }
                // Thrown when the index is beyond the standard fields and the dataset has no
                // derived fields.
                throw new ApplicationException("Invalid DataSet Field " + index);
            }
            // Every field lookup requires the dataset to have standard fields, including lookups
            // of derived fields.
            throw new ApplicationException("Invalid dataset");
        }

        // Return the filter field names of a dataset
        private static IEnumerable<string> GetFilters(string dataset)
        {
            // A dataset with no filter fields yields an empty sequence instead of null.
            if (WizardGenerator.FilterFields.ContainsKey(dataset))
            {
                List<string> fields = new List<string>();
                foreach (FieldValue field in WizardGenerator.FilterFields[dataset])
                {
                    fields.Add(field.Field);
                }
                return fields;
            }
            return new string[] { };
        }

        // Update base result from wizard
        private void SetWizardResult(BusinessLogic.WizardResult result, int mode)
        {
            // Loads a wizard result into the page controls, one set of summary labels per result
            // item. The result must contain at least one item, because the first item is later
            // used to fill the object controls.
            if (result.Items.Count == 0)
            {
                throw new ApplicationException("At least one object is required to setup the wizard");
            }

            // Set style controls
            if (result.LogoImageUploadedFileName != null)
            {
                // Use a hard coded path where the logos are stored
                ImageLogo.ImageUrl = "~/Supervisor/HistoricalReports/CustomLogos/" + result.LogoImageFileName;
                // The logo path is always set when a logo exists, but the image is only shown when
                // intermediate steps are enabled.
                if (EnableIntermediateSteps)
                {
                    ImageLogo.Visible = true;
                }
                // Both file names are kept in page properties, so the logo is still known on later
                // postbacks.
                LogoImageUploadedFile = result.LogoImageUploadedFileName;
                LogoImageFile = result.LogoImageFileName;
                RadioButtonImage.SelectedIndex = (int)result.LogoImagePosition;
            }
            else
            {
                ImageLogo.ImageUrl = string.Empty;
                ImageLogo.Visible = false;
            }
            // These enum values are used directly as list positions, so the order of the list
            // items must follow the enum order.
            RadioButtonLayout.SelectedIndex = (int)result.Layout;
            DropDownListSize.SelectedIndex = (int)result.Size;
            DropDownListShape.SelectedIndex = (int)result.Shape;
            DropDownListLanguage.SelectedValue = result.Language;

            // Set display controls
            TextBoxTitle.Text = result.Title;
            PanelColorTitle.BackColor = GetColor(result.TitleColour);

            // Load tooltip help
            Dictionary<string, string> tooltipsFields = LoadFieldsTooltipHelp(HttpContext.Current.Server.MapPath("~"), true);
            // Both tooltip tables are loaded from the application root. They are looked up below
            // with lower-cased field names as keys.
            Dictionary<string, string> tooltipsFilters = LoadFiltersTooltipHelp(HttpContext.Current.Server.MapPath("~"));

            // Update object list
            for (int item = 0; item < result.Items.Count; item++ )
            {
                BusinessLogic.WizardResultItem resultItem = result.Items[item];
                // The six result labels of each object are found by ID with the item index as
                // suffix, from 0 to the item count minus 1. If any one is missing, the method
                // throws.
                Label labelDataSet = FindControl("LabelResultDataSet_" + item.ToString(CultureInfo.InvariantCulture)) as Label;
                Label labelType = FindControl("LabelResultType_" + item.ToString(CultureInfo.InvariantCulture)) as Label;
                Label labelFields = FindControl("LabelResultDataFields_" + item.ToString(CultureInfo.InvariantCulture)) as Label;
                Label labelGroupField = FindControl("LabelGroupField_" + item.ToString(CultureInfo.InvariantCulture)) as Label;
                Label labelFilter = FindControl("LabelFilter_" + item.ToString(CultureInfo.InvariantCulture)) as Label;
                Label labelSummary = FindControl("LabelSummaryFields_" + item.ToString(CultureInfo.InvariantCulture)) as Label;
                if ((labelDataSet != null) && (labelType != null) && (labelFields != null) && (labelGroupField != null) && (labelFilter != null) && (labelSummary != null))
                {
                    // The localized dataset tooltip goes into a single-quoted title attribute, so
                    // apostrophes in it are replaced first.
                    labelDataSet.Text =
                        "<span title='" + LocalizationHelper.GetStringResource(
                            "WIZARD_TOOLTIP_DATASET_" + resultItem.Dataset).Replace("'", "&#39") + "'>" + LocalizationHelper.GetStringResource(
                            "WIZARD_NAME_DATASET_" + resultItem.Dataset) + "</span>";

                    // Set item title based on type
                    switch (resultItem.Type)
                    {
                        case WizardResultItem.WizardType.Table:
                            labelType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_72");
                            labelFields.Text = string.Empty;
                            // The table fields are joined with ", " and the trailing separator is
                            // cut off. For example, the fields A and B build "A, B, ", which
                            // becomes "A, B". With no fields the text stays empty.
                            foreach (string field in resultItem.TableFields)
                            {
                                labelFields.Text += field + ", ";
                            }
                            if (labelFields.Text.Length > ", ".Length)
                            {
                                labelFields.Text = labelFields.Text.Substring(0, labelFields.Text.Length - ", ".Length);
                            }
                            labelGroupField.Text = resultItem.TableGroupingField;
                            if (tooltipsFields.ContainsKey(labelGroupField.Text.ToLower()))
                            {
                                labelGroupField.ToolTip = tooltipsFields[labelGroupField.Text.ToLower()].Replace("'", "&#39");
                            }
                            labelFilter.Text = resultItem.TableFilterField;
                            if (tooltipsFilters.ContainsKey(labelFilter.Text.ToLower()))
                            {
                                labelFilter.ToolTip = tooltipsFilters[labelFilter.Text.ToLower()].Replace("'", "&#39");
                            }
                            // A mode value of 1 shows a fixed resource text instead of counting
                            // summary fields.
                            if (1 == mode)
                            {
                                // Summary fields are not shown for manual tables
                                labelSummary.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_84");
                            }
                            else
                            {
                                // Count field locations
                                int right = 0;
                                int bottom = 0;
                                if (resultItem.TableSummaryFields != null)
                                {
                                    // A Right field counts as right and a Bottom field counts as
                                    // bottom. Any other location counts toward both.
                                    foreach (BusinessLogic.WizardResultItem.WizardSummaryField field in resultItem.TableSummaryFields)
                                    {
                                        if (field.Location == BusinessLogic.WizardResultItem.WizardSummaryField.WizardSummaryLocation.Right)
                                        {
                                            ++right;
                                        }
                                        else if (field.Location == BusinessLogic.WizardResultItem.WizardSummaryField.WizardSummaryLocation.Bottom)
                                        {
                                            ++bottom;
                                        }
                                        else
                                        {
                                            ++right;
                                            ++bottom;
                                        }
                                    }
                                }
                                else
                                {
                                    throw new ApplicationException("Invalid grid summary object");
                                }

                                // Update summary label
                                if ((right > 0) && (bottom > 0))
                                {
                                    // For example, three fields at Right, Bottom and another
                                    // location give right 2 and bottom 2, so the bottom count is
                                    // shown first and the right count second.
                                    labelSummary.Text = bottom.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_72") + "), " + right.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_75") + ")";
                                }
                                else if (right > 0)
                                {
                                    labelSummary.Text = right.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_75") + ")";
                                }
                                else if (bottom > 0)
                                {
                                    labelSummary.Text = bottom.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_72") + ")";
                                }
                                else
                                {
                                    // With no summary fields at all, the label shows the localized
                                    // "NONE" text.
                                    labelSummary.Text = LocalizationHelper.GetStringResource("NONE");
                                }
                            }
                            break;
                        case WizardResultItem.WizardType.Chart:
                            // The chart type shown comes from the current RadioButtonChartType
                            // selection, not from the result item.
                            labelType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_73") + " (" + RadioButtonChartType.SelectedValue + ")";
                            labelFields.Text = resultItem.ChartCategoryField + " / " + resultItem.ChartSeriesField + " ( " + resultItem.ChartFunction + " )";
                            labelGroupField.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                            labelFilter.Text = resultItem.ChartFilterField;
                            if (tooltipsFilters.ContainsKey(labelFilter.Text.ToLower()))
                            {
                                labelFilter.ToolTip = tooltipsFilters[labelFilter.Text.ToLower()].Replace("'", "&#39");
                            }
                            labelSummary.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                            break;
                        // For matrices, the two category fields and the two filter fields are each
                        // joined with " - ".
                        case WizardResultItem.WizardType.Matrix:
                            labelType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_74");
                            labelFields.Text = resultItem.MatrixCategoryField1 + " - " + resultItem.MatrixCategoryField2 + " / " + resultItem.MatrixField + " ( " + resultItem.MatrixFunction + " )";
                            labelGroupField.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                            labelFilter.Text = resultItem.MatrixFilterField1 + " - " + resultItem.MatrixFilterField2;
                            labelSummary.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                            break;
                    }
                }
                else
                {
                    throw new ApplicationException("Unable to find result control");
                }
            }

            // Set object control displays from first object
            SetWizardResultItem(result.Items[0]);

            // Apply current controls to all objects in new layout
            for (int item = 0; item < result.Items.Count; item++)
            {
                // This runs after the first item has filled the object controls through
                // SetWizardResultItem, and it passes every item, the first included, to SetObject
                // in index order.
                SetObject(item, result.Items[item]);
            }
        }

        #endregion
    }
}
