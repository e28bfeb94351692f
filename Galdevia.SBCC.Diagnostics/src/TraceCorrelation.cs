#region Namespaces

using System;

#endregion

namespace Galdevia.SBCC.Diagnostics
{
    #region TraceCorrelation

    /// <summary>
    /// Encapsulates the trace correlation properties
    /// </summary>
    [Serializable()]
    public sealed class TraceCorrelation
    {
        private string activityId = null;
        private string activityName = null;

        /// <summary>
        /// Get or set the activity identifier
        /// </summary>
        public string ActivityId
        {
            get { return this.activityId; }
            set { this.activityId = value; }
        }

        /// <summary>
        /// Get or set the activity name
        /// </summary>
        public string ActivityName
        {
            get { return this.activityName; }
            set { this.activityName = value; }
        }

        /// <summary>
        /// Get the fully qualified activity descriptor.
        /// </summary>
        public string Activity
        {
            // Shows the name with the id in brackets, e.g. name "Import" and id "42" give "Import
            // (42)"; with no name it returns the id alone, which may be null.
            get {
                if (string.IsNullOrEmpty(this.activityName)) {
                    return this.activityId;
                }
                else {
                    return string.Concat(this.activityName, " (", this.activityId, ")");
                }
            }
        }
    }

    #endregion
}
