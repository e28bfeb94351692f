// Stand-in for MattBerseth's ModalPopupAnimationExtender: animations (OnShown/OnHidden XML) played when the
// modal popup of ModalPopupBehaviorID shows or hides. The animations are client script, which this
// stand-in does not carry: the popup shows and hides without them.
using AjaxControlToolkit;

namespace MattBerseth.WebControls.AJAX.ModalPopupAnimationExtender
{
    public class ModalPopupAnimationExtender : ExtenderControlBase
    {
        [ExtenderControlProperty]
        public string ModalPopupBehaviorID
        {
            get { return GetPropertyValue<string>("ModalPopupBehaviorID", string.Empty); }
            set { SetPropertyValue<string>("ModalPopupBehaviorID", value); }
        }

        /// <summary>The animation XML, e.g. &lt;OnShown&gt;&lt;FadeIn Duration="0.5" /&gt;&lt;/OnShown&gt;.</summary>
        public string Animations
        {
            get { return GetPropertyValue<string>("Animations", string.Empty); }
            set { SetPropertyValue<string>("Animations", value); }
        }
    }
}
