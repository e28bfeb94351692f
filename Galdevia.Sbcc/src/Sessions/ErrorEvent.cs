namespace Galdevia.Sbcc.Sessions
{
	/// <summary>
	/// Summary description for ErrorEvent.
	/// </summary>
	public delegate void ErrorEvent(object sender, string Message);
}
