using System;

namespace Galdevia.Sbcc.Support
{    
    /// <summary>
    /// helper class to provide extraction of text from content strings.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Extracts the text that follows the identifier and match character up to the delimiter
        /// </summary>
        /// <param name="Content">The content to search</param>
        /// <param name="identifier">The identifier preceding the text</param>
        /// <param name="matchcharacter">The character following the identifier</param>
        /// <param name="delimiter">The character ending the text</param>
        /// <returns>The extracted text, or an empty string</returns>
        public static string ExtractContentString(string Content, string identifier, 
                                                       char matchcharacter, char delimiter)
        {
            string returnString = string.Empty;

            if (!string.IsNullOrEmpty(Content))
            {
                // The search is for identifier and match character together. For example, with
                // "a=1;b=2", "b", '=' and ';', the result is "2".
                string identifierChar = identifier + matchcharacter;
                // IndexOf(string) uses the current culture. A null identifier still works, because
                // string concatenation treats null as empty.
                int startIndex = Content.IndexOf(identifierChar);

                if (startIndex != -1)
                {
                    //Get the whole identifier with characters
                    
                    int endIndex = Content.IndexOf(delimiter, startIndex + identifierChar.Length);
                    // If no delimiter follows, the rest of the string is returned.
                    if (endIndex != -1)
                    {
                        returnString = Content.Substring(startIndex + identifierChar.Length,
                            endIndex - (startIndex + identifierChar.Length));
                    }
                    else
                    {
                        // An identifier at the very end of the string gives an empty string, not
                        // an exception.
                        if (startIndex + identifierChar.Length < Content.Length)
                        {
                            returnString = Content.Substring(startIndex + identifierChar.Length,
                                Content.Length - (startIndex + identifierChar.Length));
                        }
                    }

                }
            }
            return returnString;
        }
    }
}
