/*
 * Flattens an exception and its chain of inner exceptions. GetFullMessage joins their messages,
 * outermost first, with ".  ", and DoesIncludeToken searches them for a text without regard to
 * case.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
	public class ExceptionParser
	{
        private readonly Exception m_ex;

		public ExceptionParser(Exception ex)
		{
			m_ex = ex;
		}

		public string GetFullMessage()
		{
			string fullMessage = string.Empty;

			for (Exception ex = m_ex; ex != null; ex = ex.InnerException)
			{
				if (fullMessage.Length > 0) {fullMessage += ".  ";}

				fullMessage += ex.Message;
			}

			return fullMessage;
		}

		public bool DoesIncludeToken(string token)
		{
			// The token is lowered once here, and each message is lowered in the recursive search,
			// so "Timeout" matches "timeout".
			token = token.ToLower();

			return DoesIncludeToken(m_ex, token);
		}

		private static bool DoesIncludeToken(Exception ex, string token)
		{
			bool includes = false;

			if (ex.Message.ToLower().Contains(token))
			{
				includes = true;
			}
			else if (ex.InnerException != null)
			{
				includes = DoesIncludeToken(ex.InnerException, token);
			}

			return includes;
		}
	}
}
