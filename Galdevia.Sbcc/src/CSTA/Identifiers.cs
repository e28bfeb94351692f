/*
 * Keeps the digit and name strings that identify a call, and the flags that say which parts of a
 * call changed, and copies each set from another instance with Assign. For the digits, Assign
 * first resets Changed and then passes each copied field through UpdateValue. Afterwards Changed
 * says whether anything differed and ChangedCount says how many fields did. The differences class
 * copies its flags straight across without comparing them.
 */
using System;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Devices;


namespace Galdevia.Sbcc.CSTA
{
	[CLSCompliant(true)]
	public class CSTADigitsIdentifier: IDigitsIdentifier
	{
		// internal reporting variable to ascertain if
		// anything has changed in this cycle and therefore
		// has to be promulgated upwards
		private bool _changed = false;
		/// <summary>
		/// Setting true marks a change and adds one to ChangedCount; setting false clears the flag
		/// and zeroes the count, so the count only grows between resets.
		/// </summary>
		public bool Changed
		{
			get { return _changed; }
			set
			{
				if (value)
				{
					_changed = value;
					_changedCount++;
				}
				else
				{
					_changed = value;
					_changedCount = 0;
				}
			}
		}
		/// <summary>
		/// Number of times Changed was set to true since it was last set to false; after Assign
		/// this equals the number of fields that differed.
		/// </summary>
		private int _changedCount = 0;
		public int ChangedCount
		{
			get { return _changedCount; }
		}

		#region IDigitsIdentifier Members
		/// <summary>
		/// All identifiers start as empty strings rather than null.
		/// </summary>
		string _campaignId = string.Empty;
		string _numberDialled = string.Empty;
		string _dDI = string.Empty;
		string _cli = string.Empty;
		string _callerId = string.Empty;
		string _callerName = string.Empty;
		string _calledName = string.Empty;
		string _digitsToCTO = string.Empty;
		string _originalId = string.Empty;
		string _relatedCallId = string.Empty;

		public string CampaignId
		{
			get { return _campaignId; }
			set { _campaignId = value; }
		}
		public string NumberDialled
		{
			get { return _numberDialled; }
			set { _numberDialled = value; }
		}
		public string DDI
		{
			get { return _dDI; }
			set { _dDI = value; }
		}
		public string CLI
		{
			get { return _cli; }
			set { _cli = value; }
		}
		public string CallerId
		{
			get { return _callerId; }
			set { _callerId = value; ; }
		}
		public string CallerName
		{
			get { return _callerName; }
			set { _callerName = value; }
		}
		public string CalledName
		{
			get { return _calledName; }
			set { _calledName = value; }
		}
		public string DigitsToCTO
		{
			get
			{
				return _digitsToCTO;
			}
			set
			{
				_digitsToCTO = value;
			}
		}
		public string OriginalId
		{
			get
			{
				return _originalId;
			}
			set
			{
				_originalId = value;
			}
		}
		public string RelatedCallId
		{
			get
			{
				return _relatedCallId;
			}
			set
			{
				_relatedCallId = value;
			}
		}
		#endregion


		#region ICloneable Members
		/// <summary>
		/// Copies the dialled number, DDI, CLI, caller and called details, CTO digits and the
		/// original and related call ids from value. Example: if value differs only in CLI and
		/// CallerName, Changed ends true and ChangedCount ends at 2.
		/// </summary>
		public void Assign(CSTADigitsIdentifier value)
		{
			// The reset must come first so the count reflects only this call of Assign.
			Changed = false; // reset
			UpdateValue(ref _numberDialled, value._numberDialled);
			UpdateValue(ref _dDI, value._dDI);
			UpdateValue(ref _cli, value._cli);
			UpdateValue(ref _callerId, value._callerId);
			UpdateValue(ref _callerName, value._callerName);
			UpdateValue(ref _calledName, value._calledName);
			UpdateValue(ref _digitsToCTO, value._digitsToCTO);
			UpdateValue(ref _originalId, value._originalId);
			UpdateValue(ref _relatedCallId, value._relatedCallId);
		}
		/// <summary>
		/// Overwrites the field only when the new value differs, then records the change. The
		/// is-string test is a null check. A non-null field is compared with Equals, which is
		/// ordinal and case-sensitive, so "ab" to "AB" counts as a change, and a null value also
		/// replaces it. A null field takes any non-null value, and null to null changes nothing.
		/// </summary>
		private void UpdateValue(ref string property, string value)
		{
			if (property is string)
			{
				if (!property.Equals(value))
				{
					property = value;
					Changed = true;
				}
			}
			else
			{
				if (value is string)
				{
					property = value;
					Changed = true;
				}
			}
		}
		#endregion
	}


	/// <summary>
	/// Flag set describing how a call's legs differ between updates; the two IsNew flags have no
	/// public property and are reached only through Assign.
	/// </summary>
	[CLSCompliant(true)]
	public class CSTAIdentifierDifferences: IIdentifierDifferences
	{
		// here we need some way of representing if the changes are because
		// a new object (leg) was created because they were not there before, or are they
		// because they were there and dynamic information changed
		#region state flags
		private bool _initiatorIsNew = false;
		private bool _initiatorChanged = false;
		private bool _initiatorStateChanged = false;
		private bool _receiverIsNew = false;
		private bool _receiverChanged = false;
		private bool _receiverStateChanged = false;
		private bool _accountCodeChanged = false;
		private bool _targetChanged = false;
		private bool _huntgroupTargetChanged = false;
		private bool _overflowChanged = false;
		private bool _transferChanged = false;
		private bool _scnChanged = false;

		public bool InitiatorChanged
		{
			get { return _initiatorChanged; }
			set { _initiatorChanged = value; }
		}
		public bool InitiatorStateChanged
		{
			get { return _initiatorStateChanged; }
			set { _initiatorStateChanged = value; }
		}
		public bool ReceiverChanged
		{
			get { return _receiverChanged; }
			set { _receiverChanged = value; }
		}
		public bool ReceiverStateChanged
		{
			get { return _receiverStateChanged; }
			set { _receiverStateChanged = value; }
		}
		public bool AccountCodeChanged
		{
			get { return _accountCodeChanged; }
			set { _accountCodeChanged = value; }
		}
		public bool TargetChanged
		{
			get { return _targetChanged; }
			set { _targetChanged = value; }
		}
		public bool HuntgroupTargetChanged
		{
			get { return _huntgroupTargetChanged; }
			set { _huntgroupTargetChanged = value; }
		}
		public bool OverflowChanged
		{
			get { return _overflowChanged; }
			set { _overflowChanged = value; }
		}
		public bool TransferChanged
		{
			get { return _transferChanged; }
			set { _transferChanged = value; }
		}

		public bool SCNChanged
		{
			get { return _scnChanged; }
			set { _scnChanged = value; }
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Copies all twelve flags, both IsNew flags included, from value with no comparison and no
		/// change counting.
		/// </summary>
		public void Assign(CSTAIdentifierDifferences value)
		{
			_initiatorChanged = value._initiatorChanged;
			_initiatorStateChanged = value._initiatorStateChanged;
			_receiverChanged = value._receiverChanged;
			_receiverStateChanged = value._receiverStateChanged;
			_accountCodeChanged = value._accountCodeChanged;
			_targetChanged = value._targetChanged;
			_huntgroupTargetChanged = value._huntgroupTargetChanged;
			_initiatorIsNew = value._initiatorIsNew;
			_receiverIsNew = value._receiverIsNew;
			_overflowChanged = value._overflowChanged;
			_transferChanged = value._transferChanged;
			_scnChanged = value._scnChanged;
		}

		#endregion
	}

}
