/*
 * Declares four readable and writable string members for custom report state statistics, with no
 * numeric members or methods.
 */
using System;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportingService
{
    public interface ICustomReportingState
    {
        #region "Properties"

        #region "String properties"

        string d1 { get; set; }
        string d5 { get; set; }
        string d6 { get; set; }
        string d58 { get; set; }

        #endregion

        #endregion
    }
}
