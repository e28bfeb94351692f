/*
 * Declares what a custom report call statistics object must expose: two long values and a set of
 * string values, each with a getter and a setter. Unlike the agent and queue interfaces, it
 * declares no Assign methods, so implementers fill these properties directly rather than from a
 * statistics object.
 */
using System;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Defines the properties and methods of custom report call statistics
    /// </summary>
    public interface ICustomReportingCall
    {
        #region "Properties"

        #region "Non-string properties"

        /// <summary>
        /// Only these two call members are numeric; every other call member below is a string.
        /// </summary>
        long d30 { get; set; }
        long d31 { get; set; }

        #endregion

        #region "String properties"

        string d2 { get; set; }
        string d4 { get; set; }
        string d52 { get; set; }
        string d20 { get; set; }
        string d21 { get; set; }
        string d22 { get; set; }
        string d23 { get; set; }
        string d24 { get; set; }
        string d25 { get; set; }
        string c70 { get; set; }
        string c71 { get; set; }
        string c72 { get; set; }
        string c73 { get; set; }
        string c75 { get; set; }
        string c76 { get; set; }
        string c78 { get; set; }
        string c79 { get; set; }
        string c92 { get; set; }
        string d54 { get; set; }
        string d55 { get; set; }
        string d56 { get; set; }
        string d57 { get; set; }
        string d62 { get; set; }
        string d60 { get; set; }
        string d61 { get; set; }

        #endregion

        #endregion
    }
}
