using System;
using System.Collections;

namespace comm
{
	/// <summary>
	/// A source of SSI messages: a live switch (OnlineConnection) or a recorded file
	/// (OfflineConnection). Received bytes are queued in the bit array of receiveData, which the
	/// session decodes. State changes reach the listeners as ConnectionEvents, numbered:
	/// 1 connected, 2 connection failed, 3 closed, 4 refused, 5 resumed, 6 connection lost,
	/// 7 ready to reconnect, 8 reconnected.
	/// </summary>
	public abstract class Connection
	{
		/// <summary>The SSI interface version the switch offered (in the challenge).</summary>
		protected internal int interfaceVersion;

		/// <summary>The capability bytes the switch offered (in the challenge).</summary>
		protected internal sbyte[] capabilities;

		private readonly ArrayList listeners = new ArrayList();

		public abstract void start();

		public abstract void cancel();

		public abstract void end();

		public abstract void restart();

		public abstract void restartFailed();

		public abstract void sendData(data.BitArray bits);

		public abstract void sendCommandData(data.BitArray bits);

		public abstract data.BitArray receiveData();

		public virtual int getInterfaceVersion()
		{
			return interfaceVersion;
		}

		public virtual void addConnectionListener(ConnectionListener listener)
		{
			lock (listeners)
			{
				if (!listeners.Contains(listener))
				{
					listeners.Add(listener);
				}
			}
		}

		public virtual void fireConnectionEvent(int type)
		{
			fireConnectionEvent(type, null);
		}

		/// <summary>Tells every listener of the event; a failing listener does not stop the others.</summary>
		public virtual void fireConnectionEvent(int type, SSACommException exception)
		{
			ConnectionEvent e = new ConnectionEvent(this, type, exception);
			object[] current;
			lock (listeners)
			{
				current = listeners.ToArray();
			}
			foreach (ConnectionListener listener in current)
			{
				try
				{
					switch (type)
					{
						case ConnectionEvent.CONNECTED: listener.connected(e); break;
						case ConnectionEvent.CONNECTION_FAILED: listener.connectionFailed(e); break;
						case ConnectionEvent.CLOSED: listener.closed(e); break;
						case ConnectionEvent.REFUSED: listener.refused(e); break;
						case ConnectionEvent.RESUMED: listener.resumed(e); break;
						case ConnectionEvent.CONNECTION_LOST: listener.connectionLost(e); break;
						case ConnectionEvent.READY_TO_RECONNECT: listener.readyToReconnect(e); break;
						case ConnectionEvent.RECONNECTED: listener.reconnected(e); break;
					}
				}
				catch (Exception ex)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(ex);
				}
			}
		}

		/// <summary>A byte read as unsigned (0..255).</summary>
		public static int getUByte(sbyte value)
		{
			return value & 0xFF;
		}

		/// <summary>A short read as unsigned (0..65535).</summary>
		public static int getUShort(short value)
		{
			return value & 0xFFFF;
		}

		/// <summary>An int read as unsigned.</summary>
		public static long getUInt(int value)
		{
			return value & 0xFFFFFFFFL;
		}

		/// <summary>The low byte of a value, to be written as a signed byte.</summary>
		public static sbyte getSByte(int value)
		{
			return unchecked((sbyte)value);
		}

		/// <summary>The low two bytes of a value, to be written as a signed short.</summary>
		public static short getSShort(int value)
		{
			return unchecked((short)value);
		}

		/// <summary>The low four bytes of a value, to be written as a signed int.</summary>
		public static int getSInt(long value)
		{
			return unchecked((int)value);
		}
	}

	/// <summary>A change of a connection's state, with the error that caused it if any.</summary>
	public class ConnectionEvent : EventArgs
	{
		public const int CONNECTED = 1, CONNECTION_FAILED = 2, CLOSED = 3, REFUSED = 4, RESUMED = 5,
			CONNECTION_LOST = 6, READY_TO_RECONNECT = 7, RECONNECTED = 8;

		private readonly Connection source;
		private readonly int type;
		private readonly SSACommException exception;

		public ConnectionEvent(Connection source, int type, SSACommException exception)
		{
			this.source = source;
			this.type = type;
			this.exception = exception;
		}

		public virtual SSACommException getSSACommException() { return exception; }
	}

	/// <summary>Told of the state changes of a connection.</summary>
	public interface ConnectionListener
	{
		void connected(ConnectionEvent e);

		void connectionFailed(ConnectionEvent e);

		void closed(ConnectionEvent e);

		void refused(ConnectionEvent e);

		void resumed(ConnectionEvent e);

		void connectionLost(ConnectionEvent e);

		void readyToReconnect(ConnectionEvent e);

		void reconnected(ConnectionEvent e);
	}

	/// <summary>Cause codes of SSACommException beside its own constants.</summary>
	public sealed class SSACauseIDEnum
	{
		public const int UNSPECIFIED = SSACommException.NO_ERROR;
		public const int PROTOCOL_ERROR = SSACommException.PROTOCOL_ERROR;

		private SSACauseIDEnum()
		{
		}
	}
}
