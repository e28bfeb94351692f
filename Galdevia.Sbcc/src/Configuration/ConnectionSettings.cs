/*
 * Holds how to reach one telephone switch: its IP address, port, user, password, type and optional
 * id and name, or instead a file path when the source is file based. Instances start with
 * IPAddress.None, so a default object reports IsEmpty until an address is set. Properties marked
 * XmlIgnore are left out of XML serialization, leaving the address to travel as the Switch string.
 */
using System;
using System.Xml.Serialization;
using System.Net;
using System.Net.Sockets;

using Galdevia.Sbcc;

namespace Galdevia.Sbcc.Configuration
{
	#region ConnectionSettings Definition
	[Serializable]
	public class ConnectionSettings
	{
		IPAddress _currentswitch = IPAddress.None;
		int _currentport = DefaultSwitch.DefaultPort;
		string _currentuser = "Administrator";
		string _currentpassword = "YOUR_PASSWORD";
		string _switchType = "IPOffice";
		int _id = -1; // this is the switch ID if given
		string _switchName = null; // if the switch has a unique name

		// support for file based too
		private string _fileName;
		private bool _fileBased;

		public ConnectionSettings()
			: base()
		{
		}
		public ConnectionSettings(IPAddress address, int port, string name, string password)
		{
			_currentswitch = address;
			_currentport = port;
			_currentuser = name;
			_currentpassword = password;
			_fileBased = false;
		}
		public ConnectionSettings(string filename)
		{
			_currentswitch = IPAddress.Parse("0.0.0.0");
			_fileName = filename;
			_currentuser = filename;
			_fileBased = true;
		}
		/// <summary>
		/// Chains to the address constructor first, then records the switch id, so the id is the
		/// only extra field set.
		/// </summary>
		public ConnectionSettings(int SwitchID, IPAddress address, int port, string name, string password) : this(address, port, name, password){
			_id = SwitchID;
		}


		/// <summary>
		/// An empty switch has no address and no username
		/// </summary>
		/// <returns></returns>
		public bool IsEmpty()
		{
			// Checked in order: address Any or None, then port -1, then a null or empty user; any
			// one of these makes the settings empty.
			if (_currentswitch.Equals(IPAddress.Any) || _currentswitch.Equals(IPAddress.None))
			{
				return true;
			}
			else
			{
				if (_currentport == -1)
				{
					return true;
				}
				else
				{
					if (string.IsNullOrEmpty(_currentuser))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
		}


		#region ISwitchConnectionInformation Members
		/// <summary>
		/// Copies only the address, port, user and password; switch type, id, name and file fields
		/// keep a new instance's defaults.
		/// </summary>
		public ConnectionSettings Clone()
		{
			ConnectionSettings retVal = new ConnectionSettings();
			retVal._currentswitch = _currentswitch;
			retVal._currentport = _currentport;
			retVal._currentuser = _currentuser;
			retVal._currentpassword = _currentpassword;
			return retVal;
		}


		/// <summary>
		/// One shared default instance handed out by None; by IsEmpty it is empty.
		/// </summary>
		private static ConnectionSettings _none = new ConnectionSettings();
		/// <summary>
		/// Gets a SwitchConnectionInformation none
		/// </summary>
		public static ConnectionSettings None
		{
			get
			{
				return _none;
			}
		}
		[XmlIgnore]
		public int SwitchId
		{
			get
			{ return _id; }
			set
			{
				_id = value;
			}
		}
		[XmlIgnore]
		public string SwitchName
		{
			get
			{
				return _switchName;
			}
			set
			{
				_switchName = value;
			}
		}
		[XmlIgnore]
		public IPAddress SwitchIP
		{
			get
			{
				return _currentswitch;
			}
			set
			{
				_currentswitch = value;
			}
		}
		public string Switch
		{
			get
			{
				return _currentswitch.ToString();
			}
			// A string that is not a valid IP address is ignored and the previous address stays.
			set
			{
				IPAddress address = IPAddress.None;
				if (IPAddress.TryParse(value, out address))
				{
					_currentswitch = address;
				}
			}
		}

		public string SwitchType
		{
			get
			{
				return _switchType;
			}
			set
			{
				_switchType = value;
			}
		}

		public int Port
		{
			get { return _currentport; }
			set { _currentport = value; }
		}
		public string User
		{
			get { return _currentuser; }
			set { _currentuser = value; }
		}
		public string Password
		{
			get { return _currentpassword; }
			set { _currentpassword = value; }
		}

		[XmlIgnore]
		public string FileName
		{
			get
			{
				if (_fileBased)
				{
					return _fileName;
				}
				else
					return string.Empty;
			}
			// A null or empty name only clears the file-based flag and keeps the old path, which
			// the getter then hides by returning an empty string.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					_fileName = value;
					_fileBased = true;
				}
				else
				{
					_fileBased = false;
				}
			}
		}
		[XmlIgnore]
		public bool FileBased
		{
			get { return _fileBased; }
			set { _fileBased = value; }
		}

		#endregion
	}
	#endregion
}
