/*
 * Holds one calling line identity alongside its raw text: its classification, the country, area
 * and local codes with their names, map locations and an optional best-view box. Each Has* flag
 * records separately whether the matching part is present. Both constructors start every flag
 * false and both type fields at Other, leave the codes, names and locations at their defaults, and
 * parse nothing.
 */
using System;
using System.Xml.Serialization;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class CLI
    {
        #region Enums
        /// <summary>
        /// Other is the constructor's starting value for Type and stays until a caller sets
        /// another.
        /// </summary>
        public enum CLIType
        {
            International,
            TrunkNational,
            Local,
            Other
        }

        public enum TrunkNationalCLIType
        {
            Geographic,
            Nationwide,
            VOIP,
            Mobile,
            Other,
            /// <summary>
            /// Veritcal is given VOIP's value, so the two names stand for one value and compare
            /// equal.
            /// </summary>
            Veritcal = VOIP
        }
        #endregion

        #region Properties
        public CLIType Type { get; set; }
        public TrunkNationalCLIType TrunkNationalType { get; set; }
        public bool HasCountryCode { get; set; }
        public string CountryCode { get; set; }
        public string CountryCodeName { get; set; }
        public bool HasAreaCode { get; set; }
        public string AreaCode { get; set; }
        public string AreaCodeName { get; set; }
        public bool HasLocalCode { get; set; }
        public string LocalCode { get; set; }
        public string LocalCodeName { get; set; }
        public string Number { get; set; }
        public bool HasLocation { get; set; }
        public Location Location { get; set; }
        public Location CountryLocation { get; set; }
        public Location AreaLocation { get; set; }
        /// <summary>
        /// HasBestView starts false, and the constructor leaves the four bounds below it at 0.
        /// </summary>
        public bool HasBestView { get; set; }
        public double BestViewNorth { get; set; }
        public double BestViewSouth { get; set; }
        public double BestViewEast { get; set; }
        public double BestViewWest { get; set; }
        public string RawData { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Starts every flag false and both type fields at Other until decoding fills them in.
        /// </summary>
        public CLI(string rawData)
        {
            // RawData keeps the input string exactly as given.
            RawData = rawData;
            Type = CLIType.Other;
            TrunkNationalType = TrunkNationalCLIType.Other;
            HasCountryCode = false;
            HasAreaCode = false;
            HasLocalCode = false;
            HasLocation = false;
            HasBestView = false;
        }
        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances; RawData starts empty.
        /// </summary>
        public CLI() : this(string.Empty) {}
        #endregion
    }
}
