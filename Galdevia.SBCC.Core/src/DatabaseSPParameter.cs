using System;
using System.Data;

namespace Galdevia.SBCC.Core
{
	///<summary>
	/// Stored procedure parameter
	///</summary>
	public struct DatabaseSPParameter
	{
		///<summary>
		/// Parameter name
		///</summary>
		private string name;

		///<summary>
		/// DB parameter type
		///</summary>
		private DbType type;

		///<summary>
		/// Parameter directionType
		///</summary>
		private ParameterDirection direction;

		///<summary>
		/// Parameter value
		///</summary>
		private Object value;

		///<summary>
		/// Size of the parameter
		///</summary>
		private int size;


		///<summary>
		/// Initializes a new instance of the <see cref="DatabaseSPParameter"/> struct with a size of zero.
		///</summary>
		///<param name="name">The parameter name.</param>
		///<param name="type">The parameter type.</param>
		///<param name="direction">The parameter direction.</param>
		///<param name="value">The parameter value.</param>
		public DatabaseSPParameter(string name, DbType type, ParameterDirection direction, Object value)
		{
			this.name = name;
			this.type = type;
			this.direction = direction;
			this.value = value;
			// Size zero is the default when no size is given.
			this.size = 0;
		}

		///<summary>
		/// Initializes a new instance of the <see cref="DatabaseSPParameter"/> struct.
		///</summary>
		///<param name="name">The parameter name.</param>
		///<param name="type">The parameter type.</param>
		///<param name="direction">The parameter direction.</param>
		///<param name="size">The parameter size.</param>
		///<param name="value">The parameter value.</param>
		public DatabaseSPParameter(string name, DbType type, ParameterDirection direction, int size, Object value)
		{
			this.name = name;
			this.type = type;
			this.direction = direction;
			this.size = size;
			this.value = value;
		}

		///<summary>
		/// Gets or sets the name.
		///</summary>
		///<value>
		/// The name.
		///</value>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		///<summary>
		/// Gets or sets the type.
		///</summary>
		///<value>
		/// The type.
		///</value>
		public DbType Type
		{
			get { return type; }
			set { type = value; }
		}

		///<summary>
		/// Gets or sets the direction.
		///</summary>
		///<value>
		/// The directionType.
		///</value>
		public ParameterDirection Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		///<summary>
		/// Gets or sets the value.
		///</summary>
		///<value>
		/// The value.
		///</value>
		public Object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		///<summary>
		/// Gets or sets the size.
		///</summary>
		///<value>
		/// The size.
		///</value>
		public int Size
		{
			get { return size; }
			set { size = value; }
		}

		///<summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		///</summary>
		///<param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
		///<returns>
		///	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		///</returns>
		public override bool Equals(object obj)
		{
			// A non-DatabaseSPParameter argument throws InvalidCastException, and null throws
			// NullReferenceException, instead of returning false.
			return IsEqual(this, (DatabaseSPParameter)obj);
		}

		///<summary>
		/// Returns a hash code for this instance.
		///</summary>
		///<returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		///</returns>
		public override int GetHashCode()
		{
			// Only the name is hashed, which stays consistent with equality since equal parameters
			// share a name; a null name throws here.
			return this.Name.GetHashCode();
		}

		///<summary>
		/// Implements the operator ==.
		///</summary>
		///<param name="param1">The param1.</param>
		///<param name="param2">The param2.</param>
		///<returns>
		/// The result of the operator.
		///</returns>
		public static bool operator ==(DatabaseSPParameter param1, DatabaseSPParameter param2)
		{
			return IsEqual(param1, param2);
		}

		///<summary>
		/// Implements the operator !=.
		///</summary>
		///<param name="param1">The param1.</param>
		///<param name="param2">The param2.</param>
		///<returns>
		/// The result of the operator.
		///</returns>
		public static bool operator !=(DatabaseSPParameter param1, DatabaseSPParameter param2)
		{
			return !IsEqual(param1, param2);
		}

		///<summary>
		/// Determines whether the specified param1 is equal.
		///</summary>
		///<param name="param1">The param1.</param>
		///<param name="param2">The param2.</param>
		///<returns>
		///	<c>true</c> if the specified param1 is equal; otherwise, <c>false</c>.
		///</returns>
		private static bool IsEqual(DatabaseSPParameter param1, DatabaseSPParameter param2)
		{
			// Equal only when all five members match; Value uses Object.Equals, so two nulls count
			// as equal.
			return param1.Name == param2.Name
				   && param1.Type == param2.Type
				   && param1.Direction == param2.Direction
				   && Object.Equals(param1.Value, param2.Value)
				   && param1.Size == param2.Size;
		}

	}
}
