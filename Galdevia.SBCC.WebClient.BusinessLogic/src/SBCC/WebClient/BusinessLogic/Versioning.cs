using System.Reflection;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// The product version the web client's pages show (log-on, master pages), read once from this
    /// assembly as CopyRight reads the copyright.
    /// </summary>
    public static class Versioning
    {
        private static readonly string m_version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public static string ProductVersion
        {
            get
            {
                return m_version;
            }
        }
    }
}
