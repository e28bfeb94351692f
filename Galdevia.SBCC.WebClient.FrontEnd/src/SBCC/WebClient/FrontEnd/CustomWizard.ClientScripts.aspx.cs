/*
 * Builds the field-selection step of the custom wizard. Each shown field of the selected data set
 * becomes a draggable widget, placed in the right panel when the current object's stored field
 * list holds its number and in the left panel otherwise. SetupDragDropContent builds the widgets,
 * refills the grouping and sort drop-downs from the selected fields, and wires either the toolkit
 * drag-drop extenders or native HTML5 drag script. WriteTableClientScripts registers the browser
 * functions both paths share; each drop reports column and zero-based position to the MoveWidgit
 * page method, then postDrop updates the drop-downs. EnsureDataSetIndexes fills the static
 * default-field and scroll settings both methods read.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using AjaxControlToolkit;
using Galdevia.SBCC.WebClient.RichPresentation;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomWizard : BasePage
    {
        #region Overrides

        /// <summary>
        /// In onSort1Change, m_sort1Index remembers which option was taken out of the second sort
        /// list, so the next change can put it back first. For example, picking option 3 in the
        /// first list removes option 3 from the second and stores 3. Picking option 0 later
        /// reinserts that text at index 3, selects index 0 and disables the second list. This
        /// relies on both lists holding the same fields at the same indexes. onGroupChange checks
        /// the expand box only when leaving [None], and copies a grouping text into a first sort
        /// list still at [Default].
        /// </summary>
        private void WriteTableClientScripts()
        {
            // postDrop keeps the grouping and sort lists in step with the selected column in the
            // browser. This avoids a round trip, but the same option texts must also be produced
            // by the server loop below. The suffix strings (" in 15 Minutes" and the others) must
            // stay identical on both sides, or removal will leave stale entries behind.
            String szScript = @"function moveWidgit(containerId, itemId, position, columnNo)
                                    { 
                                        var rand = Math.ceil(10000 * Math.random());
                                        PageMethods.MoveWidgit('" + HttpUtility.JavaScriptStringEncode(TextBoxMoveKey.Text) + "', " + CurrentObjectIndex + @", containerId, itemId, position, columnNo, rand, this.onMoveWidgitComplete, this.onMoveWidgitTimeout, this.onMoveWidgitError);
                                    }                                   
                                    function onDrop(sender, e) 
                                    {
                                        var container = e.get_container(); 
                                        var item = e.get_droppedItem(); 
                                        var position = e.get_position(); 
                                        var columnNo = parseInt(container.getAttribute(""columnNo""));
                                        
                                        item.className = 'dragDropWidget';

                                        moveWidgit(container.id, item.id, position, columnNo);

                                        postDrop(item, columnNo);
                                    }
                                    function postDrop(item, columnNo)
                                    {
                                        var list = $get('" + DropDownGroupingField.ClientID + @"');
                                        var list2 = $get('" + DropDownSortField1.ClientID + @"');
                                        var list3 = $get('" + DropDownSortField2.ClientID + @"');
                                        if (list)
                                        {
                                            if (1 == columnNo)
                                            {   
                                                var text = trim(item.textContent || item.innerText);

                                                var found = false;
                                                for (i = list.length - 1; i>=0; i--) 
                                                {
                                                    if (list.options[i].text == text) 
                                                    {
                                                        found = true;
                                                        break;
                                                    } 
                                                }
                                                if (false == found) 
                                                {
                                                    if (-1 != text.indexOf('Date Time'))
                                                    {
                                                        var opt = document.createElement('option'); opt.text = text + ' in 15 Minutes'; list.options.add(opt); 
                                                        var opt = document.createElement('option'); opt.text = text + ' in 30 Minutes'; list.options.add(opt); 
                                                        var opt = document.createElement('option'); opt.text = text + ' in Hours'; list.options.add(opt); 
                                                        var opt = document.createElement('option'); opt.text = text + ' in Days'; list.options.add(opt); 
                                                        var opt = document.createElement('option'); opt.text = text + ' in Weeks'; list.options.add(opt); 
                                                        var opt = document.createElement('option'); opt.text = text + ' in Months'; list.options.add(opt); 
                                                        var opt = document.createElement('option'); opt.text = text; list.options.add(opt); 
                                                    }
                                                    else
                                                    {
                                                        var opt = document.createElement('option'); opt.text = text; list.options.add(opt); 
                                                    }
                                                    if (list2 && list3) 
                                                    {
                                                        opt = document.createElement('option'); opt.text = trim(item.textContent || item.innerText); list2.options.add(opt); 
                                                        opt = document.createElement('option'); opt.text = trim(item.textContent || item.innerText); list3.options.add(opt);
                                                    }
                                                }
                                            }
                                            else if (0 == columnNo)
                                            {
                                                var text = trim(item.textContent || item.innerText);
                                                for (i = list.length - 1; i>=0; i--)
                                                { 
                                                    var optionText = list.options[i].text;
                                                    if (optionText == text 
                                                        || optionText == text + ' in 15 Minutes' 
                                                        || optionText == text + ' in 30 Minutes'
                                                        || optionText == text + ' in Hours'
                                                        || optionText == text + ' in Days' 
                                                        || optionText == text + ' in Weeks' 
                                                        || optionText == text + ' in Months')
                                                    {
                                                        list.remove(i);
                                                    }
                                                }
                                                if (list2 && list3)
                                                {
                                                    for (i = list2.length - 1; i>=0; i--)
                                                    { 
                                                        var optionText = list2.options[i].text;
                                                        if (optionText == text)
                                                        {
                                                            list2.remove(i);
                                                            break;
                                                        }
                                                    }
                                                    for (i = list3.length - 1; i>=0; i--)
                                                    { 
                                                        var optionText = list3.options[i].text;
                                                        if (optionText == text)
                                                        {
                                                            list3.remove(i); 
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            list1 = null;
                                            if (list2 && list3)
                                                list2 = list3 = null;
                                        }
                                    } 
                                    function onMoveWidgitComplete(result, response, context) { }
                                    function onMoveWidgitTimeout(request, context) { }
                                    function onMoveWidgitError(objError) { }
                                    function onDrag(sender, e)
                                    {
                                        var item = e.get_droppedItem(); 

                                        item.className = 'dragDropWidget_dragging';
                                    }
                                    var m_sort1Index = -1;
                                    function onSort1Change(list1)
                                    {
                                        var list2 = $get('" + DropDownSortField2.ClientID + @"');
                                        if (list2)
                                        {
                                            var list2Value = list2.options[list2.selectedIndex].text;

                                            if (-1 != m_sort1Index)
                                            {
                                                var opt = document.createElement('option'); opt.text = list1.options[m_sort1Index].text; 
                                                for (i = list2.length; i>m_sort1Index; i--)
                                                {
                                                    list2.options[i] = new Option(list2.options[i-1].text);
                                                }
                                                list2.options[m_sort1Index] = opt;
                                                m_sort1Index = -1;
                                            }

                                            if (0 == list1.selectedIndex) 
                                            {
                                                list2.selectedIndex = 0;
                                                m_sort1Index = -1; 
                                                list2.disabled = true;
                                            }
                                            else
                                            {
                                                list2.disabled = false;                                               
                                                if (list2.options[list2.selectedIndex].text == list1.options[list1.selectedIndex].text)
                                                {
                                                    list2.options.remove(list1.selectedIndex); 
                                                    list2.selectedIndex = 0;
                                                }
                                                else
                                                {
                                                    list2.options.remove(list1.selectedIndex); 
                                                    for (i=list2.length - 1; i>=0; i--)
                                                    {
                                                        if (list2.options[i].text == list2Value)
                                                        {
                                                            list2.selectedIndex = i;
                                                            break; 
                                                        }
                                                    }
                                                }
                                                m_sort1Index = list1.selectedIndex; 
                                            }

                                            list2 = null;
                                        }
                                    }         
                                    var m_groupIndex = 0;                          
                                    function onGroupChange(list)
                                    {
                                        var expandChk = $get('" + CheckBoxGroupExpand.ClientID + @"'); 
                                        if (expandChk)
                                        {   
                                            if (0 != list.selectedIndex) 
                                            {
                                                expandChk.disabled = false; 
                                                if (0 == m_groupIndex)
                                                    expandChk.checked = true;   
                                                var list2 = $get('" + DropDownSortField1.ClientID + @"');
                                                if (list2)
                                                {
                                                    if (0 == list2.selectedIndex)
                                                    { 
                                                        for (var i=0; i<list2.options.length; i++)
                                                        {
                                                            if (list2.options[i].text == list.options[list.selectedIndex].text) 
                                                            {
                                                                list2.selectedIndex = i;
                                                                onSort1Change(list2);
                                                                break;
                                                            }
                                                        }                                                     
                                                    }
                                                    list2 = null;
                                                }                                               
                                            }
                                            else 
                                            {
                                                expandChk.disabled = true;
                                                expandChk.checked = false;
                                            }                                           
                                            m_groupIndex = list.selectedIndex;
                                            expandChk = null;
                                        }
                                    }
                                    function setLeftPanelScroll(vPos)
                                    {
                                        var leftPanel = $get('" + LeftPanel.ClientID + @"');
                                        if (leftPanel)
                                        {
                                            leftPanel.scrollTop = vPos; 
                                            leftPanel = null;
                                        }
                                    }
                                ";

            // The key "scriptToMove" and this type control whether the block is emitted once per
            // page. Registering again with the same key is ignored.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scriptToMove", szScript, true);

            // vPos stays 0 when the selected data set has no entry in m_verticalScrollIndexes, and
            // the left panel is then scrolled to its top.
            int vPos = 0;

            if (m_verticalScrollIndexes.ContainsKey(RadioDataSet.SelectedValue))
            {
                vPos = m_verticalScrollIndexes[RadioDataSet.SelectedValue];
            }

            // The configured scroll value counts widgets, not pixels. For example, an index of 5
            // with a 30-pixel widget height scrolls 150 pixels.
            vPos *= HEIGHT_DRAGDROP_WIDGET_PIXELS;

            // The 800 ms delay lets the panel fill and lay out before scrollTop is set. Setting it
            // earlier can be clamped to zero while the panel is still short.
            string szSetLeftPanelScrollScript = "window.setTimeout('setLeftPanelScroll(" + vPos.ToString() + ")', 800);";

            // A startup script is rendered after the script blocks, so setLeftPanelScroll is
            // already defined when the timer fires.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "scriptToSetScroll", szSetLeftPanelScrollScript, true);
        }

        private void WriteClientScripts()
        {
            // m_wizardCtrlID is a global read by client script elsewhere. It is registered as a
            // startup script so it runs after the page's script blocks are defined.
            String szInit = "m_wizardCtrlID = '" + WizardCtrl.ClientID + "';";

            ScriptManager.RegisterStartupScript(this, this.GetType(), "scriptToSetupUpdateProgress", szInit, true);
        }

        /// <summary>
        /// Rebuilds, on every call, the widgets for each shown field of the selected data set, the
        /// three drop-downs and the drag-drop wiring. Widgets whose numbers are in the current
        /// object's field list are held in visibleItems and added to the right panel after the
        /// loop, in stored-list order. All others go straight into the left panel in field-number
        /// order. The grouping and sort selections are captured before the lists are cleared and
        /// restored at the end, so a rebuild keeps the user's choices while those entries still
        /// exist.
        /// </summary>
        private void SetupDragDropContent()
        {
            // The whole rebuild holds m_syncTableFieldsObj, so other code that locks the same
            // object cannot change the field lists while they are read here and, for a default
            // field, added to.
            lock (m_syncTableFieldsObj)
            {
                // The selected values must be read before Items.Clear(), because clearing drops
                // the selection.
                string szGroupingBy = DropDownGroupingField.SelectedValue;
                // Clearing also discards any options that postDrop added in the browser, so after
                // a postback the lists contain only what the server loop below adds.
                DropDownGroupingField.Items.Clear();
                // Index 0 of each list is the placeholder entry. The client code treats
                // selectedIndex 0 as "none" or "default", so this entry must stay first.
                DropDownGroupingField.Items.Add(new ListItem("[" + LocalizationHelper.GetStringResource("NONE") + "]", "[None]"));
                // The sort selections are captured the same way, before their lists are cleared.
                string szSortField1 = DropDownSortField1.SelectedValue;
                string szSortField2 = DropDownSortField2.SelectedValue;
                DropDownSortField1.Items.Clear();
                // The first sort list's placeholder is [Default] and the second's is [None], but
                // both sit at index 0. Field options therefore share the same indexes in the two
                // lists, which onSort1Change depends on when it removes and reinserts by index.
                DropDownSortField1.Items.Add(new ListItem("[" + LocalizationHelper.GetStringResource("DEFAULT") + "]", "[Default]"));            
                DropDownSortField2.Items.Clear();
                DropDownSortField2.Items.Add(new ListItem("[" + LocalizationHelper.GetStringResource("NONE") + "]", "[None]"));

                // The standard tooltips are used for the widget hover popup, and the English set
                // is used for the grouping-list titles. Both are looked up by the lower-cased
                // field label.
                Dictionary<string, string> fieldsToolTipHelpStandard = LoadFieldsTooltipHelp(Server.MapPath("~"), false);
                Dictionary<string, string> fieldsToolTipHelpEnglishFallback = LoadFieldsTooltipHelp(Server.MapPath("~"), true);

                // Maps a field number to its widget for fields in the stored list. They are held
                // back here so they can be added to the right panel in stored order once every
                // widget exists.
                Dictionary<int, Panel> visibleItems = new Dictionary<int, Panel>();

                string dragDropInitScript = string.Empty;
                // The browser capability check decides, per request, whether the toolkit extenders
                // or the native drag script below handles drag and drop.
                bool dragDropCtrlSupported = BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser);

                int visibleFieldCount = 0;
                // Field numbers start at 1 and run up to totalFieldCount. Fields numbered above
                // visibleFieldCount are still shown, but with the darker background.
                int totalFieldCount = GetDataFieldCount(RadioDataSet.SelectedValue, out visibleFieldCount);
                // If totalFieldCount is 0 the loop does nothing: both panels stay empty and the
                // three lists keep only their placeholders.
                for (int i = 1; i <= totalFieldCount; i++)
                {
                    Label fieldLabel = new Label();
                    bool hideField;
                    // The returned label is used as the widget text, as the drop-down text and
                    // value, lower-cased as the tooltip key, and for the date-time test.
                    fieldLabel.Text = GetDataField(RadioDataSet.SelectedValue, i, out hideField);
                    // A hidden field gets no widget, no drop-down entries and no drag script, even
                    // when the stored field list holds its number.
                    if (false == hideField)
                    {
                        // Each widget is a Panel wrapping a one-row table: a fixed-width icon cell
                        // and a cell holding the label.
                        Table headerTable = new Table();
                        TableRow headerTableRow = new TableRow();
                        TableCell headerTableRowCell1 = new TableCell();
                        TableCell headerTableRowCell2 = new TableCell();
                        headerTable.Rows.Add(headerTableRow);
                        headerTableRow.Cells.Add(headerTableRowCell1);
                        headerTableRow.Cells.Add(headerTableRowCell2);
                        headerTableRowCell1.VerticalAlign = VerticalAlign.Middle;
                        headerTableRowCell1.Width = SIDEBAR_LEFT_PADDING;
                        headerTableRowCell2.VerticalAlign = VerticalAlign.Middle;
                        // IDs end in the field number, as in widget_header_7 and PanelWidget_7.
                        // The native drag script finds widgets by that suffix, so field numbers
                        // must be unique within one rebuild.
                        headerTable.ID = "widget_header_" + i.ToString();
                        headerTable.CssClass = "dragDropWidget_header";
                        // For example, with totalFieldCount 10 and visibleFieldCount 7, fields 1
                        // to 7 get the light #f0f0f0 header and fields 8 to 10 the darker #d0d0d0
                        // one.
                        if (i > visibleFieldCount)
                        {
                            headerTable.Attributes.Add("style", "background-color:#d0d0d0;");
                        }
                        else
                        {
                            headerTable.Attributes.Add("style", "background-color:#f0f0f0;");
                        }
                        Image headerImage = new Image();
                        headerImage.ImageUrl = "~/images/custom_report_type.png";
                        headerTableRowCell1.Controls.Add(headerImage);
                        headerTableRowCell2.Controls.Add(fieldLabel);
                        Panel headerItem = new Panel();
                        headerItem.ID = "PanelWidget_" + i.ToString();
                        // dragDropWidget is the class that findItemAt and postBack count as a
                        // widget when placing the drop cue and computing the drop position. onDrop
                        // sets it back after onDrag changed it to dragDropWidget_dragging, so both
                        // scripts depend on this exact name.
                        headerItem.CssClass = "dragDropWidget";
                        headerItem.Controls.Add(headerTable);
                        // When the toolkit's drag-drop is not supported, native HTML5 drag events
                        // are used instead. Each widget gets its own handler functions whose names
                        // are suffixed with the field number.
                        if (false == dragDropCtrlSupported)
                        {
                            // Each widget appends three functions to one script string that is
                            // registered once after the loop. dragStart records the widget id and
                            // pointer position in page-level variables and dims the widget through
                            // setItemVisual. drag moves the element to the last recorded
                            // coordinates, which dragover and rootOver keep current. dragEnd
                            // restores the widget through cancelPostBack and clears the recorded
                            // id, whether or not a drop happened.
                            headerItem.Attributes["draggable"] = "true";

                            // Create customized drag and drop logic
                            dragDropInitScript += @"function dragStart_" + i.ToString() + @"(ev) 
                                                            {
                                                                ev.dataTransfer.effectAllowed='move'; 
                                                                m_dragId = 'PanelWidget_" + i.ToString() + @"';
                                                                m_dragX = ev.clientX; m_dragY = ev.clientY; 
                                                                var dataItem = setItemVisual('PanelWidget_" + i.ToString() + @"');
                                                                return true;
                                                            }
                                                            function dragEnd_" + i.ToString() + @"(ev) 
                                                            {
                                                                var itemId = m_dragId;
                                                                if (itemId && itemId.length > 0) 
                                                                    cancelPostBack(itemId);
                                                                m_dragX = m_dragY = 0;                                                               
                                                                m_dragId = '';
                                                            }
                                                            function drag_" + i.ToString() + @"(ev) 
                                                            {
                                                                var dataItem = ev.target;
                                                                Sys.UI.DomElement.setLocation(dataItem, m_dragX, m_dragY); 
                                                            }";
                            // The inline handlers call the per-widget functions by name, so the
                            // number appended here must be the same one used in the function names
                            // above.
                            headerItem.Attributes["ondragstart"] = "return dragStart_" + i.ToString() + @"(event);";
                            headerItem.Attributes["ondragend"] = "return dragEnd_" + i.ToString() + @"(event);";
                            headerItem.Attributes["ondrag"] = "return drag_" + i.ToString() + @"(event);";
                            // The icon is made non-draggable so that dragging it does not start an
                            // image drag in place of the widget drag.
                            headerImage.Attributes["draggable"] = "false";
                            headerImage.Attributes["ondragstart"] = "return false;";
                        }
                        // A default field is added only when the selected list for this object is
                        // still empty and configuration names a default index equal to i. Once the
                        // user has chosen any field, the default is never added again.
                        if (0 == GetTableFields(CurrentObjectIndex).Count 
                            && m_autoSelectIndexes.ContainsKey(RadioDataSet.SelectedValue)
                            && m_autoSelectIndexes[RadioDataSet.SelectedValue] == i)
                        {
                            // This lock is re-entrant because the same thread already holds
                            // m_syncTableFieldsObj from the outer lock.
                            lock (m_syncTableFieldsObj)
                            {
                                // The key is the move key text joined to the object index. This
                                // must match how GetTableFields builds its key, or the
                                // auto-selected field will not appear as selected further down.
                                m_tableFields[TextBoxMoveKey.Text + CurrentObjectIndex].Add(m_autoSelectIndexes[RadioDataSet.SelectedValue]);
                            }
                        }
                        // This test runs after the auto-select step, so the default field is
                        // placed in the right panel during the same request.
                        if (GetTableFields(CurrentObjectIndex).Contains(i))
                        {
                            // Each i is met once per loop pass, so a widget is added to
                            // visibleItems at most once per rebuild.
                            visibleItems.Add(i, headerItem);

                            // Date-time fields get six time-bucket grouping options ahead of the
                            // plain field option. The same ordering is used by postDrop on the
                            // client.
                            if (fieldLabel.Text.Contains(GROUPING_DATE_TIME_FIELD))
                            {
                                // For a date-time field labelled L, the grouping list gains L in
                                // 15 Minutes, L in 30 Minutes, L in Hours, L in Days, L in Weeks,
                                // L in Months and then L: seven entries. Only the last of these
                                // carries a title.
                                DropDownGroupingField.Items.Add(fieldLabel.Text + " in 15 Minutes"); 
                                DropDownGroupingField.Items.Add(fieldLabel.Text + " in 30 Minutes"); 
                                DropDownGroupingField.Items.Add(fieldLabel.Text + " in Hours"); 
                                DropDownGroupingField.Items.Add(fieldLabel.Text + " in Days"); 
                                DropDownGroupingField.Items.Add(fieldLabel.Text + " in Weeks"); 
                                DropDownGroupingField.Items.Add(fieldLabel.Text + " in Months");

                                // A ListItem built from text alone uses that text as its value as
                                // well, so the FindByValue restore at the end matches on label
                                // text.
                                var additionalItem = new ListItem(fieldLabel.Text);
                                // The help lookup uses the label lower-cased with the current
                                // culture. A label with no help entry leaves the option without a
                                // title attribute.
                                if (fieldsToolTipHelpEnglishFallback.ContainsKey(fieldLabel.Text.ToLower()))
                                {
                                    // Apostrophes are replaced with the entity "&#39" inside the
                                    // title attribute.
                                    additionalItem.Attributes["title"] = fieldsToolTipHelpEnglishFallback[fieldLabel.Text.ToLower()].Replace("'", "&#39");
                                }
                                DropDownGroupingField.Items.Add(additionalItem);
                            }
                            else
                            {
                                // Fields that are not date-time add only this plain entry, with
                                // the same optional title.
                                var additionalItem = new ListItem(fieldLabel.Text);
                                if (fieldsToolTipHelpEnglishFallback.ContainsKey(fieldLabel.Text.ToLower()))
                                {
                                    additionalItem.Attributes["title"] = fieldsToolTipHelpEnglishFallback[fieldLabel.Text.ToLower()].Replace("'", "&#39");
                                }
                                DropDownGroupingField.Items.Add(additionalItem);
                            }
                            // The sort lists get only the plain label, never the bucketed
                            // variants. Like the grouping list they are filled in field-number
                            // order, which can differ from the right panel's stored order.
                            DropDownSortField1.Items.Add(fieldLabel.Text);
                            DropDownSortField2.Items.Add(fieldLabel.Text);
                        }
                        else
                        {
                            // Unselected widgets are added to the left panel as the loop meets
                            // them, so the left panel always shows them in field-number order.
                            LeftPanel.Controls.Add(headerItem);
                        }

                        // Widgets without a standard help entry show the INFO_MESSAGE_11 resource
                        // text in their hover popup.
                        string titleAttr = LocalizationHelper.GetStringResource("INFO_MESSAGE_11");
                        if (fieldsToolTipHelpStandard.ContainsKey(fieldLabel.Text.ToLower()))
                        {
                            titleAttr = fieldsToolTipHelpStandard[fieldLabel.Text.ToLower()];
                        }
                        // The label and tooltip text are JavaScript-encoded because they are
                        // placed inside single-quoted string literals in the handler.
                        headerTable.Attributes["onmouseover"] = @"return overlib('" + HttpUtility.JavaScriptStringEncode(titleAttr) + @"'" +
                            ", DELAY, " + m_delayPopupHelpMs.ToString() +
                            ", WIDTH, " + m_widthPopupHelpPanel.ToString() +
                            ", FGCLASS, 'tooltipHelpPopup'" +
                            ", LEFT, CELLPAD, 0" +
                            ", CAPTION, '" + HttpUtility.JavaScriptStringEncode(fieldLabel.Text) + @"'" +
                            ", OFFSETX, 5" +
                            ", OFFSETY, " + POPUP_HELP_MARGIN_VERTICAL.ToString() + ");";
                        // nd is paired with the overlib call above and closes the popup when the
                        // pointer leaves the header table.
                        headerTable.Attributes["onmouseout"] = @"return nd(500);";
                    }
                }

                // This block is registered even when it is empty, which happens when the toolkit
                // handles drag and drop.
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), this.ID + "scriptForInbuiltDraggable", dragDropInitScript, true);

                // On the native path the toolkit extenders are turned off, and the panels and form
                // get inline handlers. Those handlers call the functions in the script built and
                // registered below.
                if (false == dragDropCtrlSupported)
                {
                    // Column 0 is the left, available panel and column 1 is the right, selected
                    // panel. These numbers must match the columnNo values that postDrop
                    // interprets.
                    CustomDragDropExtenderLeft.Enabled = CustomDragDropExtenderRight.Enabled = false;

                    // Every panel handler passes its own column number. dragover and drop use it
                    // to pick that panel's drop cue and container, and postDrop uses it to decide
                    // between adding and removing drop-down options.
                    LeftPanel.Attributes["ondragover"] = @"return dragover(event, 0);";
                    LeftPanel.Attributes["ondrop"] = @"return drop(event, 0);";
                    LeftPanel.Attributes["ondragenter"] = @"return dragenter(event, 0);";
                    LeftPanel.Attributes["ondragleave"] = @"return dragleave(event, 0);";
                    LeftPanel.Attributes["onmouseenter"] = @"return mouseenter(event, 0);";
                    LeftPanel.Attributes["onmouseleave"] = @"return mouseleave(event, 0);";

                    RightPanel.Attributes["ondragover"] = @"return dragover(event, 1);";
                    RightPanel.Attributes["ondrop"] = @"return drop(event, 1);";
                    RightPanel.Attributes["ondragenter"] = @"return dragenter(event, 1);";
                    RightPanel.Attributes["ondragleave"] = @"return dragleave(event, 1);";
                    RightPanel.Attributes["onmouseenter"] = @"return mouseenter(event, 1);";
                    RightPanel.Attributes["onmouseleave"] = @"return mouseleave(event, 1);";

                    if (Master != null)
                    {
                        // With no master page or no form named FormRoot, rootOver is never
                        // attached and the pointer coordinates are updated only over the two
                        // panels.
                        HtmlForm frmMaster = Master.FindControl("FormRoot") as HtmlForm;
                        if (frmMaster != null)
                        {
                            // The form-level dragover handler keeps the pointer coordinates
                            // current while the pointer is outside both panels.
                            frmMaster.Attributes["ondragover"] = "return rootOver(event);";
                        }
                    }

                    // Item 1 may be hidden or not rendered, so its id is derived from item 2's
                    // client id by replacing "2" with "1". This assumes the digit 2 appears
                    // nowhere else in the id. If neither PanelWidget_1 nor PanelWidget_2 is found,
                    // the id is built from the left panel's client id prefix.
                    Control firstDraggableItem = FindControl("PanelWidget_1");
                    // For example, if LeftPanel has client id "ctl00_Body_LeftPanel" and ID
                    // "LeftPanel", removing the ID's length leaves the prefix "ctl00_Body_". The
                    // fallback id is then "ctl00_Body_PanelWidget_1".
                    string idOfFirstDraggableItem;
                    if (null == firstDraggableItem)
                    {
                        firstDraggableItem = FindControl("PanelWidget_2");
                        if (null != firstDraggableItem)
                            idOfFirstDraggableItem = firstDraggableItem.ClientID.Replace("2", "1");
                        else
                            idOfFirstDraggableItem = LeftPanel.ClientID.Substring(0, LeftPanel.ClientID.Length - LeftPanel.ID.Length) + "PanelWidget_1";
                    }
                    else
                    {
                        idOfFirstDraggableItem = firstDraggableItem.ClientID;
                    }

                    // The client scripts rebuild any widget's id from the first widget's client id
                    // by replacing the "_PanelWidget_1" suffix. For example,
                    // "ctl00_Body_PanelWidget_1" becomes "ctl00_Body_PanelWidget_7" for item 7.
                    // This only works while every widget shares the same naming-container prefix.
                    dragDropInitScript = @"
                                                var m_dragX = 0, m_dragY = 0;
                                                var m_dragId;
                                                function rootOver(ev) 
                                                {
                                                    m_dragX = ev.clientX; m_dragY = ev.clientY; 
                                                }

                                                function dragover(ev, columnNo)
                                                {
                                                    m_dragX = ev.clientX; m_dragY = ev.clientY; 
                                                    ev.dataTransfer.dropEffect='move'; 
                                                    ev.preventDefault(); ev.stopPropagation();                                                    
                                                    var itemId = m_dragId;
                                                    if (itemId && itemId.length > 0)
                                                    {
                                                        var dataId = '" + idOfFirstDraggableItem + @"'.replace('_PanelWidget_1','_' + itemId);
                                                        var dataItem = $get(dataId);
                                                        showDropCue(dataItem, columnNo);
                                                        var dropCue;
                                                        if (0 == columnNo)
                                                            dropCue = $get('" + FindControl("drop_cue_left").ClientID + "'); " + @"
                                                        else
                                                            dropCue = $get('" + FindControl("drop_cue_right").ClientID + "'); " + @"
                                                        moveDropCue(dataItem, dropCue, columnNo, ev.clientX, ev.clientY);                                                          
                                                    }
                                                    return false;
                                                }

                                                function drop(ev, columnNo)
                                                {
                                                    ev.preventDefault(); ev.stopPropagation();
                                                    var itemId = m_dragId;
                                                    if (itemId && itemId.length > 0) 
                                                    {
                                                        hideDropCue(columnNo); 
                                                        postBack(itemId, columnNo); 
                                                    }
                                                    return false; 
                                                }

                                                function dragenter(ev, columnNo)
                                                { 
                                                    ev.preventDefault(); ev.stopPropagation();                                                  
                                                    return false;
                                                }
                                                function dragleave(ev, columnNo)
                                                {
                                                    ev.preventDefault(); ev.stopPropagation(); 
                                                    return false; 
                                                }
                    
                                                function hideDropCue(columnNo)
                                                { 
                                                    var dropCue;
                                                    if (0 == columnNo)
                                                        dropCue = $get('" + FindControl("drop_cue_left").ClientID + "'); " + @"
                                                    else
                                                        dropCue = $get('" + FindControl("drop_cue_right").ClientID + "'); " + @"
                                                    dropCue.style.display = 'none';
                                                    dropCue.style.visibility = 'hidden';
                                                    return dropCue;
                                                }
                                                function showDropCue(dataItem, columnNo)
                                                { 
                                                    var dropCue;
                                                    if (0 == columnNo)
                                                        dropCue = $get('" + FindControl("drop_cue_left").ClientID + "'); " + @"
                                                    else
                                                        dropCue = $get('" + FindControl("drop_cue_right").ClientID + "'); " + @"
                                                    dropCue.style.display = 'block';
                                                    dropCue.style.visibility = 'visible';
                                                    if (dropCue.style.height == '')
                                                    {
                                                        var bounds = Sys.UI.DomElement.getBounds(dataItem);
                                                        dropCue.style.height = bounds.height.toString() + 'px';
                                                    }
                                                    return dropCue;
                                                }

                                                function setItemVisual(itemId)
                                                {
                                                    var dataId = '" + idOfFirstDraggableItem + @"'.replace('_PanelWidget_1','_' + itemId); 
                                                    var dataItem = $get(dataId);
                                                    dataItem.originalZIndex = dataItem.style.zIndex;
                                                    dataItem.style.zIndex = '60000';
                                                    dataItem.originalPosition = 'static';
                                                    dataItem.style.opacity = 0.5;
	                                                dataItem.style.filter = 'alpha(opacity=50)';
                                                    return dataItem;                                                  
                                                }
                                                function restoreItemVisual(itemId)
                                                {
                                                    var dataId = '" + idOfFirstDraggableItem + @"'.replace('_PanelWidget_1','_' + itemId); 
                                                    var dataItem = $get(dataId);
                                                    dataItem.style.zIndex = dataItem.originalZIndex;
                                                    dataItem.style.left = dataItem.style.top = '';
                                                    dataItem.style.position = dataItem.originalPosition;
                                                    dataItem.style.opacity = 1.0;
	                                                dataItem.style.filter = 'alpha(opacity=100)';
                                                    return dataItem;
                                                }

                                                function mouseenter(ev, columnNo)
                                                {                                                 
                                                }
                                                function mouseleave(ev, columnNo)
                                                {
                                                    hideDropCue(columnNo);
                                                    window.setTimeout('hideDropCue(' + columnNo + ')', 1000);                    
                                                }

                                                function findItemAt(el, dropCue, x, y, item) 
                                                {
                                                    var child = el.firstChild;
                                                    while (child != null) 
                                                    {
                                                        if (child.className == 'dragDropWidget' && child != dropCue && child != item) 
                                                        {
                                                            var pos = Sys.UI.DomElement.getLocation(child);
                                                            if (y <= pos.y) 
                                                            {
                                                                return child;
                                                            }
                                                        }
                                                        child = child.nextSibling;
                                                    }
                                                    return null;
                                                }
                                                function moveDropCue(dataItem, dropCue, columnNo, x, y)
                                                {
                                                    var el;
                                                    if (0 == columnNo)
                                                        el = $get('" + LeftPanel.ClientID + "'); " + @"
                                                    else
                                                        el = $get('" + RightPanel.ClientID + @"');                 
                                                    var nearestChild = findItemAt(el, dropCue, x, y, dataItem); 
                                                    if (null == nearestChild) 
                                                    { 
                                                        if (el.lastChild != dropCue) 
                                                        {  
                                                            el.removeChild(dropCue);
                                                            el.appendChild(dropCue);
                                                        } 
                                                    }
                                                    else 
                                                    {   
                                                        if (nearestChild.previousSibling != dropCue)
                                                        { 
                                                            el.removeChild(dropCue);
                                                            el.insertBefore(dropCue, nearestChild);
                                                        } 
                                                    }
                                                }

                                                function postBack(itemId, columnNo) 
                                                {
                                                    var dataItem = restoreItemVisual(itemId);
                                                    var el;
                                                    var dropCue = hideDropCue(columnNo);
                                                    var containerId;
                                                    if (0 == columnNo)
                                                    {
                                                        containerId = '" + LeftPanel.ClientID + @"';
                                                        el = $get(containerId); 
                                                    }
                                                    else
                                                    {
                                                        containerId = '" + RightPanel.ClientID + @"';
                                                        el = $get(containerId); 
                                                    }
                                                    dataItem.parentNode.removeChild(dataItem);
                                                    el.insertBefore(dataItem, dropCue);
                                                    var position = 0;                
                                                    var item = el.firstChild;
                                                    while (item != dataItem) 
                                                    {
                                                        if (item.className == 'dragDropWidget')
                                                            position++;
                                                        item = item.nextSibling;
                                                    }
                                                    moveWidgit(containerId, itemId, position, columnNo); 

                                                    postDrop(dataItem, columnNo);
                                                }
                                                function cancelPostBack(itemId)
                                                {
                                                    return restoreItemVisual(itemId);
                                                }";

                    // Registered with Page as the control, under a key prefixed with this.ID.
                    // During dragover, findItemAt returns the first widget whose top is at or
                    // below the pointer, and the drop cue is moved before it, or to the panel's
                    // end when there is none. drop calls postBack, which inserts the widget where
                    // the cue is and counts the dragDropWidget siblings before it. For example,
                    // dropping above the third right-panel widget sends position 2 and column 1 to
                    // moveWidgit, after which postDrop updates the lists. mouseleave hides the cue
                    // at once and again after 1000 ms.
                    ScriptManager.RegisterClientScriptBlock(Page, this.GetType(), this.ID + "scriptForPostback", dragDropInitScript, true);
                }
                else
                {
                    // On the toolkit path the extenders handle dragging, and no per-widget or
                    // panel drag handlers are attached.
                    CustomDragDropExtenderLeft.Enabled = CustomDragDropExtenderRight.Enabled = true;
                }

                // Selected widgets are added in the order of the stored field list, not by field
                // number, so the right panel follows the order the user dragged. Fields in the
                // list that are hidden or beyond the count are skipped.
                foreach (int i in GetTableFields(CurrentObjectIndex))
                {
                    // For example, a stored list of 5, 2, 9 with field 9 hidden puts widget 5
                    // above widget 2 in the right panel and leaves 9 out. The drop-downs still
                    // list 2 before 5, because they were filled in field-number order.
                    if (visibleItems.ContainsKey(i))
                    {
                        RightPanel.Controls.Add(visibleItems[i]);
                    }
                }
                // Each list was cleared and rebuilt above, so the previous selection is restored
                // by value. If that value no longer exists, the first entry ([None] or [Default])
                // stays selected.
                ListItem findValueItem = DropDownGroupingField.Items.FindByValue(szGroupingBy);
                if (null != findValueItem)
                {
                    // Clearing SelectedIndex first avoids two items being marked Selected, which a
                    // DropDownList rejects at render time.
                    DropDownGroupingField.SelectedIndex = -1;
                    findValueItem.Selected = true;
                }
                findValueItem = DropDownSortField1.Items.FindByValue(szSortField1);
                if (null != findValueItem)
                {
                    DropDownSortField1.SelectedIndex = -1;
                    findValueItem.Selected = true;
                }
                findValueItem = DropDownSortField2.Items.FindByValue(szSortField2);
                if (null != findValueItem)
                {
                    DropDownSortField2.SelectedIndex = -1;
                    findValueItem.Selected = true;
                }
            }
        }

        #endregion

        #region Display Logic

        /// <summary>
        /// These dictionaries are static and shared by all requests. They are filled only when
        /// empty, so a configuration change takes effect only after the application restarts. The
        /// fill is locked on each dictionary, so two first requests do not race on Add.
        /// </summary>
        private static void EnsureDataSetIndexes()
        {
            // This lock applies only to the if block that follows; the scroll dictionary below is
            // filled under its own lock on m_verticalScrollIndexes.
            lock (m_autoSelectIndexes)
            if (0 == m_autoSelectIndexes.Count)
            {                
                string[] arrAutoSelectIndexes;
                // The format is "dataSetId=index" entries separated by ";". Entries without "="
                // are skipped, and for a repeated id the first entry wins. A non-numeric index
                // makes int.Parse throw a FormatException.
                if (null != ConfigurationManager.AppSettings["WizardDefaultFieldIndexes"])
                {
                    arrAutoSelectIndexes = ConfigurationManager.AppSettings["WizardDefaultFieldIndexes"].Split(';');
                }
                else
                {
                    // DEFAULT_SELECTED_FIELD_INDEXES is used only when the setting is absent. An
                    // empty setting splits into one empty entry with no "=", leaving the
                    // dictionary empty, so every later call parses the setting again.
                    string szDefaultSelectFieldIndexes = DEFAULT_SELECTED_FIELD_INDEXES;
                    arrAutoSelectIndexes = szDefaultSelectFieldIndexes.Split(';');
                }                
                foreach (string autoSelectIndex in arrAutoSelectIndexes)
                {
                    // For example, "Calls=3;Agents=5;x" stores Calls as 3 and Agents as 5 and
                    // skips x. Entries are not trimmed, so "a=1; b=2" stores the key " b" with its
                    // leading space.
                    int i = autoSelectIndex.IndexOf("=");
                    if (-1 != i)
                    {
                        string szDataSetID = autoSelectIndex.Substring(0, i);
                        if (false == m_autoSelectIndexes.ContainsKey(szDataSetID))
                        {
                            // If int.Parse throws on an entry, the entries added before it stay.
                            // The dictionary is then no longer empty, so later calls do not parse
                            // the setting again.
                            m_autoSelectIndexes.Add(szDataSetID, int.Parse(autoSelectIndex.Substring(i + 1)));
                        }
                    }
                }
            }
            // This setting uses the same format as the default field indexes. The value is a
            // widget count, which is turned into pixels in WriteTableClientScripts.
            lock (m_verticalScrollIndexes)
            if (0 == m_verticalScrollIndexes.Count)
            {                
                // Parsed exactly like the default field indexes above, with
                // DEFAULT_SCROLL_FIELD_INDEXES used when the WizardScrollFieldIndexes setting is
                // absent.
                string[] arrScrollFieldIndexes;
                if (null != ConfigurationManager.AppSettings["WizardScrollFieldIndexes"])
                {
                    arrScrollFieldIndexes = ConfigurationManager.AppSettings["WizardScrollFieldIndexes"].Split(';');
                }
                else
                {
                    string szDefaultScrollFieldIndexes = DEFAULT_SCROLL_FIELD_INDEXES;
                    arrScrollFieldIndexes = szDefaultScrollFieldIndexes.Split(';');
                }                
                foreach (string scrollFieldIndex in arrScrollFieldIndexes)
                {
                    int i = scrollFieldIndex.IndexOf("=");
                    if (-1 != i)
                    {
                        string szDataSetID = scrollFieldIndex.Substring(0, i);
                        if (false == m_verticalScrollIndexes.ContainsKey(szDataSetID))
                        {
                            // For example, "Calls=5" makes WriteTableClientScripts scroll the left
                            // panel five widget heights down whenever data set Calls is selected.
                            m_verticalScrollIndexes.Add(szDataSetID, int.Parse(scrollFieldIndex.Substring(i + 1)));
                        }
                    }
                }
            }
        }

        #endregion Display Logic
    }
}
