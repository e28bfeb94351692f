/*
 * Carries one named parameter for a statistic, tied to a statistic, a view and a view component by
 * integer ids, as a plain record with read-write properties and no checks that both the runtime
 * serializer and XmlSerializer can handle.
 */
using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class StatParameter
    {
        #region Private Variables
        /// <summary>
        /// The three ids default to 0 until set, so an unset id looks the same as a real id of 0.
        /// </summary>
        private int statId;
        private int viewId;
        private int viewComponentId;
        /// <summary>
        /// Name and value are plain strings that are neither parsed nor checked, and both stay null
        /// until assigned.
        /// </summary>
        private string parameterName;
        private string parameterValue;
        #endregion
        #region Properties
        public int StatId
        {
            get { return statId; }
            set { statId = value; }
        }

        public int ViewId
        {
            get { return viewId; }
            set { viewId = value; }
        }

        public int ViewComponentId
        {
            get { return viewComponentId; }
            set { viewComponentId = value; }
        }

        public string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value; }
        }

        public string ParameterValue
        {
            get { return parameterValue; }
            set { parameterValue = value; }
        }
        #endregion
    }
}
