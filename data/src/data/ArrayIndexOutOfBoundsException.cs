namespace data
{
	/// <summary> Thrown to indicate that an array has been accessed with an illegal index.  The
	/// 
	/// index is either negative or greater than or equal to the size of the array.
	/// 
	/// 
	/// </summary>
	public class ArrayIndexOutOfBoundsException:System.Exception 
	{
        /// <summary> Constructs a new ArrayIndexOutOfBoundsException with the specified detail message.
		/// 
		/// </summary>
		/// <param name="message">the detail message.
		/// </param>
		public ArrayIndexOutOfBoundsException(System.String message):base (message)
		{
		}
		/// <summary> Constructs a new ArrayIndexOutOfBoundsException with no detail message.
		/// 
		/// </summary>
		public ArrayIndexOutOfBoundsException()
		{
		}
	}
}
