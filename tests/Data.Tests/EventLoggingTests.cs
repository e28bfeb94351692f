/*
 * Checks that TraceLogger.ExceptionText appends an exception and its inner exception, each with
 * its type name and message, outer before inner. The exception is thrown and caught so it carries
 * a stack trace, as a logged exception would.
 */
using System;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using Xunit;

namespace Data.Tests
{
    public class EventLoggingTests
    {
        [Fact]
        public void ExceptionText_ReportsEachInnerException()
        {
            Exception e;
            try
            {
                throw new InvalidOperationException("outer", new ArgumentException("inner cause"));
            }
            catch (Exception caught)
            {
                e = caught;
            }
            StringBuilder sb = new StringBuilder();
            TraceLogger.ExceptionText(sb, e);
            string text = sb.ToString();
            Assert.Contains("System.InvalidOperationException: outer", text);
            Assert.Contains("System.ArgumentException: inner cause", text);
            Assert.True(text.IndexOf("outer") < text.IndexOf("inner cause"));
        }
    }
}
