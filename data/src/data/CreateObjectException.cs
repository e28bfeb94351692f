/*
 * Exception type that can be built with or without a message; the message goes to
 * System.Exception.
 */
namespace data
{
	public class CreateObjectException : System.Exception
	{
		private const long serialVersionUID = -4830582922401666035L;
		
		public CreateObjectException()
		{
		}

		public CreateObjectException(System.String arg0):base(arg0)
		{
		}
	}
}
