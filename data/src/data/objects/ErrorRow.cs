using System;
using System.Collections;
using System.Text;
using Cardinal = data.basictypes.Cardinal;
using Galdevia.Sbcc.EventLogging;
using comm;
using data.enums;
using data.basictypes;
using data.objects;
namespace data.objects  
{

	/// <summary> <code>ErrorRow</code> class models the SSI NUAPI ERRRORROW parameter
	/// type data structure and provide methods to manipulate it's fields.
	/// </summary>
	/// <seealso cref="BitArray">
	/// </seealso>
	/// <seealso cref="DataObject">
	/// </seealso>
	public class ErrorRow:DataObject
	{
		/// <summary>
		/// Kept as a constant so the class keeps the same serialization identifier as before when
		/// rows are stored or sent.
		/// </summary>
		private const long serialVersionUID = 1L;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// LOSS OF FRAME ALIGNMENT error ID.
		/// </summary>
		public const int ID_LOSS_OF_FRAME_ALIGNMENT = 0;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// FRAMING ERROR RECEIVED error ID.
		/// </summary>
		public const int ID_FRAMING_ERROR_RECEIVED = 1;

        /// <summary>This constant is the protocol ID of the row of port error table.
		/// CRC ERRROR RECEIVED error ID.
		/// </summary>
		public const int ID_CRC_ERROR_RECEIVED = 2;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// ALARM INDICATION SIGNAL error ID.
		/// </summary>
		public const int ID_ALARM_INDICATION_SIGNAL = 3;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// LOSS OF SIGNAL error ID.
		/// </summary>
		public const int ID_LOSS_OF_SIGNAL = 4;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// CODE VIOLATION ERRROR error ID.
		/// </summary>
		public const int ID_CODE_VIOLATION_ERROR = 5;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// RECEIVE AND TRANSMIT SLIPS error ID.
		/// </summary>
		public const int ID_RECEIVE_AND_TRANSMIT_SLIPS = 6;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// E BIT ERROR error ID.
		/// </summary>
		public const int ID_EBIT_ERROR = 7;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// ERRORED SECOND error ID.
		/// </summary>
		public const int ID_ERRORED_SECOND = 8;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// BURSTY ERRORED SECOND error ID.
		/// </summary>
		public const int ID_BURSTY_ERRORED_SECOND = 9;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// SEVERELY ERRORED SECOND error ID.
		/// </summary>
		public const int ID_SEVERELY_ERRORED_SECOND = 10;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// FAILED UNAVAILABLE SECOND error ID.
		/// </summary>
		public const int ID_FAILED_UNVAIBLABLE_SECOND = 11;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// BIPOLAR VIOLATION error ID.
		/// </summary>
		public const int ID_BIPOLAR_VIOLATION = 12;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// Clock slip error ID.
		/// </summary>
		public const int ID_CLOCK_SLIP = 13;

		/// <summary>This constant is the protocol ID of the row of port error table.
		/// Missed frame error ID.
		/// </summary>
		public const int ID_MISSED_FRAME = 14;

		/// <summary>Synchronization of data</summary>
		protected Cardinal lossOfFrameAlignment = null;

		/// <summary>Synchronization of data</summary>
		protected Cardinal framingErrorReceived = null;

		/// <summary>Synchronization of data</summary>
		protected Cardinal crcErrorReceived = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal alarmIndicationSignal = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal lossOfSignal = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal codeViolationError = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal receiveAndTransmitSlips = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal eBitError = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal erroredSecond = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal burstyErroredSecond = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal severelyErroredSecond = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal failedUnavailableSecond = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal bipolarViolation = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal clockSlip = null;

		/// <summary>Loss signal errors</summary>
		protected Cardinal missedFrame = null;


		/// <summary>The constructor method assigns <code>null</code> value to all
		/// fields.
		/// </summary>
		public ErrorRow()
		{
		}

		/// <summary>The constructor method assigns <code>null</code> value to all
		/// fields.
		/// 
		/// </summary>
		/// <param name="index">row index of the error port table
		/// </param>
		public ErrorRow(int index) : base(index)
		{
		}

		/// <summary>The overloaded constructor method assigns given values to all fields.
        /// 
		/// </summary>
		/// <param name="index">row index of the error port table
		/// </param>
		/// <param name="lossOfFrameAlignment">synchronization of data 
		/// </param>
		/// <param name="framingErrorReceived">synchronization of data 
		/// </param>
		/// <param name="crcErrorReceived">synchronization of data 
		/// </param>
		/// <param name="alarmIndicationSignal">loss signal errors
		/// </param>
		/// <param name="lossOfSignal">loss signal errors
		/// </param>
		/// <param name="codeViolationError">loss signal errors 
		/// </param>
		/// <param name="receiveAndTransmitSlips">loss signal errors
		/// </param>
		/// <param name="bitError">loss signal errors 
		/// </param>
		/// <param name="erroredSecond">loss signal errors
		/// </param>
		/// <param name="burstyErroredSecond">loss signal errors 
		/// </param>
		/// <param name="severelyErroredSecond">loss signal errors
		/// </param>
		/// <param name="failedUnavailableSecond">loss signal errors 
		/// </param>
		/// <param name="bipolarViolation">loss signal errors
		/// </param>
		/// <param name="clockSlip">loss signal errors
		/// </param>
		/// <param name="missedFrame">loss signal errors
		/// </param>
		public ErrorRow(int index
		, Cardinal lossOfFrameAlignment
		, Cardinal framingErrorReceived
		, Cardinal crcErrorReceived
		, Cardinal alarmIndicationSignal
		, Cardinal lossOfSignal
		, Cardinal codeViolationError
		, Cardinal receiveAndTransmitSlips
		, Cardinal bitError
		, Cardinal erroredSecond
		, Cardinal burstyErroredSecond
		, Cardinal severelyErroredSecond
		, Cardinal failedUnavailableSecond
		, Cardinal bipolarViolation
		, Cardinal clockSlip
		, Cardinal missedFrame) : base(index)
		{
			// Any argument may be null, which marks that counter as absent; ToString then leaves
			// it out of the listing.
			this.lossOfFrameAlignment = lossOfFrameAlignment;
			this.framingErrorReceived = framingErrorReceived;
			this.crcErrorReceived = crcErrorReceived;
			this.alarmIndicationSignal = alarmIndicationSignal;
			this.lossOfSignal = lossOfSignal;
			this.codeViolationError = codeViolationError;
			this.receiveAndTransmitSlips = receiveAndTransmitSlips;
			// The parameter is named bitError but fills eBitError, the field read by getEBitError
			// and printed as "EBit error".
			this.eBitError = bitError;
			this.erroredSecond = erroredSecond;
			this.burstyErroredSecond = burstyErroredSecond;
			this.severelyErroredSecond = severelyErroredSecond;
			this.failedUnavailableSecond = failedUnavailableSecond;
			this.bipolarViolation = bipolarViolation;
			this.clockSlip = clockSlip;
			this.missedFrame = missedFrame;
		}
        /// <summary>Method returns a report for an alarm indication signal.
        /// 
        /// </summary>
        /// <returns> report for an alarm indication signal
		/// </returns>
		public virtual Cardinal getAlarmIndicationSignal()
		{
			// Returns null when this counter was not set by a constructor or by decoding.
			return alarmIndicationSignal;
		}

		/// <summary>Method returns a report for a bipolar violation.
        /// 
        /// </summary>
        /// <returns> report for a bipolar violation
		/// </returns>
		public virtual Cardinal getBipolarViolation()
		{
			return bipolarViolation;
		}

		/// <summary>Method returns a bursty error second.
        /// 
        /// </summary>
        /// <returns> bursty error second
		/// </returns>
		public virtual Cardinal getBurstyErroredSecond()
		{
			return burstyErroredSecond;
		}

        /// <summary>Method returns a report for a clock slip.
        /// 
        /// </summary>
        /// <returns> clock slip
		/// </returns>
		public virtual Cardinal getClockSlip()
		{
			return clockSlip;
		}

		/// <summary>Method returns a report for a code violation error.
        /// 
        /// </summary>
        /// <returns> code violation error
		/// </returns>
		public virtual Cardinal getCodeViolationError()
		{
			return codeViolationError;
		}

		/// <summary>Method returns a CRC error.
        /// 
        /// </summary>
        /// <returns> CRC error
		/// </returns>
		public virtual Cardinal getCrcErrorReceived()
		{
			return this.crcErrorReceived;
		}

		/// <summary>Method returns a bit error.
        /// 
        /// </summary>
        /// <returns> bit error
		/// </returns>
		public virtual Cardinal getEBitError()
		{
			return eBitError;
		}
		/// <summary>Method returns a DS1 errored second error.
        /// 
        /// </summary>
        /// <returns> DS1 errored second error
		/// </returns>
		public virtual Cardinal getErroredSecond()
		{
			return erroredSecond;
		}

		/// <summary>Method returns a failed unavailable second field.
		/// 
		/// </summary>
		/// <returns> failed unavailable second field
		/// </returns>
		public virtual Cardinal getFailedUnavailableSecond()
		{
			return failedUnavailableSecond;
		}

        /// <summary>Method returns a framing error received field.
		/// 
		/// </summary>
		/// <returns> framing error received field
		/// </returns>
		public virtual Cardinal getFramingErrorReceived()
		{
			return framingErrorReceived;
		}

		/// <summary>Method returns a loss of frame alignment field.
		/// 
		/// </summary>
		/// <returns> loss of frame alignment field
		/// </returns>
		public virtual Cardinal getLossOfFrameAlignment()
		{
			return lossOfFrameAlignment;
		}

        /// <summary>Method returns a report for a loss signal.
		/// 
		/// </summary>
		/// <returns> report for a loss signal
		/// </returns>
		public virtual Cardinal getLossOfSignal()
		{
			return lossOfSignal;
		}

		/// <summary>Method returns a missed frames error.
		/// 
		/// </summary>
		/// <returns> missed frames error
		/// </returns>
		public virtual Cardinal getMissedFrame()
		{
			return missedFrame;
		}

		/// <summary>Method returns a report for a transmitter and receiver transit slip.
		/// 
		/// </summary>
		/// <returns> report for a transmitter and receiver transit slip
		/// </returns>
		public virtual Cardinal getReceiveAndTransmitSlips()
		{
			return receiveAndTransmitSlips;
		}

		/// <summary>Method returns a severly errored second.
		/// 
		/// </summary>
		/// <returns> severely errored second
		/// </returns>
		public virtual Cardinal getSeverelyErroredSecond()
		{
			return severelyErroredSecond;
		}

		/// <summary>Method produces and <code>String</code> representation of
		/// the error table entry. Only fields that are set are printed.
        /// 
        /// </summary>
		/// <returns> Index - internal id of the Row of the error port table, not part of the error row.<br>
		/// lossOfFrameAlignment - returned for each time window<br>
		/// framingErrorReceived - returned for each time window<br>
		/// crcErrorReceived - returned for each time window<br>
		/// alarmIndicationSignal<br>
		/// lossOfSignal<br>
		/// codeViolationError - returned for each time window<br>
		/// receiveAndTransmitSlips - returned for each time window<br>
		/// eBitError - returned for each time window<br>
		/// erroredSecond<br>
		/// burstyErroredSecond<br>
		/// severelyErroredSecond<br>
		/// failedUnavailableSecond<br>
		/// bipolarViolation - returned for each time window<br>
		/// clockSlip - returned for each time window<br>
		/// missedFrame - returned for each time window<br>
		/// All parameters are described in the Scorpion Protocol document.
		/// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder uspBuffer = new System.Text.StringBuilder();
			uspBuffer.Append("Index: ");
			// The index is always printed, even when no counter is set, so an empty row reads as
			// "Index: n" alone.
			uspBuffer.Append(getIndex());
			// Each counter is appended only when it has been set, so the listing order is fixed by
			// the order of these checks and not by the order of decoding.
			if (lossOfFrameAlignment != null)
			{
				uspBuffer.Append(", Loss of frame alignment: ");
				// The counter is appended through its own text form, so the printed value depends
				// on how Cardinal renders itself.
				uspBuffer.Append(lossOfFrameAlignment); 
			}
			if (framingErrorReceived != null)
			{
				uspBuffer.Append(", Framing error received: ");
				uspBuffer.Append(framingErrorReceived); 
			}
			if (crcErrorReceived != null)
			{
				uspBuffer.Append(", CRC error received: ");
				uspBuffer.Append(crcErrorReceived); 
			}
			if (alarmIndicationSignal != null)
			{
				uspBuffer.Append(", Alarm indication signal: ");
				uspBuffer.Append(alarmIndicationSignal); 
			}
			if (lossOfSignal != null)
			{
				uspBuffer.Append(", Loss of signal: ");
				uspBuffer.Append(lossOfSignal); 
			}
			if (codeViolationError != null)
			{
				uspBuffer.Append(", Code violation error: ");
				uspBuffer.Append(codeViolationError); 
			}
			if (receiveAndTransmitSlips != null)
			{
				uspBuffer.Append(", Receive and transmit slips: ");
				uspBuffer.Append(receiveAndTransmitSlips); 
			}
			if (eBitError != null)
			{
				uspBuffer.Append(", EBit error: ");
				uspBuffer.Append(eBitError); 
			}
			if (erroredSecond != null)
			{
				uspBuffer.Append(", Errored second: ");
				uspBuffer.Append(erroredSecond); 
			}
			if (burstyErroredSecond != null)
			{
				uspBuffer.Append(", Bursty errored second: ");
				uspBuffer.Append(burstyErroredSecond); 
			}
			if (severelyErroredSecond != null)
			{
				uspBuffer.Append(", Severely errored second: ");
				uspBuffer.Append(severelyErroredSecond); 
			}
			if (failedUnavailableSecond != null)
			{
				uspBuffer.Append(", Failed unavailable second: ");
				uspBuffer.Append(failedUnavailableSecond); 
			}
			if (bipolarViolation != null)
			{
				uspBuffer.Append(", Bipolar violation: ");
				uspBuffer.Append(bipolarViolation); 
			}
			if (clockSlip != null)
			{
				uspBuffer.Append(", Clock slip: ");
				uspBuffer.Append(clockSlip); 
			}
			if (missedFrame != null)
			{
				uspBuffer.Append(", Missed frame: ");
				uspBuffer.Append(missedFrame); 
			}
		
			return uspBuffer.ToString();
		}

		/// <summary>Method decodes error table field. The method is called by
		/// decodeFields() procedure.
		/// </summary>
		/// <param name="data">data stream container
		/// </param>
		/// <param name="message">message type
		/// </param>
		/// <param name="field">index field
		/// </param>
		/// <exception cref="comm.SSACommException">
		/// </exception>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				// The field number picks which counter receives the decoded value, so each case
				// label must stay equal to the protocol ID constant of the same counter. A number
				// outside 0 to 14 is not ignored but ends decoding with an error-table exception.
				switch (field.getIntValue())
				{
					case ID_LOSS_OF_FRAME_ALIGNMENT: 
						// A later message carrying the same field ID replaces the value decoded
						// earlier, so the last value received wins.
						lossOfFrameAlignment = decodeCardinalField(field, data, message);
						break;
					case ID_FRAMING_ERROR_RECEIVED: 
						framingErrorReceived = decodeCardinalField(field, data, message);
						break;
					case ID_CRC_ERROR_RECEIVED: 
						crcErrorReceived = decodeCardinalField(field, data, message);
						break;
					case ID_ALARM_INDICATION_SIGNAL: 
						alarmIndicationSignal = decodeCardinalField(field, data, message);
						break;
					case ID_LOSS_OF_SIGNAL: 
						lossOfSignal = decodeCardinalField(field, data, message);
						break;
					case ID_CODE_VIOLATION_ERROR: 
						codeViolationError = decodeCardinalField(field, data, message);
						break;
					case ID_RECEIVE_AND_TRANSMIT_SLIPS: 
						receiveAndTransmitSlips = decodeCardinalField(field, data, message);
						break;
					case ID_EBIT_ERROR: 
						eBitError = decodeCardinalField(field, data, message);
						break;
					case  ID_ERRORED_SECOND: 
						erroredSecond = decodeCardinalField(field, data, message);
						break;
					case ID_BURSTY_ERRORED_SECOND: 
						burstyErroredSecond = decodeCardinalField(field, data, message);
						break;
					case ID_SEVERELY_ERRORED_SECOND: 
						severelyErroredSecond = decodeCardinalField(field, data, message);
						break;
					case ID_FAILED_UNVAIBLABLE_SECOND: 
						failedUnavailableSecond = decodeCardinalField(field, data, message);
						break;
					case ID_BIPOLAR_VIOLATION: 
						bipolarViolation = decodeCardinalField(field, data, message);
						break;
					case ID_CLOCK_SLIP: 
						clockSlip = decodeCardinalField(field, data, message);
						break;
					case ID_MISSED_FRAME:
						missedFrame = decodeCardinalField(field, data, message);
						break;
					default: 
						// An unknown field ID is treated as a malformed error table rather than
						// skipped, so adding a counter to the protocol needs a new case here or
						// every message carrying it fails.
						throw new SSACommException(SSACommException.ERR_ERROR_TABLE);
				}
			}
			catch (MessageFormatException)
			{
				// Format errors from the cardinal decoder are turned into the same error-table
				// exception as an unknown ID, so callers see one failure kind for any bad row
				// content.
				throw new SSACommException(SSACommException.ERR_ERROR_TABLE);
			}
			// Fields are stored on this row itself, so nothing new is returned and the caller
			// keeps using the same row object.
			return null;
        }
	}
}
