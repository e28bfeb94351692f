namespace Galdevia.Sbcc.Sessions
{
	/// <summary>
	/// Summary description for AgentEvent.
	/// </summary>
	public delegate void AgentEvent(object sender, string IPAddress, string CSTAXml);
}
