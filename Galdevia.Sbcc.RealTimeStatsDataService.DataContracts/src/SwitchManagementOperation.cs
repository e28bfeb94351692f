/*
 * Add, modify or delete operations for a switch record, numbered 1 to 3.
 */
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum SwitchManagementOperation
    {

        [EnumMember]
        AddSwitch = 1,
        [EnumMember]
        ModifySwitch = 2,
        /// <summary>
        /// The alias below shares ModifySwitch's value 2 and carries no EnumMember.
        /// </summary>
        [EnumMember]
        DeleteSwitch = 3,
        // the name the web client (038) uses
        SWITCH_MANAGEMENT_OPERATION_UPDATE = ModifySwitch

    }
}
