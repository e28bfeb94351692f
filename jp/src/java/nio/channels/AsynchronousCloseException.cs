/*
 * Message-less ClosedChannelException subtype that adds no members of its own.
 */
namespace java.nio.channels
{
	public class AsynchronousCloseException:ClosedChannelException
	{
		public AsynchronousCloseException()
		{
		}
	}
}
