using System;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// An error of the wallboard application; Suppress keeps it from being shown to the user.
    /// </summary>
    public class WallboardException : Exception
    {
        private bool m_suppress;

        public WallboardException()
            : base()
        {
        }

        public WallboardException(string message)
            : base(message)
        {
        }

        public WallboardException(string message, bool suppress)
            : base(message)
        {
            m_suppress = suppress;
        }

        public WallboardException(string message, Exception ex)
            : base(message, ex)
        {
        }

        public bool Suppress
        {
            get
            {
                return m_suppress;
            }
            set
            {
                m_suppress = value;
            }
        }
    }
}
