/*
 * Sealed record of one license kind with an available count and a consumed count, using a nested
 * enum to name the kind.
 */
using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class License
    {
        #region Public enumerations

        /// <summary>
        /// CSR is the first member and so has the value 0; a License whose Type is never set reads
        /// as CSR, not Default.
        /// </summary>
        public enum LicenseType
        {
            CSR,
            PCWallboard,
            CustomReporting,
            ReportingService,
            Default
        }

        #endregion

        #region Private variables

        private LicenseType type;
        /// <summary>
        /// The setters accept any int, negatives included, and nothing here keeps Consumed at or
        /// below Available.
        /// </summary>
        private int available;
        private int consumed;

        #endregion

        #region Public properties

        public LicenseType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public int Available
        {
            get { return this.available; }
            set { this.available = value; }
        }

        public int Consumed
        {
            get { return this.consumed; }
            set { this.consumed = value; }
        }

        #endregion
    }
}
