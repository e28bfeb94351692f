using System;
using System.Linq;
using System.ComponentModel;
using AjaxControlToolkit;
using System.Security.Permissions;
using System.Web.UI;

namespace Dorvotra.Extenders
{
    /// <summary>
    /// Server half of the tooltip. Each property marked ExtenderControlProperty is stored through
    /// the toolkit's property bag and sent to the client behavior, so the names used in
    /// GetPropertyValue and SetPropertyValue should match the behavior's property names. The three
    /// script resources and the common toolkit scripts are the client code that reads these values.
    /// </summary>
    [Designer(typeof(TooltipExtenderDesigner))]
    [TargetControlType(typeof(System.Web.UI.Control))]
    [ClientScriptResource("Dorvotra.Extenders.TooltipController", "Dorvotra.Extenders.Tooltip.TooltipController.js")]
    [ClientScriptResource("Dorvotra.Extenders.Helper", "Dorvotra.Extenders.Tooltip.Helper.js")]
    [ClientScriptResource("Dorvotra.Extenders.TooltipExtenderBehavior", "Dorvotra.Extenders.Tooltip.TooltipExtenderBehavior.js")]
    [RequiredScript(typeof(CommonToolkitScripts))]
    public class TooltipExtender : ExtenderControlBase
    {
        #region Properties

        /// <summary>
        /// Contains Text used when no WebMethod is used
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue("")]
        [Description("Text showed in tooltip if webmethod isn't used")]
        public string Text
        {
            get
            {
                // Text is the content shown when no web method is named. With both Text and
                // WebMethodName left empty, the tooltip has no content to show.
                return GetPropertyValue<String>("Text", "");
            }
            set
            {
                SetPropertyValue<String>("Text", value);
            }
        }


        /// <summary>
        /// Name of WebMethod used for retrieving data for ToolTip
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue("")]
        public string WebMethodName
        {
            get
            {
                // When this is set, the tooltip content comes from this page method. The name must
                // match the method exactly, because it is passed on as a plain string.
                return GetPropertyValue<String>("WebMethodName", "");
            }
            set
            {
                SetPropertyValue<String>("WebMethodName", value);
            }
        }

        ///<summary>
        /// Additional string for the webmethod
        /// </summary>
        [DefaultValue("")]
        [ExtenderControlProperty]
        public string ContextKey
        {
            get
            {
                // Passed along to the web method unchanged. Together with the method name it can
                // tell calls apart, for example when responses are cached.
                return GetPropertyValue<String>("ContextKey", "");
            }
            set
            {
                SetPropertyValue<String>("ContextKey", value);
            }
        }

        /// <summary>
        /// CSS Class applied to Tooltip
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue("")]
        public string AdditionalCssClass
        {
            get
            {
                return GetPropertyValue<String>("AdditionalCssClass", "");
            }
            set
            {
                SetPropertyValue<String>("AdditionalCssClass", value);
            }
        }

        /// <summary>
        /// Delay in miliseconds before tooltip shows
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(0)]
        public int TimeOut
        {
            get
            {
                // Delay in milliseconds, so 0 shows the tooltip at once and 500 waits half a
                // second. No range check is made here, so negative values reach the client as they
                // are.
                return GetPropertyValue<int>("TimeOut", 0);
            }
            set
            {
                SetPropertyValue<int>("TimeOut", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will show on click event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool ShowOnClick
        {
            get
            {
                return GetPropertyValue<bool>("ShowOnClick", false);
            }
            set
            {
                SetPropertyValue<bool>("ShowOnClick", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will show on doubleclick event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool ShowOnDoubleClick
        {
            get
            {
                return GetPropertyValue<bool>("ShowOnDoubleClick", false);
            }
            set
            {
                SetPropertyValue<bool>("ShowOnDoubleClick", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will show on focus event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool ShowOnFocus
        {
            get
            {
                return GetPropertyValue<bool>("ShowOnFocus", false);
            }
            set
            {
                SetPropertyValue<bool>("ShowOnFocus", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will show on mouseover event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(true)]
        public bool ShowOnMouseOver
        {
            get
            {
                // Mouse over is the only show trigger that is on by default. If it is turned off
                // and no other Show option is set, nothing triggers the tooltip.
                return GetPropertyValue<bool>("ShowOnMouseOver", true);
            }
            set
            {
                SetPropertyValue<bool>("ShowOnMouseOver", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will hide on mouseout event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(true)]
        public bool HideOnMouseOut
        {
            get
            {
                // Mouse out is the only hide trigger that is on by default. If it and the other
                // Hide options are all off, the tooltip can only be closed through the close
                // button or its group.
                return GetPropertyValue<bool>("HideOnMouseOut", true);
            }
            set
            {
                SetPropertyValue<bool>("HideOnMouseOut", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will hide on click event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool HideOnClick
        {
            get
            {
                return GetPropertyValue<bool>("HideOnClick", false);
            }
            set
            {
                SetPropertyValue<bool>("HideOnClick", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will hide on blur event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool HideOnBlur
        {
            get
            {
                return GetPropertyValue<bool>("HideOnBlur", false);
            }
            set
            {
                SetPropertyValue<bool>("HideOnBlur", value);
            }
        }

        /// <summary>
        /// Defines if tooltip will hide on document click event
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool HideOnDocumentClick
        {
            get
            {
                return GetPropertyValue<bool>("HideOnDocumentClick", false);
            }
            set
            {
                SetPropertyValue<bool>("HideOnDocumentClick", value);
            }
        }

        /// <summary>
        /// RelativeTo defines to what the location of the tooltip is relative to
        /// </summary> 
        [ExtenderControlProperty]
        [DefaultValue(RelativeTo.TargetControl)]
        public RelativeTo PositioningRelativeTo
        {
            get
            {
                // Mouse positioning is the only mode that uses Margin and SecondMargin.
                return GetPropertyValue<RelativeTo>("PositioningRelativeTo", RelativeTo.TargetControl);
            }
            set
            {
                SetPropertyValue<RelativeTo>("PositioningRelativeTo", value);
            }
        }

        /// <summary>
        /// PositioningDirection defined to relative to what direction the tooltip will be put
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(Direction.Right)]
        public Direction PositioningDirection
        {
            get
            {
                return GetPropertyValue<Direction>("PositioningDirection", Direction.Right);
            }
            set
            {
                SetPropertyValue<Direction>("PositioningDirection", value);
            }
        }

        /// <summary>
        /// CloseButton defines if the tooltip containes a closebutton and its location
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(CloseButtonMode.None)]
        public CloseButtonMode CloseButton
        {
            get
            {
                return GetPropertyValue<CloseButtonMode>("CloseButton", CloseButtonMode.None);
            }
            set
            {
                SetPropertyValue<CloseButtonMode>("CloseButton", value);
            }
        }

        /// <summary>
        /// Gets or sets the TooltipID. This is used as the controlID of the panel shown as tooltip
        /// </summary>
        [ExtenderControlProperty]
        [IDReferenceProperty(typeof(Control))]
        [DefaultValue("")]
        public string TooltipID
        {
            // This must be the ID of an existing panel, because that panel is shown as the
            // tooltip.
            get
            {
                return GetPropertyValue<String>("TooltipID", "");
            }
            set
            {
                SetPropertyValue<String>("TooltipID", value);
            }

        }

        /// <summary>
        /// Gets or sets the DisplayBeforeWebmethodReponse
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool DisplayBeforeWebmethodReponse
        {
            get
            {
                // When true, the tooltip opens before the web method has answered and its content
                // is filled in when the response arrives.
                return GetPropertyValue<bool>("DisplayBeforeWebmethodReponse", false);
            }
            set
            {
                SetPropertyValue<bool>("DisplayBeforeWebmethodReponse", value);
            }
        }

        /// <summary>
        /// Margin is only used when PositioningRelativeTo is set to 'mouse'
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(10)]
        public int Margin
        {
            get
            {
                // Distance in pixels from the cursor, for example 10 puts the tooltip 10 pixels
                // away. It only applies when positioning is relative to the mouse.
                return GetPropertyValue<int>("Margin", 10);
            }
            set
            {
                SetPropertyValue<int>("Margin", value);
            }
        }

        /// <summary>
        /// If positioning is relative to mouse, this is the distance from the cursor if the tooltip is positioned on 
        /// the opposite to what is intended
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(5)]
        public int SecondMargin
        {
            get
            {
                // Used instead of Margin when the tooltip ends up on the side opposite to
                // PositioningDirection, for example when there is no room on the intended side.
                return GetPropertyValue<int>("SecondMargin", 5);
            }
            set
            {
                SetPropertyValue<int>("SecondMargin", value);
            }
        }

        /// <summary>
        /// If checked focus on tooltip when it shows
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool SetFocusOnShow
        {
            get
            {
                return GetPropertyValue<bool>("SetFocusOnShow", false);
            }
            set
            {
                SetPropertyValue<bool>("SetFocusOnShow", value);
            }
        }

        /// <summary>
        /// Path to image used for close button. If not set, the embedded close image is used
        /// </summary>
        [UrlProperty]
        [ExtenderControlProperty]
        [DefaultValue("")]
        public string CloseImageUrl
        {
            get
            {
                // The null default is used here instead of the declared empty string, so a value
                // that was never set falls back to the embedded close image. An explicitly
                // assigned empty string is returned as it is and does not fall back.
                return GetPropertyValue<string>("CloseImageUrl", null) ?? Page.ClientScript.GetWebResourceUrl(typeof(TooltipExtender), "Dorvotra.Extenders.Tooltip.close.png");
            }
            set
            {
                SetPropertyValue<string>("CloseImageUrl", value);
            }
        }

        /// <summary>
        /// Defines if webmethod repsonses should be cached client side
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(false)]
        public bool EnableWebmethodCaching
        {
            get
            {
                // Caching applies only to web method responses. Fixed Text is never fetched, so it
                // is not affected.
                return GetPropertyValue<bool>("EnableWebmethodCaching", false);
            }
            set
            {
                SetPropertyValue("EnableWebmethodCaching", value);
            }
        }

        /// <summary>
        /// If you have several tooltips en one page you can use this to set them to only one at the time
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue("")]
        public string Groupname
        {
            get
            {
                // Tooltips that share the same non-empty group name show one at a time. An empty
                // name means the tooltip belongs to no group.
                return GetPropertyValue<string>("Groupname", "");
            }
            set
            {
                SetPropertyValue<string>("Groupname", value);
            }
        }

        /// <summary>
        /// Height of tooltip
        /// </summary>
        [ExtenderControlProperty]
        [ClientPropertyName("height")]
        [DefaultValue(-1)]
        public int Height
        {
            get
            {
                // Sent to the client as "height". The value -1 means no size is set, so the
                // tooltip keeps its natural size.
                return GetPropertyValue<int>("Height", -1);
            }
            set
            {
                SetPropertyValue<int>("Height", value);
            }
        }

        /// <summary>
        /// Width of tooltip
        /// </summary>
        [ExtenderControlProperty]
        [ClientPropertyName("width")]
        [DefaultValue(-1)]
        public int Width
        {
            get
            {
                // Sent to the client as "width", with -1 meaning no size is set, the same as
                // Height.
                return GetPropertyValue<int>("Width", -1);
            }
            set
            {
                SetPropertyValue<int>("Width", value);
            }
        }

        /// <summary>
        /// What mousecursor to display when mouse is over is target control
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(CursorType.Default)]
        [ClientPropertyName("waitingCursor")]
        public CursorType WaitingCursor
        {
            get
            {
                // Sent to the client as "waitingCursor". The value sets the cursor shown over the
                // target control.
                return GetPropertyValue<CursorType>("WaitingCursor", CursorType.Default);
            }
            set
            {
                SetPropertyValue<CursorType>("WaitingCursor", value);
            }
        }

        #endregion

        #region Enums
        /// <summary>
        /// The numeric order of these enums matters: the client receives them, and reordering the
        /// members could change the values it sees.
        /// </summary>
        public enum CursorType
        {
            Default,
            QuestionMark,
            Waiting
        }
        public enum RelativeTo
        {
            TargetControl,
            Mouse,
            None
        }
        public enum CloseButtonMode
        {
            None,
            ShowRightTop,
            ShowLeftTop
        }
        public enum Direction
        {
            Right,
            Left,
            Above,
            Below
        }

        
        #endregion
    }
}
