using AjaxControlToolkit;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// Drag and drop of the items of a list panel (the report wizard's column lists); the pages switch it
    /// on and off with Enabled. Its client behaviour comes with the toolkit's scripts.
    /// </summary>
    public class CustomDragDropExtender : ExtenderControlBase
    {
        [ExtenderControlProperty]
        public string DragItemClass
        {
            get { return GetPropertyValue<string>("DragItemClass", string.Empty); }
            set { SetPropertyValue<string>("DragItemClass", value); }
        }

        [ExtenderControlProperty]
        public string DragItemHandleClass
        {
            get { return GetPropertyValue<string>("DragItemHandleClass", string.Empty); }
            set { SetPropertyValue<string>("DragItemHandleClass", value); }
        }

        [ExtenderControlProperty]
        public string DropCueID
        {
            get { return GetPropertyValue<string>("DropCueID", string.Empty); }
            set { SetPropertyValue<string>("DropCueID", value); }
        }

        [ExtenderControlProperty]
        public string OnClientDrop
        {
            get { return GetPropertyValue<string>("OnClientDrop", string.Empty); }
            set { SetPropertyValue<string>("OnClientDrop", value); }
        }
    }
}
