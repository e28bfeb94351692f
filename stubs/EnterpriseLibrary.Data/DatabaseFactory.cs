// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory: the named
// connection string comes from the application's (or site's) <connectionStrings>, in Npgsql form.
using System;
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = string.IsNullOrEmpty(name) ? null : ConfigurationManager.ConnectionStrings[name];
            if (settings == null || string.IsNullOrEmpty(settings.ConnectionString))
                throw new ConfigurationErrorsException("The connection string \"" + name + "\" is not configured");
            return new Sql.SqlDatabase(settings.ConnectionString);
        }
    }
}
