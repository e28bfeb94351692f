/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Galdevia.Sbcc.Devices
{
	public class BaseDevice
	{
		public BaseDevice()
		{
		}
	}
}
