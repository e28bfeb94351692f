namespace data.enums
{
	/// <summary>
	/// The kinds of call end (the CallPartyTypeEnum value of CallEnd.type) under the names of the
	/// end's field that describes it, and the end states an end of a kind reports.
	/// </summary>
	public sealed class CallEndType
	{
		public const int ID_EXTERNAL_TRUNK = CallPartyTypeEnum.TRUNK;
		public const int ID_EXTENSION = CallPartyTypeEnum.USER;
		public const int ID_DATA_SERVICES = CallPartyTypeEnum.DATA;
		public const int ID_VM_ENTRY_POINT = CallPartyTypeEnum.VOICE_MAIL_CALL_FLOW;
		public const int ID_MAILBOX = CallPartyTypeEnum.VOICE_MAIL_BOX;
		public const int ID_PARK_SLOT = CallPartyTypeEnum.PARK_SLOT;
		public const int ID_CONFERENCE_CIRCUIT = CallPartyTypeEnum.CONFERENCE;
		public const int ID_TERMINATING_TRUNK_TRANSLATION = CallPartyTypeEnum.TARGET_LIST;
		public const int ID_EXHAUST = CallPartyTypeEnum.PAGING;
		public const int ID_AA_NAME = CallPartyTypeEnum.AUTO_ATTENDANT;
		public const int ID_SPLIT = CallPartyTypeEnum.QUEUE;
		public const int ID_CALL_VECTORING = CallPartyTypeEnum.CALL;
		public const int ID_MULTICAST = CallPartyTypeEnum.MULTICAST;
		public const int ID_ANNOUNCEMENT = CallPartyTypeEnum.ANNOUNCEMENT;
		public const int ID_TELECOMMUTER_HELPER = CallPartyTypeEnum.TELECOMMUTER_HELPER;
		public const int ID_MOBILE_TWIN_HELPER = CallPartyTypeEnum.MOBILE_TWIN_HELPER;
		public const int ID_ARS_FORM = CallPartyTypeEnum.ARS_FORM;

		private CallEndType()
		{
		}

		/// <summary>End states of an exhaust end.</summary>
		public sealed class Exhaust
		{
			public const int ID_ANNOUNCEMENT = CallPartyStateEnum.CONNECTED_ANNOUNCEMENT;

			private Exhaust()
			{
			}
		}

		/// <summary>End states of a queue (split) end.</summary>
		public sealed class Split
		{
			public const int ID_ANNOUNCEMENT = CallPartyStateEnum.QUEUEING_ANNOUNCEMENT;

			private Split()
			{
			}
		}
	}
}
