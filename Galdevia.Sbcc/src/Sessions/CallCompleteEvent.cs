namespace Galdevia.Sbcc.Sessions
{
	/// <summary>
	/// Summary description for CallCompleteEvent.
	/// </summary>
	public delegate void CallCompleteEvent(object sender, string CSTAXml);
}
