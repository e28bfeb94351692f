using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Contains the data access functions for the database connection resource.
	/// </summary>
	public class ReportDataConnectionDataAccessObject
	{
		/// <summary>
		/// Points at a different configured database from ParameterDataAccessObject, and this name
		/// must also exist in configuration.
		/// </summary>
		private const string	MANAGER_CONNECTION_STRING_NAME = "Historical ConnectionString";
		private readonly Database m_database;

	    /// <summary>
	    /// The constructor
	    /// </summary>
	    public ReportDataConnectionDataAccessObject()
		{
			m_database = DatabaseFactory.CreateDatabase(MANAGER_CONNECTION_STRING_NAME);
		}

	    /// <summary>
	    /// Clears the cached tables on the reporting database
	    /// </summary>
	    public void ClearDatabaseCache()
	    {
            // Takes no parameters and returns nothing, and any database error propagates to the
            // caller.
            System.Data.Common.DbCommand dbCommand = m_database.GetStoredProcCommand("spClearCache");
            m_database.ExecuteNonQuery(dbCommand);
	    }
	}
}
