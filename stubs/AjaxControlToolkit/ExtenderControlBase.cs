// Stand-in for AjaxControlToolkit's extender base: an extender is a plain server control bound to its
// target by TargetControlID whose [ExtenderControlProperty] values live in view state. The toolkit's client
// behaviours (script files) are not part of this stand-in, so nothing is rendered for them.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [NonVisualControl]
    public abstract class ExtenderControlBase : Control
    {
        [IDReferenceProperty]
        public string TargetControlID
        {
            get { return GetPropertyValue<string>("TargetControlID", string.Empty); }
            set { SetPropertyValue<string>("TargetControlID", value); }
        }

        public string BehaviorID
        {
            get { return GetPropertyValue<string>("BehaviorID", ClientID); }
            set { SetPropertyValue<string>("BehaviorID", value); }
        }

        public bool Enabled
        {
            get { return GetPropertyValue<bool>("Enabled", true); }
            set { SetPropertyValue<bool>("Enabled", value); }
        }

        /// <summary>The control this extender is attached to (null when TargetControlID names none).</summary>
        public Control TargetControl
        {
            get { return string.IsNullOrEmpty(TargetControlID) || NamingContainer == null ? null : NamingContainer.FindControl(TargetControlID); }
        }

        protected T GetPropertyValue<T>(string propertyName, T nullValue)
        {
            object value = ViewState[propertyName];
            return value == null ? nullValue : (T)value;
        }

        protected void SetPropertyValue<T>(string propertyName, T value)
        {
            ViewState[propertyName] = value;
        }
    }

    /// <summary>Marks a property that is handed to the client behaviour.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ExtenderControlPropertyAttribute : Attribute
    {
    }

    /// <summary>The name of the property on the client behaviour.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ClientPropertyNameAttribute : Attribute
    {
        public ClientPropertyNameAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    /// <summary>A client script (component type and embedded resource) that the extender's behaviour needs.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ClientScriptResourceAttribute : Attribute
    {
        public ClientScriptResourceAttribute(string componentType, string resourcePath)
        {
            ComponentType = componentType;
            ResourcePath = resourcePath;
        }

        public string ComponentType { get; private set; }
        public string ResourcePath { get; private set; }
    }

    /// <summary>Script of another type that the extender's behaviour needs first.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequiredScriptAttribute : Attribute
    {
        public RequiredScriptAttribute(Type extenderType)
        {
            ExtenderType = extenderType;
        }

        public Type ExtenderType { get; private set; }
    }

    /// <summary>The toolkit's common client scripts (named by RequiredScript).</summary>
    public static class CommonToolkitScripts
    {
    }
}

namespace AjaxControlToolkit.Design
{
    /// <summary>Design-time support of an extender (Visual Studio only; nothing at run time).</summary>
    public class ExtenderControlBaseDesigner<T> where T : ExtenderControlBase
    {
    }
}
