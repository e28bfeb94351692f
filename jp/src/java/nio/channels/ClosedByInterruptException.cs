/*
 * Message-less subtype of AsynchronousCloseException, and so also of ClosedChannelException.
 */
namespace java.nio.channels
{
	public class ClosedByInterruptException:AsynchronousCloseException
	{
		public ClosedByInterruptException()
		{
		}
	}
}
