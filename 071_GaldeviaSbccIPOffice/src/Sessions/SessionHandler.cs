namespace Galdevia.Sbcc.IPOffice.Sessions
{
    public class SessionHandler
    {
    }
}
