/*
 * Logging formatter holding one reusable Date and a time-of-day DateFormat.
 */
using java.text;

namespace util
{
/// <summary>Our own defined java.util.logging.Formatter for logging mods</summary>
public partial class SingleLineFormatter: java.util.logging.Formatter
{
    private java.util.Date dat;
    private DateFormat df;
    public SingleLineFormatter()
    {
        dat = new java.util.Date();
        // Prints like 14:05:09.042, 24-hour with milliseconds and no date.
        df = new java.text.SimpleDateFormat("HH:mm:ss.SSS");
    }
}
}
