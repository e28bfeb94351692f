/*
 * Converts a CallDirection into either its numeric database code as a string or a lowercase word.
 * Both methods return String.Empty for any value outside the three named directions.
 */
namespace Galdevia.Sbcc.Calls
{
    /// <summary>
    /// Simple helper for switching the CallInformationDirection object between text
    /// and databaseId representations.
    /// </summary>
    static public class CallDirectionHelper
    {        
        public static string CallDirectionToDatabaseId(CallDirection value)
        {
            // Outgoing is "1", incoming "2" and internal "3", so the codes do not follow the order
            // of the cases below.
            switch (value)
            {
                case CallDirection.IncomingCall:
                    return "2";                    
                case CallDirection.InternalCall:
                    return "3";
                case CallDirection.OutgoingCall:
                    return "1";
                default:
                    break;
            }

            // Reached for any value that is not one of the three directions, such as an integer
            // cast to the enum, so callers get an empty string rather than an exception.
            return string.Empty;
        }

        public static string CallDirectionToText(CallDirection value)
        {
            switch (value)
            {
                case CallDirection.IncomingCall:
                    return "incoming";                    
                case CallDirection.InternalCall:
                    return "internal";
                case CallDirection.OutgoingCall:
                    return "outgoing";
                default:
                    break;
            }
            return string.Empty;
        }

    }
}
