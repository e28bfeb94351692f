/*
 * Carries the settings for one alarms cube render across the WCF boundary as a data contract. Each
 * public field marked DataMember is serialized, and one the sender leaves out arrives with its
 * default value: zero for the integers, null for the lists and strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;

namespace Galdevia.SBCC.WebClient.DashboardHelper
{
    [DataContract]
    public class AlarmsCubeParameters
    {
        #region Integers
        [DataMember]
        public Int32 WidthPixels;

        [DataMember]
        public Int32 HeightPixels;
        #endregion /Integers

        #region String Collections
        /// <summary>
        /// Being a List, this arrives as null rather than empty when omitted, so readers must check
        /// before iterating.
        /// </summary>
        [DataMember]
        public List<String> BaseLabelRows;

        [DataMember]
        public List<String> BaseLabelColumns;
        #endregion /String Collections

        #region Strings
        [DataMember]
        public String BaseFaceImagePath;

        [DataMember]
        public String LeftFaceImagePath;

        [DataMember]
        public String RightFaceImagePath;

        [DataMember]
        public String OutsideFaceImagePath;

        [DataMember]
        public String OutputImageFolderPath;
        #endregion /Strings
    }
}
