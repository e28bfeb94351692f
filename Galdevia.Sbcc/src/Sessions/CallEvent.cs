using Galdevia.Sbcc.Connectors;

namespace Galdevia.Sbcc.Sessions
{
	/// <summary>
	/// Summary description for CallEvent.
	/// </summary>
	public delegate void CallEvent(object sender, string IPAddress, CommonConnectorEnumeration dataType, object data);
}
