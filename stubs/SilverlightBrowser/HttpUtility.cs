// Stand-in for Silverlight's System.Windows.Browser.HttpUtility (hands on to System.Web.HttpUtility).
namespace System.Windows.Browser
{
    public static class HttpUtility
    {
        public static string UrlEncode(string s)
        {
            return System.Web.HttpUtility.UrlEncode(s);
        }

        public static string HtmlDecode(string s)
        {
            return System.Web.HttpUtility.HtmlDecode(s);
        }
    }
}
