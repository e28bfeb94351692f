using System;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using Microsoft.Win32;

namespace Galdevia.SBCC.Core
{
	/// <summary>
	/// Reads and writes values under the local machine registry hive
	/// </summary>
	public sealed class RegistryManagerLocalMachine
	{
		/// <summary>
		/// Sync object
		/// </summary>
		private static readonly object m_syncInstanceObject = new object();

		/// <summary>
		/// RegistryManager object
		/// </summary>
		private static volatile RegistryManagerLocalMachine m_registryManager;

		/// <summary>
		/// Hide the constructor
		/// </summary>
		RegistryManagerLocalMachine()
		{
		}

		/// <summary>
		/// Gets the RegistryManagerLocalMachine singleton instance.
		/// </summary>
		/// <value>
		/// The RegistryManagerLocalMachine singleton instance.
		/// </value>
		public static RegistryManagerLocalMachine Instance
		{
			get
			{
				if (m_registryManager == null)
				{
					lock (m_syncInstanceObject)
					{
						if (m_registryManager == null)
						{
							// The class holds no state; its methods are static, so this instance
							// is only a handle.
							m_registryManager = new RegistryManagerLocalMachine();
						}
					}
				}
				return m_registryManager;
			}
		}

		///<summary>
		/// Writes to registry.
		///</summary>
		///<param name="keyPath">The key path.</param>
		///<param name="keyName">Name of the key.</param>
		///<param name="keyValue">The key value.</param>
		///<exception cref="System.ArgumentException">Key path must be non-null and non-empty</exception>
		public static void WriteToRegistry(string keyPath, string keyName, object keyValue)
		{
			try
			{
				if (string.IsNullOrEmpty(keyPath))
				{
					throw new ArgumentException("Key path must be non-null and non-empty", "keyPath");
				}

				// Opened writable; a missing path is created, including intermediate keys.
				RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath, true);
				if (key == null)
				{
					key = Registry.LocalMachine.CreateSubKey(keyPath);
				}

				// Null after CreateSubKey is logged rather than thrown, so the write is silently
				// skipped.
				if (key != null)
				{
					key.SetValue(keyName, keyValue);
					key.Close();
				}
				else
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Specifed key path does not exist and cannot be created");
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
		}

		///<summary>
		/// Reads from registry.
		///</summary>
		///<param name="keyPath">The key path.</param>
		///<param name="keyName">Name of the key.</param>
		///<param name="defaultValue">The default value.</param>
		///<returns></returns>
		///<exception cref="System.ArgumentException">Key path must be non-null and non-empty</exception>
		public static object ReadFromRegistry(string keyPath, string keyName, Object defaultValue)
		{
			try
			{
				if (string.IsNullOrEmpty(keyPath))
				{
					throw new ArgumentException("Key path must be non-null and non-empty", "keyPath");
				}

				object value = null;
				// Opened read only; a missing key gives null, not defaultValue.
				RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
				if (key != null)
				{
					// defaultValue is returned only when the key exists but the named value does
					// not.
					value = key.GetValue(keyName, defaultValue);
					key.Close();
				}
				else
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Specifed key path does not exist");
				}

				return value;
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
		}
	}
}
