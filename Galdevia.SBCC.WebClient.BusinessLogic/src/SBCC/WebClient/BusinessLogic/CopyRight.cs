using System.Reflection;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class CopyRight
    {
        #region Private Static Variables
        private static readonly string m_copyright;
        #endregion

        #region Static Constructors
        static CopyRight()
        {
            object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            // When the assembly has no such attribute, the text is an empty string, never null.
            if(attribs.Length == 0)
            {
                m_copyright = "";
            }
            else
            {
                m_copyright = ((AssemblyCopyrightAttribute)attribs[0]).Copyright;
            }
        }
        #endregion Static Constructors

        #region Public Static Methods
        public static string ProductCopyright
        {
            get 
            { 
                return m_copyright; 
            }
        }
        #endregion
    }
}
