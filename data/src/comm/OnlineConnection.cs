/*
 * Maintains a client link to a remote server over a socket: it runs a handshake, authenticates
 * with an HMAC-SHA1 computed over a server nonce, then streams received bytes into a bit buffer
 * and sends padded or signed outgoing data. start or restart hand the handshake to a worker thread
 * (ConnectWorker or ReconnectWorker), which runs connect and, on success, launches ReadWorker. The
 * integer state field is read and written by these threads and by the synchronized public methods,
 * and it drives most transitions. ReadWorker turns read timeouts into a refused state and read
 * failures into a lost connection; either may call startAutoReconnectTimer, whose
 * AutoReconnectTask forces the state back to idle and calls restart. Every read is also logged in
 * receiveStats, a ten-second window from which isConnectionAlive and the reconnect delay are
 * computed.
 */
#define DEBUG
#define TRACE

using System;
using System.Runtime.CompilerServices;
using System.Text;
using com.ms.vjsharp.lang;
using data;
using comm;
using java.io;
using java.lang;
using java.net;
using java.util;
using main;
using util;
using Galdevia.Sbcc.EventLogging;

namespace comm{
/// Class to provide secured communic with a remote server

public class OnlineConnection : Connection
{
	/// <summary>
	/// Milliseconds; the Timer scheduled in startAutoReconnectTimer starts from this value, reduced
	/// by the time since the last received block.
	/// </summary>
	private const int DEFAULT_AUTO_RECONNECT_TIMEOUT = 30000;

	/// <summary>
	/// Milliseconds, applied with setSoTimeout, so a handshake read or read-thread read that waits
	/// this long fails with a timeout.
	/// </summary>
	private const int DEFAULT_REFUSE_TIMEOUT = 15000;

	/// <summary>
	/// Upper bound on the bytes taken by one read in receiveMessage; each read is handled as one
	/// message.
	/// </summary>
	private const int IN_BUFFER_SIZE = 1500;

	/// <summary>
	/// connect rejects an access-ready message whose protocol version byte is above this value.
	/// </summary>
	private const int LAST_SUPP_PROTOCOL_VERSION = 1;

	/// Service base port of SSA.

	public const int SERVICE_BASE_PORT = 50804;

	public const int SERVICE_BASE_PORT_MAX = 65280;

	public const int SERVICE_BASE_PORT_MIN = 49152;

	/// Port offset of SSI (SSA messages) to the base port

	private const int SSI_PORT_OFFSET = 4;

	/// <summary>
	/// The STATE_ values also index STATE_NAMES, so a new state needs a matching name at the same
	/// position in the static constructor.
	/// </summary>
	private const int STATE_CLOSING = 7;

	private const int STATE_CONNECTED = 4;

	private const int STATE_CONNECTING = 1;

	private const int STATE_CONNECTING_CANCELED = 3;

	private const int STATE_CONNECTION_LOST = 6;

	private const int STATE_IDLE = 0;

	private const int STATE_RECONNECTING = 2;

	private const int STATE_REFUSED = 5;

	private const int STATE_WAITING_FOR_AUTO_RECONNECT = 8;

	private static readonly string[] STATE_NAMES;

	/// <summary>
	/// The trace sources and their enabled flags are set once in the static constructor; the flags
	/// gate the costly formatting in receiveMessage, sendData and ReadWorker.
	/// </summary>
	private static System.Diagnostics.TraceSource tsAssertion;

	private static bool tsAssertionEnabled;

	private static System.Diagnostics.TraceSource tsSSI;

	private static System.Diagnostics.TraceSource tsSSIBytes;

	private static bool tsSSIBytesEnabled;

	private static bool tsSSIEnabled;

	static OnlineConnection()
	{
		// Each slot's position equals the value of the state constant it names, e.g. index 4 is
		// STATE_CONNECTED.
		string[] stateNames = new string[9];
		stateNames[0] = "STATE_IDLE";
		stateNames[1] = "STATE_CONNECTING";
		stateNames[2] = "STATE_RECONNECTING";
		stateNames[3] = "STATE_CONNECTING_CANCELED";
		stateNames[4] = "STATE_CONNECTED";
		stateNames[5] = "STATE_REFUSED";
		stateNames[6] = "STATE_CONNECTION_LOST";
		stateNames[7] = "STATE_CLOSING";
		stateNames[8] = "STATE_WAITING_FOR_AUTO_RECONNECT";
		STATE_NAMES = stateNames;
		OnlineConnection.tsSSI = new System.Diagnostics.TraceSource("SSIDecoderTracing");
		OnlineConnection.tsSSIBytes = new System.Diagnostics.TraceSource("SSIDecoderBytesTracing");
		OnlineConnection.tsAssertion = new System.Diagnostics.TraceSource("AssertionTracing");
		// The switches are sampled once at class load, so changing a trace level afterwards does
		// not turn this tracing on or off.
		OnlineConnection.tsSSIEnabled = OnlineConnection.tsSSI.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Information);
		OnlineConnection.tsSSIBytesEnabled = OnlineConnection.tsSSIBytes.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Information);
		OnlineConnection.tsAssertionEnabled = OnlineConnection.tsAssertion.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Information);
	}

	private bool autoReconnect = false;

	private int autoReconnectTimeout = DEFAULT_AUTO_RECONNECT_TIMEOUT;

	/// <summary>
	/// Non-null while an AutoReconnectTask is pending. startAutoReconnectTimer does nothing while
	/// it is set; disconnect, ReadWorker on resume and AutoReconnectTask itself clear it.
	/// </summary>
	private Timer autoReconnectTimer = null;

	private int basePort = SERVICE_BASE_PORT;

	/// <summary>
	/// Assigned by the server in the access-ready message and checked in the challenge and result
	/// messages. It is sent back in each handshake message and mixed into every HMAC key.
	/// </summary>
	private short connectionID = 0;

	/// <summary>
	/// Byte count of the latest read, including zero or -1 when a read fails.
	/// </summary>
	private int current_block_size = 0;

	private string destination = null;

	private bool forceLogin = false;

	private InputStream instream = null;

	private sbyte interfaceID = 0;

	/// <summary>
	/// Most recent receive record; guarded by the receiveStats lock and used by
	/// startAutoReconnectTimer to shorten the reconnect delay.
	/// </summary>
	private OnlineConnection.RecBlock lastRecBlock = null;

	private string nicAddress = null;

	/// <summary>
	/// Server challenge from the handshake. It is part of the HMAC key in sendCommandData, so that
	/// method needs a completed handshake.
	/// </summary>
	private sbyte[] nonce = null;

	private OutputStream outstream = null;

	private string password = null;

	private int protocolVersion = 0;

	/// <summary>
	/// Accumulates every byte read by ReadWorker; start and restart replace it with a new empty
	/// buffer.
	/// </summary>
	private BitArray readBuffer = null;

	private Thread readThread = null;

	/// <summary>
	/// RecBlock records of recent reads, oldest first; the vector is also the lock object for
	/// itself and for lastRecBlock.
	/// </summary>
	private Vector receiveStats = new Vector();

	private int refuseTimeout = DEFAULT_REFUSE_TIMEOUT;

	private int resultCause = 0;

	private int resultData = 0;

	private Socket sock = null;

	/// <summary>
	/// Shared by the caller, worker, read and timer threads; loops and branches in those threads
	/// test it to decide what to do next.
	/// </summary>
	private int state = STATE_IDLE;

	private int switchVariant = 0;

	private string switchVersion = null;

	private string userId = null;

	private Thread workerThread = null;

	/// <summary>
	/// Only stores settings; no socket is opened until start or restart runs a worker.
	/// </summary>
	public OnlineConnection(string dest, int basePort, string userId, string pass, bool forceLogin, bool autoReconnect, string nic)
	{
		this.destination = dest;
		this.basePort = basePort;
		this.userId = userId;
		this.forceLogin = forceLogin;
		this.password = pass;
		this.autoReconnect = autoReconnect;
		this.nicAddress = nic;
	}

	/// <summary>
	/// Appends a timestamped record for a read and prunes every record older than ten seconds, so
	/// the list only reflects recent traffic.
	/// </summary>
	private void addRecBlock(int countOfBytes)
	{
		lock (this.receiveStats)
		{
			this.lastRecBlock = new OnlineConnection.RecBlock(this, countOfBytes);
			this.receiveStats.add(this.lastRecBlock);
			Date date = new Date();
			// The cutoff is now minus 10000 ms; e.g. at time 50000 a record stamped 39999 is
			// removed and one stamped 40000 stays.
			date.setTime(date.getTime() - 10000L);
			Iterator iterator = this.receiveStats.iterator();
			while (iterator.hasNext())
			{
				OnlineConnection.RecBlock recBlock = (OnlineConnection.RecBlock)iterator.next();
				if (recBlock.timestamp.before(date))
				{
					iterator.remove();
				}
			}
		}
	}

	/// <summary>
	/// Formats bytes as space-separated, two-digit, upper-case hex, e.g. {-1, 5} gives FF 05; null
	/// and empty arrays get marker strings instead.
	/// </summary>
	private string arrayToHexString(sbyte[] data)
	{
		if (data == null)
		{
			return "<null>";
		}
		if (data.Length == 0)
		{
			return "<empty>";
		}
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < data.Length; i++)
		{
			if (i > 0)
			{
				stringBuilder.Append(' ');
			}
			// sbyte is signed, so negative values are shifted into 0..255, e.g. -1 becomes 255.
			int unsignedByte = data[i];
			if (unsignedByte < 0)
			{
				unsignedByte += 256;
			}
			string hex = StringImpl.toUpperCase(Integer.toHexString(unsignedByte));
			if (StringImpl.length(hex) == 1)
			{
				stringBuilder.Append('0');
			}
			stringBuilder.Append(hex);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Hex dump for byte tracing: two digits per byte, a space before every group of eight, and a
	/// line break before every group of 32, including at the start. length must not exceed the
	/// array.
	/// </summary>
	private string bufferToString(sbyte[] arrayOfBytes, int length)
	{
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < length; i++)
		{
			if (i > 0 && i % 8 == 0)
			{
				stringBuilder.Append(" ");
			}
			if (i % 32 == 0)
			{
				stringBuilder.Append("\r\n");
			}
			// Casting to byte reinterprets the signed value, so -1 prints as FF.
			int unsignedByte = (byte)arrayOfBytes[i];
			stringBuilder.AppendFormat("{0:X2}", unsignedByte);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Synchronized on the instance, the same monitor AutoReconnectTask locks, so a cancel cannot
	/// interleave with a timer-driven restart.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public override void cancel()
	{
		// The reaction depends on how far the connection got: idle only reports closed, handshake
		// states abort the socket, and established or failing states run a full disconnect.
		switch (this.state)
		{
		case STATE_IDLE:
			base.fireConnectionEvent(ConnectionEvent.CLOSED);
			return;
		case STATE_CONNECTING:
		case STATE_RECONNECTING:
		case STATE_CONNECTING_CANCELED:
			try
			{
				// Setting the cancelled state before closing lets the worker thread, whose blocked
				// handshake read then fails, report the failure as a user abort rather than a
				// server error.
				this.state = STATE_CONNECTING_CANCELED;
				if (this.sock != null)
				{
					this.sock.close();
				}
				return;
			}
			catch (IOException exception)
			{
				TraceLogger.LogException(exception);
				return;
			}
		case STATE_CONNECTED:
			this.end();
			return;
		case STATE_REFUSED:
		case STATE_CONNECTION_LOST:
			this.disconnect();
			return;
		case STATE_CLOSING:
			this.disconnect();
			return;
		case STATE_WAITING_FOR_AUTO_RECONNECT:
			this.disconnect();
			return;
		default:
			TraceLogger.LogSevereWarning(new StringBuffer().append("Unknown state = ").append(this.state).ToString());
			return;
		}
	}

	/// Attempt to connect to an online connection matching the destinating string that
	/// was specified when the instance was constructed.

    /// @ if the attempt to connect fails to complete quickly

    /// @ if an attempt to restart is made before appropriately closing the 
    ///     connection

	public virtual void connect()
	{
		if (OnlineConnection.tsSSIEnabled)
		{
			OnlineConnection.tsSSI.TraceInformation(string.Format("OnlineConnection[{0}] - connect entered", this.destination));
		}
		try
		{
			// The handshake port is the base port plus SSI_PORT_OFFSET, e.g. 50804 + 4 = 50808
			// with the default base port. Any failure here, not only name lookup, is reported as
			// UNKNOWN_HOST.
			this.sock = new Socket(this.destination, this.basePort + SSI_PORT_OFFSET);
		}
		catch (System.Exception exception)
		{
			TraceLogger.LogException(exception);
			try
			{
				if (this.sock != null)
				{
					this.sock.close();
				}
			}
			catch (System.Exception closeException)
			{
				TraceLogger.LogException(closeException);
			}
			TraceLogger.LogExceptionMessage("Unknown Host");
			throw new SSACommException(SSACommException.UNKNOWN_HOST);
		}
		// The refuse timeout bounds each handshake read below; TCP no-delay sends each small
		// handshake message at once.
		this.sock.setSoTimeout(this.refuseTimeout);
		this.sock.setTcpNoDelay(true);
		this.outstream = this.sock.getOutputStream();
		this.instream = this.sock.getInputStream();
		// The first server message is access-ready: code byte, connection ID and length, then
		// protocol version, switch variant and version bytes, read in that order.
		ByteBuffer byteBuffer = this.receiveMessage();
		int value;
		try
		{
			if (byteBuffer.get() != SAP.MSGCODE_ACCESS_READY)
			{
				TraceLogger.LogExceptionMessage("Access Ready: Unexpected message received.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			this.connectionID = byteBuffer.getShort();
			// The length field is compared unsigned, so a value above 32767 is not read as
			// negative.
			if (Connection.getUShort(byteBuffer.getShort()) < SAP.LEN_ACCESS_READY)
			{
				TraceLogger.LogExceptionMessage("Access Ready: Invalid message length.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			this.protocolVersion = Connection.getUByte(byteBuffer.get());
			if (this.protocolVersion > LAST_SUPP_PROTOCOL_VERSION)
			{
				TraceLogger.LogExceptionMessage("Access Ready: Unsupported IP Office Service Access Protocol version.");
				throw new SSACommException(SSACommException.UNSUPPORTED_INTERFACE_VERSION);
			}
			this.switchVariant = Connection.getUByte(byteBuffer.get());
			StringBuffer stringBuffer = new StringBuffer();
			StringBuilder stringBuilder = new StringBuilder();
			// switchVersion is built as the first byte, a dot, the 32-bit value only when the
			// first byte is below 9, then the second byte. e.g. bytes 8 and 3 with value 1 give
			// 8.13; bytes 10 and 2 give 10.2, and the 32-bit value is read and dropped.
			value = Connection.getUByte(byteBuffer.get());
			stringBuffer.append(value).append('.');
			stringBuilder.Append(Connection.getUByte(byteBuffer.get()));
			if (value < 9)
			{
				stringBuffer.append(Connection.getUInt(byteBuffer.getInt()));
			}
			else
			{
				byteBuffer.getInt();
			}
			this.switchVersion = stringBuffer.ToString() + stringBuilder.ToString();
		}
		catch (BufferUnderflowException underflow)
		{
			// Reading past the received bytes means a truncated message and is reported as an
			// unsupported host.
			TraceLogger.LogExceptionMessage("Challenge: Incomplete message.");
			TraceLogger.LogException(underflow);
			throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
		}
		// Builds the access request. The header is a code byte, the connection ID, and a two-byte
		// length at offset 3 that stays zero until the body is written.
		byteBuffer = ByteBuffer.wrap(new sbyte[SAP.MAX_MESSAGE_SIZE]);
		byteBuffer.put(SAP.MSGCODE_ACCESS_REQUEST);
		byteBuffer.putShort(this.connectionID);
		byteBuffer.putShort(0);
		byteBuffer.put(8);
		// Packs version parts 3, 2 and 4 into one 32-bit field as ((v3 << 8) + v2) << 16 + v4;
		// e.g. 3, 2, 5 give (770 << 16) + 5 = 50462725. Missing parts 3 and 4 count as zero, but
		// part 2 must exist.
		long[] version = SSAViewer.getVersion();
		long clientVersion = 0L;
		if (version.Length > 3)
		{
			clientVersion = version[3];
		}
		clientVersion <<= 8;
		clientVersion += version[2];
		clientVersion <<= 16;
		if (version.Length > 4)
		{
			clientVersion += version[4];
		}
		byteBuffer.put((sbyte)version[0]);
		byteBuffer.put((sbyte)version[1]);
		byteBuffer.putInt(Connection.getSInt(clientVersion));
		byteBuffer.put(0);
		byteBuffer.put(1);
		byteBuffer.put(1);
		// One-byte flag: 1 when forceLogin is set, otherwise 0.
		byteBuffer.put((!this.forceLogin) ? (sbyte)0 : (sbyte)1);
		// The user ID is sent as a one-byte length prefix followed by its encoded bytes and a zero
		// byte.
		sbyte[] bytes = StringImpl.getBytes(this.userId, SAP.CHAR_ENCODING);
		byteBuffer.put(Connection.getSByte(bytes.Length));
		byteBuffer.put(bytes);
		byteBuffer.put(0);
		// Patches the length at offset 3 (after the one-byte code and two-byte ID) with the number
		// of bytes written after the header.
		byteBuffer.putShort(3, Connection.getSShort(byteBuffer.position() - SAP.LEN_HEADER));
		this.sendMessage(byteBuffer.array(), byteBuffer.position());
		byteBuffer = this.receiveMessage();
		try
		{
			// A result message here ends the handshake early: handleResultMessage throws on a
			// failure status; otherwise connect returns without any password exchange.
			sbyte messageCode = byteBuffer.get();
			if (messageCode == SAP.MSGCODE_RESULT)
			{
				this.handleResultMessage(byteBuffer);
				return;
			}
			if (messageCode != SAP.MSGCODE_CHALLENGE)
			{
				TraceLogger.LogExceptionMessage("Challenge: Unexpected message received.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			if (byteBuffer.getShort() != this.connectionID)
			{
				TraceLogger.LogExceptionMessage("Challenge: Invalid connection ID received.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			// The challenge body must be longer than 6 bytes.
			if (Connection.getUShort(byteBuffer.getShort()) <= 6)
			{
				TraceLogger.LogExceptionMessage("Challenge: Invalid message length.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			this.interfaceID = byteBuffer.get();
			if (this.interfaceID != SAP.SERVICEID_SSI)
			{
				TraceLogger.LogExceptionMessage("Challenge: wrong service interface.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			this.interfaceVersion = Connection.getUByte(byteBuffer.get());
			if (this.interfaceVersion > 14)
			{
				TraceLogger.LogExceptionMessage("Access Ready: Unsupported SSI version.");
				throw new SSACommException(SSACommException.UNSUPPORTED_INTERFACE_VERSION);
			}
			// Capabilities and nonce are each a one-byte unsigned length followed by that many
			// bytes; a length beyond the received data raises the underflow handled below.
			value = Connection.getUByte(byteBuffer.get());
			this.capabilities = new sbyte[value];
			byteBuffer.get(this.capabilities);
			value = Connection.getUByte(byteBuffer.get());
			this.nonce = new sbyte[value];
			byteBuffer.get(this.nonce);
		}
		catch (BufferUnderflowException underflow)
		{
			TraceLogger.LogExceptionMessage("Challenge: Incomplete message.");
			TraceLogger.LogException(underflow);
			throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
		}
		// The response proves the password without sending it: an HMAC-SHA1 keyed by the password
		// bytes plus the two connection ID bytes, computed over the server nonce.
		byteBuffer = ByteBuffer.wrap(new sbyte[SAP.MAX_MESSAGE_SIZE]);
		byteBuffer.put(SAP.MSGCODE_RESPONSE);
		byteBuffer.putShort(this.connectionID);
		byteBuffer.putShort(0);
		sbyte[] passwordBytes = StringImpl.getBytes(this.password, SAP.CHAR_ENCODING);
		ByteBuffer keyBuffer = ByteBuffer.wrap(new sbyte[passwordBytes.Length + 2]);
		keyBuffer.put(passwordBytes);
		keyBuffer.putShort(this.connectionID);
		try
		{
			// HMACSHA1 takes unsigned bytes, so the signed key, nonce and hash arrays are copied
			// element by element in each direction.
			byte[] key = new byte[keyBuffer.array().Length];
			int i = 0;
			while (i < keyBuffer.array().Length)
			{
				key[i] = (byte)keyBuffer.array()[i];
				i++;
			}
			System.Security.Cryptography.HMACSHA1 hmac = new System.Security.Cryptography.HMACSHA1(key);
			byte[] nonceBytes = new byte[this.nonce.Length];
			i = 0;
			while (i < this.nonce.Length)
			{
				nonceBytes[i] = (byte)this.nonce[i];
				i++;
			}
			hmac.ComputeHash(nonceBytes);
			byte[] hash = hmac.Hash;
			sbyte[] digest = new sbyte[hash.Length];
			i = 0;
			while (i < hash.Length)
			{
				digest[i] = (sbyte)hash[i];
				i++;
			}
			// The digest is written as a length byte followed by the 20 SHA-1 bytes. If hashing
			// fails, the exception is only logged and the response goes out without them.
			byteBuffer.put((sbyte)digest.Length);
			byteBuffer.put(digest);
		}
		catch (System.Exception hmacException)
		{
			TraceLogger.LogException(hmacException);
		}
		byteBuffer.putShort(3, Connection.getSShort(byteBuffer.position() - SAP.LEN_HEADER));
		this.sendMessage(byteBuffer.array(), byteBuffer.position());
		// The final message must be a result; success returns normally, and any failure status
		// becomes an exception from handleResultMessage.
		byteBuffer = this.receiveMessage();
		try
		{
			if (byteBuffer.get() != SAP.MSGCODE_RESULT)
			{
				TraceLogger.LogExceptionMessage("Result: Unexpected message received.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			this.handleResultMessage(byteBuffer);
		}
		catch (BufferUnderflowException underflow)
		{
			TraceLogger.LogExceptionMessage("Challenge: Incomplete message.");
			TraceLogger.LogException(underflow);
			throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
		}
	}

	/// Attempt to disconnect from the online connection  

	public virtual void disconnect()
	{
		// Cancelling the timer first stops a pending AutoReconnectTask from reopening the
		// connection after the close.
		if (this.autoReconnectTimer != null)
		{
			this.autoReconnectTimer.cancel();
			this.autoReconnectTimer = null;
		}
		try
		{
			// The socket is closed while the state is closing, so ReadWorker's resulting
			// IOException is not reported as a lost connection; the idle state set afterwards ends
			// ReadWorker's loop.
			this.state = STATE_CLOSING;
			if (this.sock != null)
			{
				this.sock.close();
			}
		}
		catch (IOException exception)
		{
			TraceLogger.LogException(exception);
		}
		this.state = STATE_IDLE;
		base.fireConnectionEvent(ConnectionEvent.CLOSED);
	}

	/// <summary>
	/// Multi-line hex dump with sixteen bytes per row, each row starting with a four-digit hex
	/// offset, e.g. the second row begins 0x0010:.
	/// </summary>
	private string dumpData(sbyte[] data, int len)
	{
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < len; i++)
		{
			if (i % 16 == 0)
			{
				stringBuilder.Append("\n\t0x");
				string offsetHex = StringImpl.toUpperCase(Integer.toHexString(i));
				int digits = StringImpl.length(offsetHex);
				while (digits < 4)
				{
					stringBuilder.Append('0');
					digits++;
				}
				stringBuilder.Append(offsetHex);
				stringBuilder.Append(": ");
			}
			stringBuilder.Append(' ');
			int unsignedByte = data[i];
			if (unsignedByte < 0)
			{
				unsignedByte += 256;
			}
			string byteHex = StringImpl.toUpperCase(Integer.toHexString(unsignedByte));
			if (StringImpl.length(byteHex) == 1)
			{
				stringBuilder.Append('0');
			}
			stringBuilder.Append(byteHex);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// end is the synchronized entry point; disconnect itself is not synchronized and is also
	/// called from ReconnectWorker.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public override void end()
	{
		this.disconnect();
	}

	/// Gets the time that the SSA connection waits after the connection has been lost
	/// before attempting to reconnect.

	public virtual int getAutoReconnectTimeout()
	{
		return this.autoReconnectTimeout;
	}

	/// Gets the byte count of the latest block of communication data received.

	public virtual int getCurrentBlockSize()
	{
		return this.current_block_size;
	}

	/// <summary>
	/// A state outside 0..8 throws on the array index; the exception is logged and the number is
	/// returned as text.
	/// </summary>
	private string getCurrentStateName()
	{
		try
		{
			return OnlineConnection.STATE_NAMES[this.state];
		}
		catch (System.Exception exception)
		{
			TraceLogger.LogException(exception);
		}
		return Integer.toString(this.state);
	}

	/// Gets the remote server destination string.

	public virtual string getDestination()
	{
		return this.destination;
	}

	/// Gets the length of time that the SSA connection waits for the server to respond.

	public virtual int getRefuseTimeout()
	{
		return this.refuseTimeout;
	}

	/// Gets the cause of the latest result message received from the remote server node
	/// (SSA master)
	/// 
	/// The message causes are defined insub-state 4 of the SSA protocol description

	public virtual int getResultCause()
	{
		return this.resultCause;
	}

	/// Gets the data of the latest result message received from the remote server node (SSA
	/// master)
	/// 
	/// The contents of the message data is dependent upon the message cause.

	public virtual int getResultData()
	{
		return this.resultData;
	}

	/// <summary>
	/// Parses the rest of a result message after its code byte: connection ID, length, status,
	/// cause and a 32-bit data value. The cause and data stay readable through getResultCause and
	/// getResultData even when an exception follows.
	/// </summary>
	private void handleResultMessage(ByteBuffer buffer)
	{
		sbyte status;
		try
		{
			if (buffer.getShort() != this.connectionID)
			{
				TraceLogger.LogExceptionMessage("Challenge: Invalid connection ID received.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			if (Connection.getUShort(buffer.getShort()) < SAP.LEN_RESULT)
			{
				TraceLogger.LogExceptionMessage("Result: Invalid message length.");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			status = buffer.get();
			this.resultCause = Connection.getUByte(buffer.get());
			this.resultData = buffer.getInt();
		}
		catch (BufferUnderflowException exception)
		{
			TraceLogger.LogExceptionMessage("Challenge: Incomplete message.");
			TraceLogger.LogException(exception);
			throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
		}
		// A failure status maps each known cause to an SSACommException code, with several causes
		// sharing one code; unknown causes become UNSUPPORTED_HOST.
		if (status != SAP.STATUS_SUCCEEDED)
		{
			switch (this.resultCause)
			{
			case SAP.CAUSE_ACCESS_DENIED:
				TraceLogger.LogExceptionMessage("Result: Invalid user or password");
				throw new SSACommException(SSACommException.INVALID_USER_OR_PASSWORD);
			case SAP.CAUSE_IN_USE:
				TraceLogger.LogExceptionMessage("Result: interface in use");
				throw new SSACommException(SSACommException.SERVER_INUSE);
			case SAP.CAUSE_IN_USE_LOCKED:
				TraceLogger.LogExceptionMessage("Result: interface in use and locked");
				throw new SSACommException(SSACommException.SERVER_BUSY);
			case SAP.CAUSE_LICENSE_EXCEEDED:
				TraceLogger.LogExceptionMessage("Result: license exceeded");
				throw new SSACommException(SSACommException.INVALID_USER_OR_PASSWORD);
			case SAP.CAUSE_FIRMWARE_UNLICENSED:
				TraceLogger.LogExceptionMessage("Result: IPOffice firmware is not licensed");
				throw new SSACommException(SSACommException.FIRMWARE_UNLICENSED);
			case SAP.CAUSE_NO_COMMON_CAPABILITY:
				TraceLogger.LogExceptionMessage("Result: no common capability");
				throw new SSACommException(SSACommException.INVALID_USER_OR_PASSWORD);
			case SAP.CAUSE_IN_USE_SBCC:
				TraceLogger.LogExceptionMessage("Result: interface in use by SBCC");
				throw new SSACommException(SSACommException.SERVER_INUSE_SBCC);
			case SAP.CAUSE_PROTOCOL_ERROR:
				TraceLogger.LogExceptionMessage("Result: protocol error");
				throw new SSACommException(SSACommException.SERVER_LOGON_ERROR);
			case SAP.CAUSE_INTERNAL_ERROR:
				TraceLogger.LogExceptionMessage("Result: internal error");
				throw new SSACommException(SSACommException.SERVER_LOGON_ERROR);
			default:
				TraceLogger.LogExceptionMessage("Result: unknown cause");
				throw new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
		}
		// On success the cause only adds a log warning, and resultData gives the days left for the
		// aging causes.
		switch (this.resultCause)
		{
		case SAP.CAUSE_PASSWORD_AGING:
			TraceLogger.LogExceptionMessage(new StringBuffer().append("Result: Password will be expired in ").append(this.resultData).append(" day(s).").ToString());
			break;
		case SAP.CAUSE_ACCOUNT_AGING:
			TraceLogger.LogExceptionMessage(new StringBuffer().append("Result: Account will be expired in ").append(this.resultData).append(" day(s).").ToString());
			break;
		case SAP.CAUSE_PASSWORD_EXPIRED:
			TraceLogger.LogExceptionMessage("Result: Password expired.");
			break;
		case SAP.CAUSE_ACCOUNT_LOCKED:
			TraceLogger.LogExceptionMessage("Result: Account expired.");
			break;
		}
	}

	/// Determines whether the SSA connetion has an automatic resconnection strategy in the event the existing SSA connection to the server is lost.

	public virtual bool isAutoReconnect()
	{
		return this.autoReconnect;
	}

	/// Queries the connection to determine whether it currently believes it to be 'alive'  i.e. still connected to the remote server, based upon whether it has received any data from that server recently

	public virtual bool isConnectionAlive()
	{
		// Reports alive only if, within the last ten seconds, no gap between consecutive reads
		// exceeds five seconds (counting from the window start) and the latest read is at most
		// five seconds old.
		lock (this.receiveStats)
		{
			Date date = new Date();
			long windowStart = date.getTime() - 10000L;
			long now = date.getTime();
			long previousTimestamp = windowStart;
			long timestamp = 0L;
			Iterator iterator = this.receiveStats.iterator();
			while (iterator.hasNext())
			{
				OnlineConnection.RecBlock recBlock = (OnlineConnection.RecBlock)iterator.next();
				timestamp = recBlock.timestamp.getTime();
				if (timestamp < windowStart)
				{
					iterator.remove();
				}
				else
				{
					// e.g. with reads at now-9s and now-2s, the first gap is 1s from the window
					// start but the next is 7s, so the result is false.
					if (timestamp - previousTimestamp > 5000L)
					{
						return false;
					}
					previousTimestamp = timestamp;
				}
			}
			// With no records, timestamp stays 0, so an empty list yields false. Records are
			// appended in time order, which the gap check relies on.
			if (now - timestamp > 5000L)
			{
				return false;
			}
		}
		return true;
	}

	/// Gets the buffer of data that has been received from the remote serve of the current connection.

	public override BitArray receiveData()
	{
		// Returns the live buffer that ReadWorker keeps appending to, not a copy.
		return this.readBuffer;
	}

	/// This method performas a blocking read of the arrivals from the remote server node
	///  
	/// This methis is only for use when the socket connection is being set up

    /// @ if the message has been invalidly formatted, or the attempt to receive has

    ///     timed out or failed to read and been interrupted
	private ByteBuffer receiveMessage()
	{
		// One read call yields one message; nothing here reassembles a message split across reads
		// or separates two messages that arrive together.
		sbyte[] buffer = new sbyte[IN_BUFFER_SIZE];
		int count;
		try
		{
			count = this.instream.read(buffer);
		}
		catch (InterruptedIOException e) when (!(e is SocketTimeoutException))
		{
			// The socket reports a read timeout as an interrupted read; the read thread handles a
			// silent switch through SocketTimeoutException (refused, later resumed).
			throw new SocketTimeoutException(e.getMessage());
		}
		if (OnlineConnection.tsSSIBytesEnabled)
		{
			OnlineConnection.tsSSIBytes.TraceInformation(string.Format("OnlineConnection[{0}] - Received {1} bytes of data", this.destination, System.Convert.ToString(count)));
			OnlineConnection.tsSSIBytes.TraceData(System.Diagnostics.TraceEventType.Information, count, this.bufferToString(buffer, count));
		}
		if (OnlineConnection.tsSSIEnabled)
		{
			OnlineConnection.tsSSI.TraceInformation(string.Format("OnlineConnection[{0}] - Received {1} bytes of data", this.destination, System.Convert.ToString(count)));
		}
		// Zero or -1 from the stream falls through to a NETIO_ERROR exception; any positive count
		// is recorded for liveness and returned as a buffer limited to that count.
		this.current_block_size = count;
		switch (count)
		{
		case 0:
		case -1:
			break;
		default:
			this.addRecBlock(count);
			return ByteBuffer.wrap(buffer, 0, count);
		}
		throw new SSACommException(SSACommException.NETIO_ERROR);
	}

	/// Restarts the connection following sub-state 4 SSA disconnection due to idle
	/// timeout.

	[MethodImpl(MethodImplOptions.Synchronized)]
	public override void restart()
	{
		// Only allowed from idle; AutoReconnectTask sets idle just before calling this.
		if (this.state != STATE_IDLE)
		{
			throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
		}
		// Resets received data and liveness history, then sets the reconnecting state before the
		// worker starts, so cancel sees it immediately.
		this.readBuffer = new BitArray();
		this.receiveStats.removeAllElements();
		this.lastRecBlock = null;
		Runnable runnable = new OnlineConnection.ReconnectWorker(this);
		this.workerThread = new Thread(runnable, "reconnectRun");
		this.state = STATE_RECONNECTING;
		this.workerThread.start();
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public override void restartFailed()
	{
		// Schedules another attempt only when auto-reconnect is enabled; otherwise the connection
		// stays where the failure left it.
		if (this.autoReconnect)
		{
			this.startAutoReconnectTimer();
		}
	}

	/// <summary>
	/// Sends the payload followed by an HMAC-SHA1 digest keyed by the password bytes, connection ID
	/// and nonce, so it needs a completed handshake. Unlike the handshake response, no length byte
	/// precedes the digest.
	/// </summary>
	public override void sendCommandData(BitArray bitBuffer)
	{
		sbyte[] payload = bitBuffer.toByteArray();
		// When the bit count is not a multiple of eight, the last byte's value is increased by
		// one, the same adjustment sendData makes.
		if (bitBuffer.length() % 8 != 0)
		{
			payload[payload.Length - 1] = (sbyte)(payload[payload.Length - 1] + 1);
		}
		ByteBuffer byteBuffer = ByteBuffer.wrap(new sbyte[SAP.MAX_MESSAGE_SIZE]);
		byteBuffer.put(payload);
		try
		{
			sbyte[] passwordBytes = StringImpl.getBytes(this.password, SAP.CHAR_ENCODING);
			// The key length is the password bytes + 2 + the nonce length, e.g. 6 + 2 + 16 = 24.
			ByteBuffer keyBuffer = ByteBuffer.wrap(new sbyte[passwordBytes.Length + 2 + this.nonce.Length]);
			keyBuffer.put(passwordBytes);
			keyBuffer.putShort(this.connectionID);
			keyBuffer.put(this.nonce);
			sbyte[] keyData = keyBuffer.array();
			byte[] key = new byte[keyBuffer.array().Length];
			int i = 0;
			while (i < keyData.Length)
			{
				key[i] = (byte)keyData[i];
				i++;
			}
			System.Security.Cryptography.HMACSHA1 hmac = new System.Security.Cryptography.HMACSHA1(key);
			byte[] payloadBytes = new byte[payload.Length];
			i = 0;
			while (i < payload.Length)
			{
				payloadBytes[i] = (byte)payload[i];
				i++;
			}
			hmac.ComputeHash(payloadBytes);
			byte[] hash = hmac.Hash;
			sbyte[] digest = new sbyte[hash.Length];
			i = 0;
			while (i < hash.Length)
			{
				digest[i] = (sbyte)hash[i];
				i++;
			}
			byteBuffer.put(digest);
		}
		catch (System.Exception exception)
		{
			// A hashing failure is only logged; the payload is then sent without a digest.
			TraceLogger.LogException(exception);
		}
		this.sendMessage(byteBuffer.array(), byteBuffer.position());
	}

	/// <summary>
	/// Sends the bits as raw bytes with no header or digest, after the same last-byte adjustment as
	/// sendCommandData.
	/// </summary>
	public override void sendData(BitArray bitBuffer)
	{
		sbyte[] array = bitBuffer.toByteArray();
		// Checks that the byte array holds exactly the rounded-up bit count, e.g. 13 bits need (13
		// + 7) / 8 = 2 bytes.
		if (OnlineConnection.tsAssertionEnabled && array.Length != (bitBuffer.length() + 7) / 8)
		{
			System.Diagnostics.Trace.WriteLine(string.Format("sendData - CODING ERROR - No. Bytes = {0}, No. Bits = {1}", System.Convert.ToString(array.Length), System.Convert.ToString(bitBuffer.length())));
			System.Diagnostics.Debug.Assert(false);
		}
		if (bitBuffer.length() % 8 != 0)
		{
			// The builder exists only when SSI tracing is on; it records the last byte in binary
			// before and after the adjustment.
			StringBuilder stringBuilder = null;
			if (OnlineConnection.tsSSIEnabled)
			{
				stringBuilder = new StringBuilder();
				sbyte b = array[array.Length - 1];
				stringBuilder.Append("sendData[length=");
				stringBuilder.Append(bitBuffer.length());
				stringBuilder.Append(", bytes=");
				stringBuilder.Append(array.Length);
				stringBuilder.Append("] - adding padding to byte ");
				int mask = 128;
				for (int i = 0; i < 8; i++)
				{
					if ((b & mask) != 0)
					{
						stringBuilder.Append("1");
					}
					else
					{
						stringBuilder.Append("0");
					}
					mask >>= 1;
				}
			}
			if (OnlineConnection.tsAssertionEnabled)
			{
				sbyte b = array[array.Length - 1];
				int j = 8 - bitBuffer.length() % 8;
				if ((b & j) != 0)
				{
					if (OnlineConnection.tsSSIEnabled)
					{
						stringBuilder.Append(", ERROR END ");
						stringBuilder.Append(j);
						stringBuilder.Append(" BITS SHOULD BE ZERO BUT ARE NOT");
					}
					System.Diagnostics.Debug.Assert(false);
				}
			}
			// e.g. 13 bits leave 13 % 8 = 5, so this branch runs and the last byte's value goes up
			// by one.
			array[array.Length - 1] = (sbyte)(array[array.Length - 1] + 1);
			if (OnlineConnection.tsSSIEnabled)
			{
				stringBuilder.Append(", byte is now ");
				sbyte b = array[array.Length - 1];
				int mask = 128;
				for (int i = 0; i < 8; i++)
				{
					if ((b & mask) != 0)
					{
						stringBuilder.Append("1");
					}
					else
					{
						stringBuilder.Append("0");
					}
					mask >>= 1;
				}
				OnlineConnection.tsSSI.TraceInformation(stringBuilder.ToString());
			}
		}
		this.sendMessage(array);
	}

	private void sendMessage(sbyte[] buffer)
	{
		this.sendMessage(buffer, buffer.Length);
	}

	/// <summary>
	/// With no output stream yet, the call does nothing; a write or flush failure is rethrown as
	/// NETIO_ERROR.
	/// </summary>
	private void sendMessage(sbyte[] buffer, int len)
	{
		if (this.outstream != null)
		{
			try
			{
				this.outstream.write(buffer, 0, len);
				this.outstream.flush();
			}
			catch (IOException exception)
			{
				TraceLogger.LogException(exception);
				throw new SSACommException(SSACommException.NETIO_ERROR);
			}
		}
	}

	/// Set the auto-reconnect timeout.

	public virtual void setAutoReconnectTimeout(int autoReconnectTimeout)
	{
		this.autoReconnectTimeout = autoReconnectTimeout;
	}

	/// Sets the time that the SSA connection should wait for a response to an attempt to
	/// connect to a remote server before failing and reporting a connection refusal

    /// 
	/// PARAMETERS
	/// 
	///        refuseTimeout - the timeout in milliseconds to wait for a response from a remote
	///        server.

    /// by SocketException.setSoTimeout()

	public virtual void setRefuseTimeout(int refuseTimeout)
	{
		// Also applies to an open socket at once, so the running read thread uses the new value on
		// its next read.
		this.refuseTimeout = refuseTimeout;
		if (this.sock != null)
		{
			try
			{
				this.sock.setSoTimeout(refuseTimeout);
			}
			catch (SocketException exception)
			{
				TraceLogger.LogException(exception);
			}
		}
	}

	/// Starts a worker thread for the SSA connection that attempts to connect to the remote
	/// SSA server node. This mthod exits before the attempt to connect is complete.

    /// @ if the SSA connection is already active

	[MethodImpl(MethodImplOptions.Synchronized)]
	public override void start()
	{
		// Only one start from idle is allowed; a second call while a worker or read thread is
		// active throws.
		if (this.state != STATE_IDLE)
		{
			throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
		}
		this.readBuffer = new BitArray();
		this.receiveStats.removeAllElements();
		this.lastRecBlock = null;
		Runnable runnable = new OnlineConnection.ConnectWorker(this);
		this.workerThread = new Thread(runnable, "connectRun");
		// The state becomes connecting before the thread starts, so a cancel issued right away is
		// routed to the handshake branch.
		this.state = STATE_CONNECTING;
		this.workerThread.start();
	}

	/// <summary>
	/// Schedules AutoReconnectTask once; a call while a timer is pending does nothing.
	/// </summary>
	public virtual void startAutoReconnectTimer()
	{
		if (this.autoReconnectTimer == null)
		{
			Date date = new Date();
			long delay = this.autoReconnectTimeout;
			try
			{
				lock (this.receiveStats)
				{
					if (this.lastRecBlock != null)
					{
						// The delay counts from the last received data, e.g. a 30000 ms timeout
						// with the last read 12000 ms ago gives 18000 ms. A negative result makes
						// the task due at once.
						delay -= date.getTime() - this.lastRecBlock.timestamp.getTime();
					}
				}
			}
			catch (System.Exception exception)
			{
				TraceLogger.LogException(exception);
			}
			// In the refused state the socket is kept open so ReadWorker can still resume on new
			// data; in every other state the socket is closed and listeners are told a reconnect
			// is pending.
			if (this.state != STATE_REFUSED)
			{
				try
				{
					if (this.sock != null)
					{
						// The closing state keeps ReadWorker's resulting IOException from being
						// reported as a lost connection.
						this.state = STATE_CLOSING;
						this.sock.close();
					}
				}
				catch (IOException closeException)
				{
					TraceLogger.LogException(closeException);
				}
				this.sock = null;
				this.state = STATE_WAITING_FOR_AUTO_RECONNECT;
				base.fireConnectionEvent(ConnectionEvent.READY_TO_RECONNECT);
			}
			date.setTime(date.getTime() + delay);
			this.autoReconnectTimer = new Timer();
			this.autoReconnectTimer.schedule(new OnlineConnection.AutoReconnectTask(this), date);
		}
	}

	/// Method startReadThread.

	private void startReadThread()
	{
		// Started only after connect succeeds; the new thread takes over instream, which connect
		// no longer reads.
		Runnable runnable = new OnlineConnection.ReadWorker(this);
		this.readThread = new Thread(runnable, "readThread");
		this.readThread.start();
	}

	public class ConnectWorker : Runnable
	{
		private OnlineConnection onlineConnection;

		public ConnectWorker(OnlineConnection onlineConnection)
		{
			this.onlineConnection = onlineConnection;
			if (onlineConnection == null)
			{
				ObjectImpl.getClass(onlineConnection);
			}
		}

		/// <summary>
		/// Runs the handshake, then on success sets connected, starts the read thread and fires
		/// CONNECTED. This order lets the read thread's loop see a non-idle state.
		/// </summary>
		public virtual void run()
		{
			SSACommException ex = null;
			try
			{
				this.onlineConnection.connect();
				this.onlineConnection.state = STATE_CONNECTED;
				this.onlineConnection.startReadThread();
				this.onlineConnection.fireConnectionEvent(ConnectionEvent.CONNECTED);
			}
			catch (SSACommException commException)
			{
				TraceLogger.LogException(commException);
				// A network error during the handshake is reported to listeners as an unsupported
				// host.
				if (commException.getCode() == SSACommException.NETIO_ERROR)
				{
					ex = new SSACommException(SSACommException.UNSUPPORTED_HOST);
				}
				else
				{
					ex = commException;
				}
			}
			catch (IOException exception)
			{
				TraceLogger.LogException(exception);
				ex = new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			if (ex != null)
			{
				// If cancel ran meanwhile, the failure is reported as a user abort; otherwise the
				// socket is closed here. Both paths end idle, so start can be called again.
				if (this.onlineConnection.state == STATE_CONNECTING_CANCELED)
				{
					ex = new SSACommException(SSACommException.USER_ABORT);
					this.onlineConnection.state = STATE_IDLE;
				}
				else
				{
					this.onlineConnection.state = STATE_CONNECTING_CANCELED;
					try
					{
						if (this.onlineConnection.sock != null)
						{
							this.onlineConnection.sock.close();
						}
					}
					catch (System.Exception exception)
					{
						TraceLogger.LogException(exception);
					}
					this.onlineConnection.state = STATE_IDLE;
				}
				this.onlineConnection.fireConnectionEvent(ConnectionEvent.CONNECTION_FAILED, ex);
			}
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}

	public class ReconnectWorker : Runnable
	{
		private OnlineConnection onlineConnection;

		public ReconnectWorker(OnlineConnection onlineConnection)
		{
			this.onlineConnection = onlineConnection;
			if (onlineConnection == null)
			{
				ObjectImpl.getClass(onlineConnection);
			}
		}

		/// <summary>
		/// Same handshake as ConnectWorker but fires RECONNECTED on success; on failure it fires no
		/// event itself.
		/// </summary>
		public virtual void run()
		{
			SSACommException ex = null;
			try
			{
				this.onlineConnection.connect();
				this.onlineConnection.state = STATE_CONNECTED;
				this.onlineConnection.startReadThread();
				this.onlineConnection.fireConnectionEvent(ConnectionEvent.RECONNECTED);
			}
			catch (SSACommException commException)
			{
				TraceLogger.LogException(commException);
				if (commException.getCode() == SSACommException.NETIO_ERROR)
				{
					ex = new SSACommException(SSACommException.UNSUPPORTED_HOST);
				}
				else
				{
					ex = commException;
				}
			}
			catch (IOException exception)
			{
				TraceLogger.LogException(exception);
				ex = new SSACommException(SSACommException.UNSUPPORTED_HOST);
			}
			if (ex != null)
			{
				// A cancel during the attempt ends in a full disconnect. Any other failure
				// schedules another timed attempt, whether or not autoReconnect is set, so retries
				// continue until one succeeds or is cancelled.
				if (this.onlineConnection.state == STATE_CONNECTING_CANCELED)
				{
					ex = new SSACommException(SSACommException.USER_ABORT);
					this.onlineConnection.disconnect();
				}
				else
				{
					this.onlineConnection.startAutoReconnectTimer();
				}
			}
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}

	public class ReadWorker : Runnable
	{
		private OnlineConnection onlineConnection;

		public ReadWorker(OnlineConnection onlineConnection)
		{
			this.onlineConnection = onlineConnection;
			if (onlineConnection == null)
			{
				ObjectImpl.getClass(onlineConnection);
			}
		}

		/// <summary>
		/// Reads until the state becomes idle, appending data to readBuffer and turning timeouts
		/// and failures into state changes and events.
		/// </summary>
		public virtual void run()
		{
			try
			{
				if (this.onlineConnection.sock != null)
				{
					this.onlineConnection.sock.setSoTimeout(this.onlineConnection.refuseTimeout);
				}
				while (this.onlineConnection.state != STATE_IDLE)
				{
					ByteBuffer byteBuffer = null;
					try
					{
						byteBuffer = this.onlineConnection.receiveMessage();
					}
					catch (SocketTimeoutException exception)
					{
						TraceLogger.LogException(exception);
						// Only the first timeout after connected data raises REFUSED; later
						// timeouts while refused or lost are logged, and the loop keeps reading.
						if (this.onlineConnection.state != STATE_REFUSED && this.onlineConnection.state != STATE_CONNECTION_LOST)
						{
							this.onlineConnection.state = STATE_REFUSED;
							if (this.onlineConnection.autoReconnect)
							{
								this.onlineConnection.startAutoReconnectTimer();
							}
							this.onlineConnection.fireConnectionEvent(ConnectionEvent.REFUSED, new SSACommException(SSACommException.TIMEOUT));
							TraceLogger.LogExceptionMessage("Connection to SSA server refused!");
						}
						continue;
					}
					// Data arriving while refused resumes the connection and cancels any pending
					// reconnect timer.
					if (this.onlineConnection.state == STATE_REFUSED)
					{
						this.onlineConnection.state = STATE_CONNECTED;
						if (this.onlineConnection.autoReconnect && this.onlineConnection.autoReconnectTimer != null)
						{
							this.onlineConnection.autoReconnectTimer.cancel();
							this.onlineConnection.autoReconnectTimer = null;
						}
						this.onlineConnection.fireConnectionEvent(ConnectionEvent.RESUMED);
					}
					// limit() is the byte count of this read, so limit() * 8 bits are appended;
					// the result is the buffer's new bit length.
					int bitLength = this.onlineConnection.readBuffer.addBytesToEnd(byteBuffer.array(), byteBuffer.limit() * 8);
					if (OnlineConnection.tsSSIBytesEnabled)
					{
						OnlineConnection.tsSSIBytes.TraceInformation(string.Format("OnlineConnection[{0}] - Added {1} bytes of data to readBuffer which is now {2} bytes long", this.onlineConnection.destination, System.Convert.ToString(byteBuffer.limit()), System.Convert.ToString(bitLength / 8)));
					}
					if (OnlineConnection.tsSSIEnabled)
					{
						OnlineConnection.tsSSI.TraceInformation(string.Format("OnlineConnection[{0}] - Added {1} bytes of data to readBuffer which is now {2} bytes long", this.onlineConnection.destination, System.Convert.ToString(byteBuffer.limit()), System.Convert.ToString(bitLength / 8)));
					}
				}
			}
			catch (IOException ex)
			{
				TraceLogger.LogException(ex);
				// Failures while closing or idle end the thread quietly. Only a connected or
				// refused connection reports CONNECTION_LOST, passing an SSACommException through
				// as is and wrapping any other exception.
				if (this.onlineConnection.state == STATE_CONNECTED || this.onlineConnection.state == STATE_REFUSED)
				{
					this.onlineConnection.state = STATE_CONNECTION_LOST;
					SSACommException lostException;
					if (this.onlineConnection.autoReconnect)
					{
						lostException = ((!(ex is SSACommException)) ? new SSACommException(SSACommException.CONNECTION_LOST) : ((SSACommException)ex));
						this.onlineConnection.fireConnectionEvent(ConnectionEvent.CONNECTION_LOST, lostException);
						this.onlineConnection.startAutoReconnectTimer();
					}
					else
					{
						lostException = ((!(ex is SSACommException)) ? new SSACommException(SSACommException.CONNECTION_LOST) : ((SSACommException)ex));
						this.onlineConnection.fireConnectionEvent(ConnectionEvent.CONNECTION_LOST, lostException);
						TraceLogger.LogExceptionMessage("Connection to SSA server lost!");
					}
				}
			}
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}

	public class AutoReconnectTask : TimerTask
	{
		private OnlineConnection onlineConnection;

		public AutoReconnectTask(OnlineConnection onlineConnection)
		{
			this.onlineConnection = onlineConnection;
			if (onlineConnection == null)
			{
				ObjectImpl.getClass(onlineConnection);
			}
		}

		public override void run()
		{
			// Holds the connection's monitor, the one the synchronized methods use, so cancel,
			// start and restart cannot run between the reset and the restart.
			lock (this.onlineConnection)
			{
				// If the socket was left open, as in the refused state, it is closed here, with a
				// one-second pause before reconnecting.
				if (this.onlineConnection.state != STATE_WAITING_FOR_AUTO_RECONNECT)
				{
					try
					{
						if (this.onlineConnection.sock != null)
						{
							this.onlineConnection.state = STATE_CLOSING;
							this.onlineConnection.sock.close();
							Thread.sleep(1000L);
						}
					}
					catch (IOException exception)
					{
						TraceLogger.LogException(exception);
					}
					catch (InterruptedException interrupted)
					{
						TraceLogger.LogException(interrupted);
					}
					this.onlineConnection.sock = null;
					this.onlineConnection.fireConnectionEvent(ConnectionEvent.READY_TO_RECONNECT);
				}
				// Clearing the timer before restart lets a failed reconnect schedule a new one;
				// forcing idle meets restart's precondition.
				this.onlineConnection.autoReconnectTimer = null;
				this.onlineConnection.state = STATE_IDLE;
				try
				{
					this.onlineConnection.restart();
				}
				catch (SSACommException restartException)
				{
					TraceLogger.LogException(restartException);
					TraceLogger.LogExceptionMessage("Restart connection failed");
				}
			}
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}

	/// <summary>
	/// One receive record: the byte count and the creation time used by the ten-second window.
	/// </summary>
	private class RecBlock
	{
		public int countOfBytes;

		private OnlineConnection onlineConnection;

		public Date timestamp;

		public RecBlock(OnlineConnection onlineConnection, int countOfBytes)
		{
			this.onlineConnection = onlineConnection;
			if (onlineConnection == null)
			{
				ObjectImpl.getClass(onlineConnection);
			}
			this.timestamp = new Date();
			this.countOfBytes = countOfBytes;
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
}
