/*
 * Holds the state of one call for the statistics code: its identifiers, target and via sources,
 * overflow source, answer and presentation times, lost flag and switch event time, mostly exposed
 * as plain get/set properties. Overflow is judged by comparing the overflow source with the via
 * source. ToString builds a one-line log description and adds extra detail for answered and
 * presented-to-HG events. Clone gives an independent copy because every field is a value type.
 */
using System;
using System.Text;

using Galdevia.Sbcc.Statistics.Interfaces;

namespace Galdevia.Sbcc.Statistics
{
	public class CallEvent : ICloneable
	{
		private CallStatusEnum		_callStatus;
		private int					_callId;
		private int					_targetId;
		private int					_viaSource;
		private int					_overflowedSource;
		private bool				_answeredByMember;
		private int					_agentTimeToAnswer;
		private int					_answerTimeSeconds;
		private int					_callPresentedTimeSeconds;
		private bool				_callLost;
		/// <summary>
		/// Internal rather than private, so other code in the assembly can set it directly; it
		/// starts at DateTime.MinValue.
		/// </summary>
		internal DateTime			_lostThresholdExpireTime;
		private DateTime			_switchEventTime;
		private Guid				_callRefGuid;
		private Guid				_callEndRefGuid;
		private bool				_rootItem;
		private bool				_internalCall;			// used to determine if call is internal or incoming
		private bool				_externalCall;			// used to determine if call is inbound that came from a trunk in

		public int AgentTimeToAnswer
		{
			get
			{ return _agentTimeToAnswer; }
			set
			{ _agentTimeToAnswer = value; }
		}

		/// <summary>
		/// A call counts as overflowed only if an overflow source above zero was set and it differs
		/// from the via source; for example, via 5 with overflow 7 gives true, while overflow 5 or
		/// 0 gives false.
		/// </summary>
		private bool IsOverflowed()
		{
			bool bIsOverflowed = false;
			if (_overflowedSource > 0 && _overflowedSource != _viaSource)
			{
				bIsOverflowed = true;
			}
			return bIsOverflowed;
		}

		/// <summary>
		/// The OverflowAnswerdByOverflowedAgent method returns the overflow answer state of the call
		/// </summary>
		/// <returns>OverflowAnswered state</returns>
		private bool OverflowAnswerdByOverflowedAgent()
		{
			// True means the call overflowed and was not answered by a member; a call that never
			// overflowed gives false whatever its answered state.
			bool bIsOverflowAnswered = false;
			if (IsOverflowed())
			{
				bIsOverflowAnswered = AnsweredByMember ? false : true;
			}
			return bIsOverflowAnswered;
		}
		public bool AnsweredByMember
		{
			get { return _answeredByMember; }
			set { _answeredByMember = value; }
		}
		public int OverflowedSource
		{
			get { return _overflowedSource; }
			set { _overflowedSource = value; }
		}
		public bool CallLost
		{
			get { return _callLost; }
			set { _callLost = value; }
		}
		public DateTime SwitchEventTime
		{
			get { return _switchEventTime; }
			set { _switchEventTime = value; }
		}


		/// <summary>
		/// Answered-by-member defaults to true, so a call counts as member-answered until it is set
		/// otherwise; the status, GUIDs and call-type flags keep their default values.
		/// </summary>
		public CallEvent()
		{
			_lostThresholdExpireTime = DateTime.MinValue;
			_switchEventTime = DateTime.MinValue;
			_callId = 0;
			_targetId = 0;
			_viaSource = 0;
			_answerTimeSeconds = 0;
			_callPresentedTimeSeconds = 0;
			_overflowedSource = 0;
			_answeredByMember = true;

		}

		public CallStatusEnum CallStatus
		{
			get { return _callStatus; }
			set { _callStatus = value; }
		}
		public int ViaSource
		{
			get { return _viaSource; }
			set { _viaSource = value; }
		}
		public Guid CallEndRefGuid
		{
			get { return _callEndRefGuid; }
			set { _callEndRefGuid = value; }
		}
		public int TargetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}
		public int CallId
		{
			get { return _callId; }
			set { _callId = value; }
		}
		public Guid CallRefGuid
		{
			get { return _callRefGuid; }
			set { _callRefGuid = value; }
		}
		public int AnswerTimeSeconds
		{
			get { return _answerTimeSeconds; }
			set { _answerTimeSeconds = value; }
		}
		public int CallPresentedTimeSeconds
		{
			get { return _callPresentedTimeSeconds; }
			set { _callPresentedTimeSeconds = value; }
		}
		public bool RootItem
		{
			get { return _rootItem; }
			set { _rootItem = value; }
		}
		public bool InternalCall
		{
			get { return _internalCall; }
			set { _internalCall = value; }
		}
		public bool ExternalCall
		{
			get { return _externalCall; }
			set { _externalCall = value; }
		}

		public override string ToString()
		{
			StringBuilder statusSB = new StringBuilder();
			statusSB.Append("CallEvent: Details = CallID = ");
			statusSB.Append(_callId);
			statusSB.Append(" Target = ");
			statusSB.Append(_targetId);
			statusSB.Append(" Via = ");
			statusSB.Append(_viaSource);
			statusSB.Append(" EventType = ");
			statusSB.Append(_callStatus.ToString());
			statusSB.Append(" AnsTime = ");
			statusSB.Append(_answerTimeSeconds);
			statusSB.Append(" CallPresentedTime = ");
			statusSB.Append(_callPresentedTimeSeconds);
			statusSB.Append(" OverFlowSrc = ");
			statusSB.Append(_overflowedSource);
			statusSB.Append(" AnsByMem = ");
			statusSB.Append(_answeredByMember);
			// Only answered and presented-to-HG events get extra text, and any other status stops
			// after the common fields. The presented case writes the presented time a second time.
			switch (_callStatus)
			{
				case CallStatusEnum.CallAnswered:
					{
						statusSB.Append(" Agent Connected");
						statusSB.Append(" Agent AnsTime Secs = ");
						statusSB.Append(AgentTimeToAnswer.ToString());
						break;
					}
				case CallStatusEnum.CallPresentedToHG:
					{
						statusSB.Append(" HG Presented");
						statusSB.Append(" CallPresentedTime = ");
						statusSB.Append(_callPresentedTimeSeconds);
						break;
					}
			}
			return statusSB.ToString();
		}

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone makes a shallow copy, which is enough here because every field is a
		/// value type (enum, int, bool, DateTime, Guid), so the copy shares no state with the
		/// original.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.MemberwiseClone();
		}
		/// <summary>
		/// Typed wrapper, so callers get a CallEvent without casting the result of the explicit
		/// interface method.
		/// </summary>
		public CallEvent Clone()
		{
			return (CallEvent)((ICloneable)this).Clone();
		}

		#endregion
	}
}
