/*
 * Holds three voicemail call counts copied from an IVoicemailStatistics object: answered into c59,
 * lost into c60 and triggered into c93.
 */
using System.Security.Cryptography.X509Certificates;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public class CustomReportingVoicemail : ICustomReportingVoicemail
    {
        #region Represents VM Statistics contained in PA XML file
        public long c59 { get; set; }
        public long c60 { get; set; }
        public long c93 { get; set; }
        #endregion

        /// <summary>
        /// Replaces all three values on each call. A null argument throws NullReferenceException
        /// before any field changes.
        /// </summary>
        public void AssignVoicemailStatistics(IVoicemailStatistics voicemailStatistics)
        {
            this.c59 = voicemailStatistics.CallsTotalAnswered;
            this.c60 = voicemailStatistics.CallsTotalLost;
            this.c93 = voicemailStatistics.CallsTotalTriggered;
        }
    }
}
