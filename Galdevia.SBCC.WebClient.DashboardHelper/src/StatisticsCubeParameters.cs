/*
 * Carries the settings for one statistics cube render as a data contract: output size and folder,
 * a list of points, per-axis formatting flags and axis labels. Sizes and folder are public fields,
 * while everything after them is an auto-property whose DataMember makes serialization go through
 * its getter and setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;

namespace Galdevia.SBCC.WebClient.DashboardHelper
{
    [DataContract]
    public class StatisticsCubeParameters
    {
        #region Integers
        [DataMember]
        public Int32 WidthPixels;

        [DataMember]
        public Int32 HeightPixels;
        #endregion /Integers

        #region Strings
        [DataMember]
        public String OutputImageFolderPath;
        #endregion /Strings

        #region Collections
        /// <summary>
        /// This is null, not empty, when the sender omits it, and each Point3D supplies X, Y and Z.
        /// </summary>
        [DataMember]
        public List<Point3D> Points { get; set; }
        #endregion /Collections

        #region Booleans
        [DataMember]
        public Boolean SurfacePlot { get; set; }

        /// <summary>
        /// Each axis has three independent flags: floating point, percentage and timespan. Nothing
        /// here stops more than one being true for the same axis, so whatever reads them settles
        /// the combination.
        /// </summary>
        [DataMember]
        public Boolean AxisXFloatingPoint { get; set; }

        [DataMember]
        public Boolean AxisYFloatingPoint { get; set; }

        [DataMember]
        public Boolean AxisZFloatingPoint { get; set; }

        [DataMember]
        public Boolean AxisXPercentage { get; set; }

        [DataMember]
        public Boolean AxisYPercentage { get; set; }

        [DataMember]
        public Boolean AxisZPercentage { get; set; }

        [DataMember]
        public Boolean AxisXTimespan { get; set; }

        [DataMember]
        public Boolean AxisYTimespan { get; set; }

        [DataMember]
        public Boolean AxisZTimespan { get; set; }
        #endregion /Booleans

        #region Strings
        [DataMember]
        public String AxisXLabel { get; set; }

        [DataMember]
        public String AxisYLabel { get; set; }

        [DataMember]
        public String AxisZLabel { get; set; }

        /// <summary>
        /// Serialized as given and left null when omitted.
        /// </summary>
        [DataMember]
        public String FloatingValueFormatter { get; set; }
        #endregion /Strings
    }
}
