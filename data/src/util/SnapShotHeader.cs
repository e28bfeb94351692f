using System;

namespace util
{
	/// <summary>
	/// The header of a snapshot record in a status file (.ssh snapshot, .slo log): the SSI
	/// interface version and capabilities of the switch, and the application, machine and user
	/// that recorded it. ConfigFile writes and reads it.
	/// </summary>
	public class SnapShotHeader
	{
		private bool configIncluded;
		private int iServiceInterfaceVersion;
		private data.ByteBuffer capabilities = data.ByteBuffer.allocate(0);
		private string strAppName = "";
		private string strAppVer = "";
		private string strClientIP = "";
		private string strNameMachine = "";
		private string strNameUser = "";

		public SnapShotHeader()
		{
		}

		/// <summary>A header for a recording made now by this viewer on this machine.</summary>
		public SnapShotHeader(main.SSAViewer viewer)
		{
			strAppName = "SSAViewer";
			strAppVer = viewer != null ? viewer.getVersionString() : "";
			strNameMachine = Environment.MachineName;
			strNameUser = Environment.UserName;
			try
			{
				System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(Environment.MachineName);
				System.Net.IPAddress v4 = Array.Find(addresses, a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
				strClientIP = v4 != null ? v4.ToString() : "";
			}
			catch (Exception e)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
			}
		}

		public virtual bool isConfigIncluded() { return configIncluded; }

		public virtual void setConfigIncluded(bool value) { configIncluded = value; }

		public virtual int getIServiceInterfaceVersion() { return iServiceInterfaceVersion; }

		public virtual void setIServiceInterfaceVersion(int value) { iServiceInterfaceVersion = value; }

		public virtual data.ByteBuffer getCapabilities() { return capabilities; }

		public virtual void setCapabilities(data.ByteBuffer value) { capabilities = value; }

		public virtual string getStrAppName() { return strAppName; }

		public virtual void setStrAppName(string value) { strAppName = value; }

		public virtual string getStrAppVer() { return strAppVer; }

		public virtual void setStrAppVer(string value) { strAppVer = value; }

		public virtual string getStrClientIP() { return strClientIP; }

		public virtual void setStrClientIP(string value) { strClientIP = value; }

		public virtual string getStrNameMachine() { return strNameMachine; }

		public virtual void setStrNameMachine(string value) { strNameMachine = value; }

		public virtual string getStrNameUser() { return strNameUser; }

		public virtual void setStrNameUser(string value) { strNameUser = value; }
	}

	/// <summary>Enters the monitor of an object (the Java synchronized block the converter left as a call).</summary>
	public static class MonitorHelper
	{
		public static void Enter(object obj)
		{
			System.Threading.Monitor.Enter(obj);
		}
	}
}
