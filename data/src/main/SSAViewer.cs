/*
 * Supplies overridable viewer defaults: most settings return false, zero, null or empty, and
 * window or session actions do nothing. The one working routine builds a log or snapshot file name
 * from a switch's name or address, then a timestamp, supplement and extension. Version numbers
 * come both as fixed text and as a numeric array.
 */
using System;
using System.Text;
using data;
using java.util;
using java.io;
using data.objects;
using java.text;
using Galdevia.Sbcc.EventLogging;
using main;

namespace main
{
	public class SSAViewer
	{
		public const string LOGGING_FILE_EXTENSION = "slo";
		public const string SNAPSHOT_FILE_EXTENSION = "ssh";
		private static string[] version = { "8", "0", "619" };

		public virtual string getDefaultFileName(string value)
		{
			return ("test." + value);
		}

		public virtual string getDefaultFileName(bool withPath, string fileSupplement, string fileExtension, Switch sw)
		{
			// With no switch there is nothing to name the file after, so the caller gets an empty
			// string.
			if (sw == null)
			{
				return ("");
			}
			Date now = new Date();
			StringBuilder sbuf = new StringBuilder();
			DateFormat dateTime = new SimpleDateFormat("yyyyMMdd_HHmmss");
			// Starting as if a separator was just written drops leading invalid characters instead
			// of turning them into '_'.
			bool sep = true;
			StringBuilder sbFndr = new StringBuilder();
			//Start with name
			if (sw != null)
			{
				// The name wins over the address; if both are null, the result starts directly
				// with the timestamp.
				if (sw.getSwitchName() != null)
				{
					sbFndr.Append(sw.getSwitchName()).Append('_');
				}
				else if (sw.getSwitchAddress() != null)
				{
					sbFndr.Append(sw.getSwitchAddress()).Append('_');
				}
			}
			//Find valid characters
			string strFndr = sbFndr.ToString();
			for (int i = 0; i < strFndr.Length; i++)
			{
				// Letters, digits and '.' are kept, and each run of other characters becomes one
				// '_'. For example, the name 'Core SW-1' gives 'Core_SW_1_', followed by the
				// yyyyMMdd_HHmmss timestamp, the supplement and the extension.
				if ((strFndr[i] >= 'A' && strFndr[i] <= 'Z') || (strFndr[i] >= 'a' && strFndr[i] <= 'z') || (strFndr[i] >= '0' && strFndr[i] <= '9') || strFndr[i] == '.')
				{
					sbuf.Append(strFndr[i]);
					sep = false;
				}
				else if (!sep)
				{
					sbuf.Append('_');
					sep = true;
				}
			}
			//Append Date
			sbuf.Append(dateTime.format(now));
			sbuf.Append(fileSupplement + "." + fileExtension);
			return sbuf.ToString();
		}

		public virtual bool getEnableStartNewLogFile()
		{
			return (false);
		}

		public virtual string getLastUsedFileType()
		{
			return "";
		}

		public virtual bool getModeStartNewLogFile()
		{
			return (false);
		}

		public virtual long getNumberBytesPerLogFile()
		{
			return (0);
		}

		public virtual long getNumberKBytesPerLogFile()
		{
			return (0);
		}

		public virtual long getNumberMBdiskSpaceForLogFile()
		{
			return (0);
		}

		public virtual Session getSession()
		{
			return null;
		}

		public static bool getSnapshotWithConfig()
		{
			return false;
		}

		public static long[] getVersion()
		{
			// The array is preset to the same numbers, so if parsing fails, the exception is
			// logged and these defaults are returned.
			long[] version = { 8, 0, 619 };
			try
			{
				string majorText = "8";
				string minorText = "0";
				string buildText = "619";
				version[0] = int.Parse(majorText);
				version[1] = int.Parse(minorText);
				version[2] = int.Parse(buildText);
			}
			catch (Exception exc)
			{
				TraceLogger.LogException(exc);
			}
			return version;
		}

		public virtual string getVersionString()
		{
			return "8.0.619";
		}

		public virtual void iconifyViewer()
		{
			return;
		}

		public virtual bool isApplication()
		{
			return false;
		}

		public virtual void logOff()
		{
			return;
		}

		public new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public virtual void normalViewer()
		{
			return;
		}

		public virtual void reconnected()
		{
			return;
		}

		public virtual bool rewind(object rm)
		{
			return false;
		}
	}

}
