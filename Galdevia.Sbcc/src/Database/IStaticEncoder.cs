/*
 * Declares builders that turn switch, device, hunt group, trunk, voicemail and user state details
 * into message objects. Each returns object, matching the object payloads that IBaseDataPump's add
 * methods accept, and IBaseDataPump exposes a builder through its Encoder property.
 */
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;
using System;
using System.Collections;

namespace Galdevia.Sbcc.Database
{
    public interface IStaticEncoder
    {
        /**
        * Add or update a switch.
        */
        object GenerateAddSwitchMessage(string switchIPAddress, string switchName, string Mac, string DataAnalyserIP, string SSIName, string SSIPassword, string Domain, DateTime createTime, DateTime mergeTime, string firmwareVersion, bool allowWhoIs2, int switchIndentifier, bool isSCNPeer);

        /**
         * Add or update a switch.
         */
        object GenerateAddSwitchMessage(string switchIPAddress, bool isSCNPeer);

        /**
        * Methods which add or update software devices.
        */
        object GenerateAddAgentMessage(int switchIdentifier, string shortName, string fullName, string extension, bool loggedIn, string password, DateTime createTime);
        /// <summary>
        /// Takes the same parameter list as GenerateAddAgentMessage.
        /// </summary>
        object GenerateAddUserMessage(int switchIdentifier, string shortName, string fullName, string extension, bool loggedIn, string password, DateTime createTime);
        object GenerateAddHuntGroupMessage(int switchIdentifier, string groupName, string groupExtension, AgentHuntGroupState agentHuntGroup, DateTime createDate);
        object GenerateAddHuntGroupNightServiceMessage(int hgId, DateTime startDate);
        object GenerateAddHuntGroupOutOfServiceMessage(int hgId, DateTime startDate);
        /// <summary>
        /// Of the three hunt group service messages, only this one carries an availability value.
        /// </summary>
        object GenerateAddHuntGroupInServiceMessage(int hgId, HuntgroupAgentAvailabilty anAvailabilty, DateTime startDate);
        /// <summary>
        /// The member list is an untyped ArrayList, and the hunt group is identified by a string
        /// rather than an int.
        /// </summary>
        object GenerateAddAgentToGroupMessage(ArrayList agentList, string huntGroupIdentifier, DateTime createDate);
        object GenerateRemoveAgentFromGroupMessage(ArrayList agentList, string huntGroupIdentifier, DateTime createDate);
        /// <summary>
        /// Carries both the current and the original hunt group id, a call Guid with its full
        /// ICallInformation, a transaction value, and force and firstTime flags.
        /// </summary>
        object GenerateCSTAStateMessage(int switchId, int agentId, UserState userState, int huntgroupId, int originalHuntgroupId, string reasonCode, string reasonDescription, Guid callId, ICallInformation callInformation, string numberDialled, DateTime eventTime, long transactionValue, bool force, bool firstTime);
        object GenerateAddTrunkGroupMessage(int switchIdentifier, string trunkGroupName, DateTime createDate);
        object GenerateAddTrunkGroupMembershipMessage(int switchIdentifier, string trunkGroupName, string channelName, DateTime createDate);
        object GenerateAddHuntGroupMemberMessage(int huntGroupSwitchIdentifier, string groupName, string groupExtension, int userSwitchIdentifier, string memberName, string memberExtension, AgentHuntGroupState agentHuntGroup, DateTime createDate);
        object GenerateAddVoicemailGroupMessage(int switchIdentifier, string voicemailGroupName, DateTime createDate);
        object GenerateAddVoicemailChannelMessage(int switchIdentifier, string voicemailChannelName, DateTime createDate);
        object GenerateAddVoicemailSelectionMessage(Guid callId, Guid callEndId, string voicemailGroupName, string voicemailTopic, string voicemailAnnotation, bool voicemailAnswered, DateTime createDate);
        object GenerateRemoveSwitchMessage(string ipAddress, int switchIdentifier, DateTime destroyDate);
        /// <summary>
        /// The MAC address arrives as two long values, upper and lower, whereas the full add switch
        /// message takes it as one string.
        /// </summary>
        object GenerateUpdateSwitchMessage(int switchID, string switchName, string ipAddress, string firmWareVersion, long macAddressUpper, long macAddressLower, string domain, DateTime lastConfigMerge, SwitchStatus status);

    }
}
