/*
 * A serializable coordinate of three doubles, used as each element of the statistics cube's Points
 * list.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;

namespace Galdevia.SBCC.WebClient.DashboardHelper
{
    [DataContract]
    public class Point3D
    {
        [DataMember]
        public Double X;

        [DataMember]
        public Double Y;

        [DataMember]
        public Double Z;
    }
}
