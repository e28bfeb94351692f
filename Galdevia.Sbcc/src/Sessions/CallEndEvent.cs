namespace Galdevia.Sbcc.Sessions
{
	/// <summary>
	/// Summary description for CallEndEvent.
	/// </summary>
	public delegate void CallEndEvent(object sender, string CSTAXml);
}
