using System;
using Galdevia.Sbcc.EventLogging;

namespace comm
{
	/// <summary>
	/// SSI (SSA Integration Protocol) class holds constants of the protocol.
	/// SSI Exchange
	/// Requestor                         Provider
	/// |-------------------------------->|
	/// Retrieve data request
	/// Monitor data request
	/// Stop monitoring data request
	/// |<--------------------------------|
	/// Start of requested data
	/// Retrieve data request fulfilled
	/// Monitor data request fulfillment
	/// Component state request fulfillment
	/// Monitor data
	/// End of data block
	/// 
	/// SSA Data Structure
	/// The SSA data structure conforms to the concept "Shared Data Triple Structure":
	/// 
	/// Data Structure
	/// Data Structure is used to represent a conceptual view of
	/// the managed object, independent of the its implementation.
	/// The Data Structure consists of
	/// a collection of related data, named ComponentData.
	/// 
	/// ComponentData is a single composite of data and component
	/// state that belongs together logically. A component has an identifier
	/// rep-resented by a nested structure. Each nested structure level
	/// represents a component belonging to the node above it.
	/// 
	/// For example, the identifier of a component could consist of a juncture
	/// identifier, a slot/channel identifier, and finally a port identifier
	/// (more about components further down). ComponentData also has a state
	/// that can take values enabled or disabled. If disabled, the
	/// field values of that component need not be up to date.
	/// A ComponentData item can hold one or more FieldValues,
	/// each representing a Field. In addition to field values, it also holds
	/// a flag to indicate that a field has been deleted. Note that all component
	/// instances of one component type hold identical field sets,
	/// but may hold different component state and different field values.
	/// 
	/// Data Dictionary
	/// Data Dictionary is used to represent component- and field definitions.
	/// Definition files can be found in subdirectories to the SSA program
	/// directories. See "SSA Service Architecture" paragraph for a detailed
	/// description of files.
	/// 
	/// Component Definitions
	/// Component definitions are used to define the static representation of data. To start with,
	/// each component has a category represented by a component class. Examples of
	/// component classes is link and board. Examples of component types are link, digital
	/// trunk and symmetric link, and S4108 interface board. Each component type has an
	/// associated component class. Component class and type names are kept in symbol files
	/// for easy access from clients.
	/// When a component is monitored, it is located within a component tree hierarchy. The
	/// order within the hierarchy is decided by the indexing level. Some component types have
	/// a deep representation while other are shallow, for example the switch has indexing level
	/// zero while a link type has indexing level three (juncture, slot, channel). At the bottom of
	/// every component tree there is a port or extension.
	/// Each component type also has an indexing profile. The indexing prifile
	/// decides the way component instances will be indexed within the tree. Indexing types are switch,
	/// port, board and by-port numbering. For example a digital trunk component is indexed by-port,
	/// which means that slot number is synthesized as the port number, divided by four.
	/// 
	/// Field Definitions
	/// Each component type holds a set of fields with attributes as type properties.
	/// Each field definition is identified by a name and has a type definition,
	/// which in turn consists of base type with optional range and valid character information
	/// when applicable.
	/// </summary>
	public class SSI
	{
		/// <summary>
		/// COMMAND_SHORT_COMMAND_LEN is for length of sdp command if it does not
		/// include field value. This length contains ssa_message_length(2 bytes)
		/// and ssa_message_id(1 byte). Length of SDP (Service Dependent Part)
		/// sdp_command_length(2 bytes) and sdp_command_id(1 byte) is not included.
		/// </summary>
		public const int SHORT_COMMAND_LEN = 3;
		/// <summary>
		/// COMMAND_SINGLE_FIELD_VALUE means that a single field value is included in the command.
		/// </summary>
		public const int COMMAND_SINGLE_FIELD_VALUE = 0;
		/// <summary>
		/// COMMAND_STRUCTURED_FIELD_VALUES means that one or more field values are included in the command.
		/// </summary>
		public const int COMMAND_STRUCTURED_FIELD_VALUES = 1;
		/// <summary>
		/// The least value of sdp_command_id. The following constants are used
		/// to check if a command has a field value included.
		/// </summary>

		public const int COMMAND_FIELD_DELETED = 2;
		/// <summary>
		/// COMMAND_LONG_COMMAND_LEN is for value length of sdp command length.
		/// This length contains SDP (Service Dependent Part) specific part:
		/// sdp_command_length(2 bytes) and sdp_command_id(1 byte).
		/// </summary>
		public const int LONG_COMMAND_LEN = 6;
		/// <summary>
		/// Retrieve data. 10.3 Retrieve Data Request
		/// <pre>
		/// [IN]  sdp_len[2]      rdr_len[4]      requestor
		/// previous_target_data_size[2]      target_data_size[2]
		/// [OUT] start_data_stream(36)  fulfilled(32)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_RETRIEVE_DATA = 32;
		
		/// <summary>
		/// Retrieve data. 10.8 Monitor Data Request
		/// <pre>
		/// [IN]  sdp_len[2]      mdr_len[4]      requestor
		/// [OUT] start_data_stream(36)  fulfilled(33)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_MONITOR_DATA = 33;
		
		/// <summary>
		/// Sits between Monitor Data (33) and Stop Monitoring (35). Request ids 32 to 38 are
		/// consecutive, so a new request needs a value outside that run.
		/// </summary>
		public const int COMMAND_MONITOR_UNTIL_DELETE_DATA = 34;
		
		/// <summary>
		/// Retrieve data. 10.12 Stop Monitoring
		/// <pre>
		/// [IN]  sdp_len[2]      sdr_len[4]
		/// [OUT] start_data_stream(36)  fulfilled(35)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_STOP_MONITORING_DATA = 35;
		
		/// <summary>
		/// Same value as COMMAND_START_OF_REQUESTED_DATA, the start_data_stream marker in the
		/// response layouts above. A C# switch over command ids therefore cannot hold both as
		/// separate case labels.
		/// </summary>
		public const int COMMAND_MONITOR_FULL_DATA_STRUCTURE = 36;
		
		/// <summary>
		/// Same value as COMMAND_END_OF_DATA_BLOCK, the end_data_block marker in every response
		/// layout above, so the same switch restriction applies.
		/// </summary>
		public const int COMMAND_STOP_MONITOR_FULL_DATA_STRUCTURE = 37;
		
		/// <summary>
		/// Last of the consecutive request ids 32 to 38. The ids 41 to 46 follow after a gap, and
		/// 41 and 42 are each shared by two constants.
		/// </summary>
		public const int COMMAND_RETRIEVE_FULL_DATA_SNAPSHOT = 38;
		/// <summary>
		/// Execute command. 10.13 Execute
		/// <pre>
		/// [IN]  sdp_len[2]      x_len[4]      requestor
		/// DIRECTORY -d<DIR_ID> -a<ACTION_ID> -a<ACTION_ARG>
        /// or SENDFILE -d<DIR_ID> -x<EXECUTE_OPTION> -path<DEFAULT_SEND_PATH> -file<FILE_PATH> -sendpath<SEND_PATH>
        /// or DELETEFILE -d<DIR_ID> -file<FILENAME_OR_PATH>
        /// or DIAG -p<PORT_PART_NUMBER> -c<CHANNEL-or-CARD-NUMBER>...
		/// [OUT] start_data_stream(36)  fulfilled(33)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_EXECUTE_COMMAND = 41;
		
		/// <summary>
		/// Retrieve snapshot data and monitor. 
		/// <pre>
		/// [IN]  sdp_len[2]      rdsr_len[4]      requestor
		/// previous_target_data_size[2]      target_data_size[2]
		/// [OUT] start_data_stream(36)  configuration  fulfilled(32)  monitordata fulfilled(33)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_RETRIEVE_CONFIG_AND_MONITOR_FULL_DATA_STRUCTURE = 42;
		
		/// <summary>
		/// Retrieve snapshot data and monitor. 
		/// <pre>
		/// [IN]  sdp_len[2]      rdsr_len[4]      requestor
		/// previous_target_data_size[2]      target_data_size[2]
		/// [OUT] start_data_stream(36)  configuration  fulfilled(32)  monitordata fulfilled(33)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_RETRIEVE_CONFIG_AND_FULL_DATA_SNAPSHOT = 44;
		
		/// <summary>
		/// Retrieve data. COMMAND_ENABLE_TIME_STAMPING
		/// <pre>
		/// [IN]  sdp_len[2]      0x45   0x00     requestor
		/// [OUT] start_data_stream(36)  fulfilled(45)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_ENABLE_TIME_STAMPING = 45;
		
		/// <summary>
		/// Retrieve data. COMMAND_DISABLE_TIME_STAMPING
		/// <pre>
		/// [IN]  sdp_len[2]      0x46   0x00     requestor
		/// [OUT] start_data_stream(36)  fulfilled(46)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_DISABLE_TIME_STAMPING = 46;
		/// <summary>
		/// COMMAND_START_OF_REQUESTED_DATA.
		/// The Start of Requested Data Command is part of the response
		/// on a Retrieve Data Request, Monitor Data Request, Stop Monitoring
		/// Request or Execute Command and performs the following functions:
		/// 1. Indicates that a SDP Command (Service Dependent Part) follows.
		/// 2. Marks the beginning of all requested data (no message).
		/// <pre>
		/// [OUT] sdp_len[2]   0x24   0x00
		/// </pre>
		/// </summary>
		public const int COMMAND_START_OF_REQUESTED_DATA = 36;
		/// <summary>
		/// COMMAND_END_OF_DATA_BLOCK.
		/// The End of Data Block Command is part of the response on
		/// a Retrieve Data Request, Monitor Data Request, Stop Monitoring
		/// Request or Execute Command and performs the following functions:
		/// 1. Indicates that a SDP Command (Service Dependent Part) follows.
		/// 2. Marks the end of data of all requested data.
		/// <pre>
		/// [OUT] sdp_len[2]   0x24   0x00
		/// </pre>
		/// </summary>
		public const int COMMAND_END_OF_DATA_BLOCK = 37;
		/// <summary>
		/// Execute command. 10.13.2 Command Response: insufficient privilege
		/// <pre>
		/// [IN]  sdp_len[2]      x_len[4]      requestor
		/// EXECUTE<CMD_ID>  <ARGS>
		/// [OUT] start_data_stream(36)  fulfilled(33)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_INSUFFICIENT_PRIVILEGE = 41;
		/// <summary>
		/// Execute command. 10.13.2 Command Response: execute response
		/// Application data <FILE-DATA> length is length of command
		/// less 3 bytes for SDR 2 bytes 0x25 0x00 and 1 byte 0x29.
		/// <pre>
		/// [IN]  sdp_len[2]      x_len[4]      requestor
		/// LIST -d<DIR_ID> [-filetype <FILETYPE>]
		/// [OUT] start_data_stream(36)
		/// OUTPUT  RESULT_CODE  "<FILE-DATA>"
		/// end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_EXECUTE_RESPONSE = 42;
		/// <summary>
		/// Execute command. 10.13.2 Command Response: request too large
		/// <pre>
		/// [IN]  sdp_len[2]      x_len[4]      requestor
		/// RETRIEVE -d<DIR_ID> -f FILENAME
		/// [OUT] start_data_stream(36)  fulfilled(* NONE *)  end_data_block(37)
		/// </pre>
		/// </summary>
		public const int COMMAND_REQUEST_TOO_LARGE = 43;
		/// <summary>
		/// COMMAND_TRANSPARENT for Software Maintainance 
		/// Does not include field value. This length contains SDP (Service
		/// Dependent Part) length field sdp_command_length(2 bytes) only.
		/// <pre>
		/// [OUT] xx_len[4]      data{1..2032}
		/// </pre>
		/// </summary>
		/// 
		public const int COMMAND_TRANSPARENT = 127;
		
		/// <summary>
		/// Failure cause is default set by SSI codebase
		/// </summary>
		public const int FAILURE_CAUSE_DEFAULT = 0;
		
		/// <summary>
		/// Failure cause is set when component id is lost
		/// </summary>
		public const int FAILURE_CAUSE_COMPONENT_ID_LOST = 1;
		
		/// <summary>
		/// It is a good idea to use getBytes("UTF-8") always together with forName("UTF-8")
		/// 
		/// Java String instance is made with UTF-16 but will be encoded with UTF-8 to be send via the socket.
		/// Since RFC2781 requires Unicode to be ecoded into UTF-16BE or UTF-16LE
		/// with optional byte order mark (0xfeff in UTF-16BE or 0xFFFE in UTF-16LE).
		/// This is the character encoding used to encode agent responses to Solaris agents since 3.6.1 release,
		/// and escaped unicode (0x0a => 0xc0 0x8a) was used for decoding.
		/// To decode them with raw UTF-8 (0x0a => 0x0a) in revised release use "UTF-8" after SOFTWARE FIX
		/// of the agent for agent with max 127 fields len. This guarantees that zero null (0x00) (does not
		/// interpret them as part of multibyte code index). e.g. new String(buf, 0, offset, "UTF-8")
		/// </summary>
		public const string CHAR_ENCODING = "UTF-8";
	}
}
