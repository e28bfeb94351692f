using System;
using System.Collections.Generic;
using System.Collections;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// TickListControl is similar in overall function to the other enterprise list controls; for example
    /// CheckBoxList and RadioButtonList. The TickListControl is designed to not submit the form however,
    /// when data is bound, selected or accessed in any way, unlike the former list controls. As with the 
    /// list controls, the TickListControl comprises of TickListItems where a TickListItem contains a 
    /// text and value field. The text/value fields are derived from the data source binding. 
    /// </summary>
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal), 
     AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class TickListControl : DataBoundControl, IPostBackDataHandler, INamingContainer
    {
        /// <summary>
        /// ViewState key for the selected indexes
        /// </summary>
        private const string m_viewstateSelectedIndexesKey = "SelectedIndexes";

        /// <summary>
        /// ViewState key for multiple selection
        /// </summary>
        private const string m_viewstateMultipleSelectKey = "MultipleSelect";

        /// <summary>
        /// ViewState key for the tick image uri
        /// </summary>
        private const string m_viewstateTickImageUriKey = "TickImageUri";

        /// <summary>
        /// ViewState key for auto postback support
        /// </summary>
        private const string m_viewstateAutoPostBackKey = "AutoPostBack";

        /// <summary>
        /// ViewState key for the data text field
        /// </summary>
        private const string m_viewstateDataTextFieldKey = "DataTextField";

        /// <summary>
        /// ViewState key for the data value field
        /// </summary>
        private const string m_viewstateDataValueFieldKey = "DataValueField";

        /// <summary>
        /// ViewState key for the selected index
        /// </summary>
        private const string m_viewstateSelectedIndexKey = "SelectedIndex";

        /// <summary>
        /// ViewState key for the specified items
        /// </summary>
        private const string m_viewstateItemsKey = "Items";

        /// <summary>
        /// ViewState key for the on client click
        /// </summary>
        private const string m_viewstateOnClientClickKey = "OnClientClick";

        /// <summary>
        /// ViewState key for the row style
        /// </summary>
        private const string m_viewstateRowStyleClassKey = "RowStyleClass";

        /// <summary>
        /// Default multiple select setting
        /// </summary>
        private const bool m_defaultMultipleSelect = false;

        /// <summary>
        /// Default the default tick image uri
        /// </summary>
        private static readonly Uri m_defaultTickImageUri = new Uri(@"tick.png", UriKind.Relative);

        /// <summary>
        /// Default auto postback setting
        /// </summary>
        private const bool m_defaultAutoPostBack = false;

        /// <summary>
        /// Image ID prefix
        /// </summary>
        private const string IMAGE_ID_PREFIX = "Image_";

        /// <summary>
        /// Image ID prefix
        /// </summary>
        private const string IMAGE_VALUE_FIELD_ID_PREFIX = "_ImageValue_";

        /// <summary>
        /// None selected magic index value
        /// </summary>
        private const int NONE_SELECTED_INDEX = -1;

        /// <summary>
        /// Used to signify the image is selected
        /// </summary>
        private const string ITEM_VALUE_SELECTED = "1";

        /// <summary>
        /// Used to signify the image is not selected
        /// </summary>
        private const string ITEM_VALUE_NOT_SELECTED = "0";

        #region structs
        /// <summary>
        /// Simple typed, serializable List of TickListItem objects
        /// </summary>
        [Serializable]
        public class TickListItems : System.Collections.Generic.List<TickListItem>
        {
            /// <summary>
            /// Cached copy of the containing list object
            /// </summary>
            [NonSerialized]
            private readonly TickListControl m_parentList;

            /// <summary>
            /// Default constructor which caches the containing TickListControl
            /// </summary>
            /// <param name="parentList"></param>
            public TickListItems(TickListControl parentList)
            {
                // The parent is held only in memory; after the list comes back from ViewState this
                // field is null, so items added then get no parent.
                m_parentList = parentList;
            }

            /// <summary>
            /// Default constructor required for serialization
            /// </summary>
            public TickListItems()
            {
            }

            /// <summary>
            /// Searches the list for the specified value
            /// </summary>
            /// <param name="value">Value to seach for</param>
            /// <returns>Item or null if not found</returns>
            public TickListItem FindByValue(string value)
            {
                // Compares with Equals on the item value, so an item with a null Value throws
                // here.
                return Find(current => current.Value.Equals(value));
            }

            /// <summary>
            /// Adds an item to the list, and sets the list in the item
            /// </summary>
            /// <param name="item">Item to add</param>
            public new void Add(TickListItem item)
            {
                base.Add(item);
                // Linking the item to the parent lets its Selected setter apply the single-select
                // rule across the list.
                item.ParentList = m_parentList;
            }
        }

        /// <summary>
        /// Structure for each tick list control item
        /// </summary>
        [Serializable]
        public class TickListItem
        {
            /// <summary>
            /// Text
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// Value
            /// </summary>
            public string Value { get; set; }

            /// <summary>
            /// Not serialized, so items restored from ViewState have no parent and their Selected
            /// setter clears no other items.
            /// </summary>
            [NonSerialized]
            public TickListControl ParentList;

            /// <summary>
            /// Selected flag for a tick item - allows set/get operations
            /// </summary>
            private bool m_selected;

            /// <summary>
            /// Selected flag for a tick item - allows set/get operations
            /// </summary>
            public bool Selected
            {
                get
                {
                    return m_selected;
                }
                set
                {
                    m_selected = value;

                    // If the control is being selected and doesn't support multiple selections
                    // then deselect all the other items to avoid confusion
                    if (m_selected == true &&
                        ParentList != null &&
                        !ParentList.MultipleSelect)
                    {
                        // Setting false on the others does not recurse further, because the
                        // clearing only runs when a value is set to true.
                        foreach (TickListItem item in ParentList.Items)
                        {
                            if (!item.Equals(this))
                                item.Selected = false;
                        }
                    }
                }
            }

            /// <summary>
            /// Constructor for a new tick item
            /// </summary>
            /// <param name="text">Item display text</param>
            /// <param name="value">Item value</param>
            public TickListItem(string text, string value) 
            {
                Text = text;
                Value = value;
                // The parent is not linked yet, so this never clears other items.
                Selected = false;
            }

            /// <summary>
            /// Total blank constructor - required for serialization
            /// </summary>
            public TickListItem() 
            {            
            }
        }
        #endregion

        #region events
        /// <summary>
        /// Event handler if using multiple selections in the list
        /// </summary>
        public EventHandler SelectedIndexesChanged;

        /// <summary>
        /// Event handler if using single selections only in the list
        /// </summary>
        public EventHandler SelectedIndexChanged;
        #endregion

        #region protected functions
        /// <summary>
        /// Overrided OnInit to register postback required
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnInit(EventArgs e)
        {
            // Registering for postback makes the page call LoadPostData on every postback, even
            // when no field is named after this control.
            base.OnInit(e);

            // Signify we want to look for the postback data
            Page.RegisterRequiresPostBack(this);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets/sets the selected indexes
        /// </summary>
        public List<int> SelectedIndexes
        {
            get
            {
                // A missing entry yields a fresh empty list that is not stored, so adding to the
                // returned list has no effect.
                if (ViewState[m_viewstateSelectedIndexesKey] != null)
                    return ViewState[m_viewstateSelectedIndexesKey] as List<int>;
                else
                    return new List<int>();
            }
            internal set
            {
                ViewState[m_viewstateSelectedIndexesKey] = value;
            }
        }

        /// <summary>
        /// Get/set the selected index (single item only)
        /// </summary>
        public int SelectedIndex 
        { 
            get
            {
                if (ViewState[m_viewstateSelectedIndexKey] != null)
                    return (int)ViewState[m_viewstateSelectedIndexKey];
                else
                    return NONE_SELECTED_INDEX;
            }
            set
            {
                // Stored before the loop because the loop compares against the value read back
                // from ViewState.
                ViewState[m_viewstateSelectedIndexKey] = value;

                if (!MultipleSelect)
                {
                    int index = 0;
                    foreach (TickListItem item in Items)
                    {
                        // With index -1 no item matches, so every item is deselected.
                        if (index == SelectedIndex)
                            item.Selected = true;
                        else
                            item.Selected = false;
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Multiple select mode
        /// </summary>
        public bool MultipleSelect
        {
            get
            {
                // Defaults to false when unset.
                return (ViewState[m_viewstateMultipleSelectKey] != null) && (bool)ViewState[m_viewstateMultipleSelectKey];
            }
            set
            {
                ViewState[m_viewstateMultipleSelectKey] = value;
            }
        }
 
        /// <summary>
        /// Tick image URI (relative or absolute)
        /// </summary>
        public Uri TickImageUri
        {
            get
            {
                if (ViewState[m_viewstateTickImageUriKey] != null)
                    return ViewState[m_viewstateTickImageUriKey] as Uri;
                else
                    return m_defaultTickImageUri;
            }
            set
            {
                ViewState[m_viewstateTickImageUriKey] = value;
            }
        }

        /// <summary>
        /// Auto postback support
        /// </summary>
        public bool AutoPostBack
        {
            get
            {
                return (ViewState[m_viewstateAutoPostBackKey] != null) && (bool)ViewState[m_viewstateAutoPostBackKey];
            }
            set
            {
                ViewState[m_viewstateAutoPostBackKey] = value;
            }
        }

        /// <summary>
        /// Text binding field
        /// </summary>
        public string DataTextField
        {
            get
            {
                if (ViewState[m_viewstateDataTextFieldKey] != null)
                    return ViewState[m_viewstateDataTextFieldKey] as string;
                else
                    return string.Empty;
            }
            set
            {
                ViewState[m_viewstateDataTextFieldKey] = value;
            }
        }

        /// <summary>
        /// Value binding field
        /// </summary>
        public string DataValueField
        {
            get
            {
                if (ViewState[m_viewstateDataValueFieldKey] != null)
                    return ViewState[m_viewstateDataValueFieldKey] as string;
                else
                    return string.Empty;
            }
            set
            {
                ViewState[m_viewstateDataValueFieldKey] = value;
            }
        }

        /// <summary>
        /// Get the selected value (single item only)
        /// </summary>
        public string SelectedValue
        {
            get 
            {
                if (!MultipleSelect)
                {
                    // Find the selected item
                    TickListItem selectedItem = Items.Find(current => current.Selected);
                    if (selectedItem != null)
                        return selectedItem.Value;
                }

                return null;
            }
        }

        /// <summary>
        /// List of items to be displayed
        /// </summary>
        public TickListItems Items
        {
            get
            {
                // Created lazily and stored in ViewState, so the items and their selection survive
                // postbacks.
                if (ViewState[m_viewstateItemsKey] == null)
                    ViewState[m_viewstateItemsKey] = new TickListItems(this);

                return ViewState[m_viewstateItemsKey] as TickListItems;
            }
            internal set
            {
                ViewState[m_viewstateItemsKey] = value;
            }
        }

        /// <summary>
        /// On client click
        /// </summary>
        public string OnClientClick
        {
            get
            {
                if (ViewState[m_viewstateOnClientClickKey] != null)
                    return ViewState[m_viewstateOnClientClickKey] as string;
                else
                    return string.Empty;
            }
            set
            {
                ViewState[m_viewstateOnClientClickKey] = value;
            }
        }

        /// <summary>
        /// Row style class
        /// </summary>
        public string RowStyleClass
        {
            get
            {
                if (ViewState[m_viewstateRowStyleClassKey] != null)
                    return ViewState[m_viewstateRowStyleClassKey] as string;
                else
                    return string.Empty;
            }
            set
            {
                ViewState[m_viewstateRowStyleClassKey] = value;
            }
        } 
        #endregion

        #region Overridden functions
        /// <summary>
        /// Load the postback data for the items
        /// </summary>
        /// <param name="postDataKey">Posted data key to lookup</param>
        /// <param name="postCollection">Posted data collection</param>
        /// <returns>True if any of the results have changed, otherwise false</returns>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // No changes if the control is disabled
            if (base.Enabled)
            {
                bool changed = false;

                // Builds a list of selected indexes from the posted control ID value list - 
                // this is found because the client javascript sets a hidden field with the
                // control ID and imageIndex of each of the images in the control which 
                // indicates whether they are selected or not
                int imageIndex = 0;
                List<int> selectedIndexes = new List<int>();

                // Reads hidden fields named ID + "_ImageValue_" + n for n = 0, 1, 2 and stops at
                // the first gap; e.g. fields 0 and 1 present but 2 missing means field 3 is never
                // read.
                while (postCollection[this.ID + IMAGE_VALUE_FIELD_ID_PREFIX + imageIndex.ToString()] != null)
                {
                    // Posted fields beyond the current item count are skipped.
                    if (Items.Count > imageIndex)
                    {
                        bool selected = false;

                        // Only the exact string "1" counts as selected; any other posted value
                        // deselects the item.
                        if (ITEM_VALUE_SELECTED == postCollection[this.ID + IMAGE_VALUE_FIELD_ID_PREFIX + imageIndex.ToString()])
                        {
                            selectedIndexes.Add(imageIndex);

                            if (!SelectedIndexes.Contains(imageIndex))
                                changed = true;

                            selected = true;
                        }
                        // Item flags follow the posted values even when the result is unchanged.
                        Items[imageIndex].Selected = selected;
                    }
                    imageIndex++;
                }

                // Check all the existing previously selected items are still selected
                foreach (int selectedIndex in SelectedIndexes)
                {
                    if (!selectedIndexes.Contains(selectedIndex))
                        changed = true;
                }

                // Only raise events if something has changed
                if (changed)
                {
                    SelectedIndexes = selectedIndexes;
                    // In single mode the first posted selection wins; in multiple mode
                    // SelectedIndex is reset to -1.
                    if (!MultipleSelect && selectedIndexes.Count > 0)
                        SelectedIndex = selectedIndexes[0];
                    else
                        SelectedIndex = NONE_SELECTED_INDEX;

                    return true;
                }

                return false;
            }

            // A disabled control ignores posted values and keeps its previous selection.
            return false;
        }

        /// <summary>
        /// Raises the post changed events
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
            // In multiple mode with no SelectedIndexesChanged handler, SelectedIndexChanged is
            // raised instead.
            if (MultipleSelect == true && SelectedIndexesChanged != null)
                SelectedIndexesChanged(this, EventArgs.Empty);
            else if (SelectedIndexChanged != null) 
                SelectedIndexChanged(this, EventArgs.Empty);
        }       

        /// <summary>
        /// Performs data binding on the list
        /// </summary>
        /// <param name="data">List of data to bind to the control</param>
        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);

            if (data != null)
            {
                // Create the items
                int index = 0;
                TickListItems items = new TickListItems(this);

                foreach (object datum in data)
                {
                    string dataText;
                    string dataValue;

                    // Get the text name property
                    if ((DataTextField.Length > 0) && (DataValueField.Length > 0))
                    {
                        dataText = DataBinder.GetPropertyValue(datum, DataTextField, null);
 
                        // Get the value name property
                        dataValue = DataBinder.GetPropertyValue(datum, DataValueField, null);
                    }
                    else
                    {
                        // Thow exception if the DataTextField or DataValueField hasn't been set
                        throw new ApplicationException("Data text and value properties must be assigned");
                    }

                    // Check if the image is selected already from the viewstate from the previous page
                    bool selected = false;
                    // Selection carries over by position, so if the rebound data changes order the
                    // ticks stay on the same rows, not the same values.
                    foreach (int selectedIndex in SelectedIndexes)
                    {
                        if (selectedIndex == index)
                        {
                            selected = true;
                            break;
                        }
                    }

                    TickListItem tempItem = new TickListItem();
                    tempItem.Text = dataText;
                    tempItem.Value = dataValue;
                    // The parent is not set until Add below, so this does not clear other items;
                    // several may be selected even in single mode.
                    tempItem.Selected = selected;

                    // Store the new item
                    items.Add(tempItem);

                    index++;
                }

                // Replaces the whole list, dropping any items added before binding.
                Items = items;
                ChildControlsCreated = false;
            }
        }

        /// <summary>
        /// Builds the HTML dynamically for the TickListControl
        /// </summary>
        protected override void CreateChildControls() 
        {
            base.CreateChildControls();
            Controls.Clear();

            // If single selection, clean up incase any old items were still selected before
            // binding, or the previously selected item isn't in the new item list
            if (!MultipleSelect)
            {
                // Ensures single mode always shows one tick: an existing one, else the stored
                // SelectedIndex, else the first item.
                bool found = false;
                foreach (TickListItem item in Items)
                {
                    if (item.Selected == true)
                    {
                        found = true;
                        break;
                    }
                }

                // if nothing is selected
                if (!found)
                {
                    // and there was a previous item selected
                    if ((NONE_SELECTED_INDEX != SelectedIndex)
                        && Items.Count > SelectedIndex)
                    {
                        Items[SelectedIndex].Selected = true;
                    }
                    else if (Items.Count > 0) // else select the first item if the list is not empty
                        Items[0].Selected = true;
                }
            }

            // Create the table to contain the table ticks and their corresponding text
            Table table = new Table();
            table.CellSpacing = 0;
            // Render looks the table up by this ID, so the two must stay in step.
            table.ID = "TableTicks";

            // Create the individual table ticks for each for the text items            
            int index = 0;
            List<int> selectedIndexes = new List<int>();
            foreach (TickListItem item in Items)
            {
                System.Web.UI.WebControls.Image imgTooltip = new System.Web.UI.WebControls.Image();
                // Image IDs end with the row number; the client script rebuilds them by dropping
                // the last character of the first ID and appending each index.
                imgTooltip.ID = IMAGE_ID_PREFIX + index.ToString();
                imgTooltip.ImageUrl = TickImageUri.ToString();

                TableRow tableRow = new TableRow();
                tableRow.CssClass = RowStyleClass;

                table.Rows.Add(tableRow);

                TableCell tableCellImage = new TableCell();
                tableCellImage.Controls.Add(imgTooltip);
                tableRow.Cells.Add(tableCellImage);

                TableCell tableCellText = new TableCell();
                tableCellText.Text = HttpUtility.HtmlEncode(item.Text);
                tableRow.Cells.Add(tableCellText);
                
                if (item.Selected)
                {
                    // set visible flag
                    // NOTE: we use style instead of show as style doesn't impact on the size
                    // of the image which is relied upon in the client script
                    imgTooltip.Attributes.Add("style", "visibility:visible;");

                    // register hidden field
                    ScriptManager.RegisterHiddenField(this, this.ID + IMAGE_VALUE_FIELD_ID_PREFIX + index.ToString(), ITEM_VALUE_SELECTED);
                    // update selected indexes collection
                    selectedIndexes.Add(index);
                }
                else
                {
                    // set not visible flag
                    // NOTE: we use style instead of show as style doesn't impact on the size
                    // of the image which is relied upon in the client script
                    imgTooltip.Attributes.Add("style", "visibility:hidden;");

                    // register hidden field
                    ScriptManager.RegisterHiddenField(this, this.ID + IMAGE_VALUE_FIELD_ID_PREFIX + index.ToString(), ITEM_VALUE_NOT_SELECTED);
                }

                index++;
            }

            // Rebuilt from the rendered state, so the next postback compares the posted ticks
            // against what was actually shown.
            SelectedIndexes = selectedIndexes;

            // Store the generated child in the controls collection
            this.Controls.Add(table);
        }

        /// <summary>
        /// Renders the controls html when called
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            EnsureChildControls();
            Table table = FindControl("TableTicks") as Table;
            if (table == null)
                throw new ApplicationException("Table control not found in rendering");

            string imageControlName = null;

            // Render the events
            int index = 0;
            int items = Items.Count;
            foreach (TickListItem item in Items)
            {
                // Assumes rows and items are in the same order and count as built in
                // CreateChildControls.
                TableRow tableRow = table.Rows[index];
                if (tableRow == null)
                    throw new ApplicationException("Table row not found in rendering");

                TableCell tableCellImage = tableRow.Cells[0];
                if (tableCellImage == null)
                    throw new ApplicationException("Table image cell not found in rendering");

                TableCell tableCellText = tableRow.Cells[1];
                if (tableCellText == null)
                    throw new ApplicationException("Table text cell not found in rendering");

                System.Web.UI.WebControls.Image img = tableCellImage.Controls[0] as System.Web.UI.WebControls.Image;
                if (img == null)
                    throw new ApplicationException("Table cell image control not found in rendering");

                if (imageControlName == null)
                    imageControlName = img.UniqueID.Substring(0, img.UniqueID.Length-1).Replace("$", "_");            

                // Client side javascript will be attached to the table cell and the text cell to deal with image toggle
                string script = @"var img=document.getElementById('" + img.UniqueID.Replace("$", "_") + @"'); 
                                          if (img) 
                                          { 
                                            var imgSel=document.getElementById('" + this.ID + IMAGE_VALUE_FIELD_ID_PREFIX + index.ToString() + @"');
                                            if (imgSel)
                                            {  
                                                if (img.style.visibility == 'visible' && '" + MultipleSelect + @"'=='" + true.ToString() + @"')
                                                {
                                                    img.style.visibility='hidden';
                                                    imgSel.value = '" + ITEM_VALUE_NOT_SELECTED + @"';
                                                }
                                                else
                                                {   
                                                    img.style.visibility='visible';
                                                    imgSel.value = '" + ITEM_VALUE_SELECTED + @"';
                                                    if ('" + MultipleSelect + @"'=='" + false.ToString() + @"')
                                                    { 
                                                        for (i=0;i<" + items + @";i++)
                                                        {
                                                            if (i==" + index + @") 
                                                                continue;

                                                            var img=document.getElementById('" + imageControlName + @"' + i); 
                                                            var imgSel=document.getElementById('" + this.ID + @"_ImageValue_' + i);
                                                            if (img && imgSel)
                                                            {
                                                                img.style.visibility='hidden';
                                                                imgSel.value = '" + ITEM_VALUE_NOT_SELECTED + @"';
                                                            }
                                                        }
                                                    } 
                                                }
                                                if ('" + AutoPostBack + @"'=='" + true.ToString() + @"')
                                                {
                                                    " + this.Page.ClientScript.GetPostBackEventReference(this, string.Empty, true) + @"
                                                }
                                            }
                                          } 
                                         ";

                // Any caller script in OnClientClick runs before the toggle, on both the tick cell
                // and the text cell.
                tableCellImage.Attributes["onClick"] = OnClientClick + script;
                tableCellText.Attributes["onClick"]  = OnClientClick + script;

                index++;
            }

            // Handlers are attached here, after child creation, because they need the final
            // UniqueID of each image.
            base.Render(writer); 
        }
        #endregion
    }
}
