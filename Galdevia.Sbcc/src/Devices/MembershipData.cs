/*
 * One agent's membership of one hunt group: source switch, availability, agent flag, both ids and
 * a rediscovery marker.
 */
using Galdevia.Sbcc.Configuration;


namespace Galdevia.Sbcc.Devices
{
	public class MembershipData
	{
		public int SwitchIdentifier;
		public Availability Available;
		public bool IsAgent;
		public int AgentId;
		public int HuntGroupId;
		public bool DiscoveredThisTime;
	}

}
