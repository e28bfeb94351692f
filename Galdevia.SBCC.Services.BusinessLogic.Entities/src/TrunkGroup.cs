/*
 * Records one trunk group by its id and name and links it to a switch through SwitchId. SwitchId
 * is a plain integer rather than a Switch reference, so finding the switch means matching it
 * against Switch.SwitchId.
 */
using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class TrunkGroup
    {
        #region Properties
        private int trunkGroupId;
        public int TrunkGroupId
        {
            get { return trunkGroupId; }
            set { trunkGroupId = value; }
        }
        private int switchId;
        public int SwitchId
        {
            get { return switchId; }
            set { switchId = value; }
        }
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
    }
}
