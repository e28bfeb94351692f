namespace Galdevia.SBCC.Diagnostics
{
	using System;

	/// <summary>
	/// Used to parse exception
	/// </summary>
	public class ExceptionParser
	{
		private readonly Exception m_ex;

		/// <summary>
		/// Creates an instance of the exception parser.
		/// </summary>
		/// <param name="ex"></param>
		public ExceptionParser(Exception ex)
		{
			m_ex = ex;
		}

		/// <summary>
		/// Forms a message string containing the details of this exception and all its inner exceptions.
		/// </summary>
		/// <returns></returns>
		public string GetFullMessage()
		{
			// Messages from the outer exception inward are joined by ".  ", e.g. "A" wrapping "B"
			// gives "A.  B".
			string message = string.Empty;
			Exception ex = m_ex;

			while (ex != null)
			{
				if (message.Length > 0)
					message += ".  ";
				message += ex.Message;
				ex = ex.InnerException;
			}

			return message;
		}

		/// <summary>
		/// Checks for token occurrence in the exception details and its inner exceptions.
		/// </summary>
		/// <param name="token">The token</param>
		/// <returns>True|False</returns>
		public bool DoesIncludeToken(string token)
		{
			// Throws on a null token; the search is case-insensitive because both sides are
			// lowered.
			token = token.ToLower();
			return DoesIncludeToken(m_ex, token);
		}

		#region private methods
		/// <summary>
		/// Checks for token occurrence in the exception details and its inner exceptions.
		/// </summary>
		/// <param name="ex"></param>
		/// <param name="token"></param>
		/// <returns></returns>
		private static bool DoesIncludeToken(Exception ex, string token)
		{
			bool found = false;

			// Recursion goes down the inner chain and stops at the first match; the message is
			// read without a null check on the exception, so a parser built with null throws here.
			if (ex.Message.ToLower().Contains(token))
				found = true;

			else if (ex.InnerException != null)
				found = DoesIncludeToken(ex.InnerException, token);

			return found;
		}
		#endregion
	}
}
