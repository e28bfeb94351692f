using Galdevia.Sbcc.Connectors;

namespace Galdevia.Sbcc.Sessions
{
	/// <summary>
	/// Summary description for ExtensionEvent.
	/// </summary>
	public delegate void ExtensionEvent(object sender, string IPAddress, CommonConnectorEnumeration dataType, object data);
}
