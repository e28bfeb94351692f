// Stand-in for SQL Server Management Objects (SMO): the members 065's BackupDatabase calls. A backup is
// SQL Server's own operation (BACKUP DATABASE, run by the server into its backup folder) and no SQL Server
// can be had here, so SqlBackup refuses; the task reports the failure as it does for any backup error.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    /// <summary>The server connection a Server object works through.</summary>
    public class ServerConnection
    {
        public ServerConnection(SqlConnection sqlConnection)
        {
            SqlConnectionObject = sqlConnection;
        }

        public SqlConnection SqlConnectionObject { get; private set; }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; private set; }
    }

    public enum BackupActionType { Database, Files, Log }

    public enum BackupTruncateLogType { TruncateOnly, NoTruncate, Truncate }

    public enum DeviceType { LogicalDevice, Tape, File, Pipe, VirtualDevice }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; private set; }
        public DeviceType DeviceType { get; private set; }
    }

    public class Backup
    {
        private readonly List<BackupDeviceItem> m_devices = new List<BackupDeviceItem>();

        public BackupActionType Action { get; set; }
        public string Database { get; set; }
        public string BackupSetDescription { get; set; }
        public string BackupSetName { get; set; }
        public BackupTruncateLogType LogTruncation { get; set; }
        public bool Incremental { get; set; }
        public IList<BackupDeviceItem> Devices { get { return m_devices; } }

        public void SqlBackup(Server srv)
        {
            throw new NotSupportedException("Backup of database '" + Database + "' to " + m_devices.Count
                + " device(s) needs SQL Server, which is not available here");
        }
    }
}
