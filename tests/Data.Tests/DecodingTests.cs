/*
 * Encodes values into a BitArray and decodes them back, checks the format errors, and checks that
 * a BitArray read blocks until the missing bits arrive unless dontWait is set. Messages are built
 * with SsiPeer's nested Field, Number and End calls, then decoded into Switch, CallList and
 * SystemInfo objects. The decoded objects are checked for following an identifier path, removing a
 * deleted list entry, and returning the same entry object from get and getElement.
 */
using System;
using System.Threading;
using data;
using data.basictypes;
using data.enums;
using data.objects;
using Xunit;

// One class at a time: Mono 6.8 can crash when test threads load the same assemblies at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Data.Tests
{
    public class DecodingTests
    {
        /// <summary>
        /// With dontWait set, reading past the end throws at once rather than waiting for more
        /// bits, as the BitArray test shows.
        /// </summary>
        private static BitArray Bits(SsiPeer p)
        {
            p.Bits.setDontWait(true);
            return p.Bits;
        }

        [Fact]
        public void BasicTypes_DecodeWhatTheyEncodeAcrossEachLengthForm()
        {
            BitArray bits = new BitArray();
            // The values sit at the ends of each length form: 0 and 127, 128 and 16511 (128 + 2^14
            // - 1), and 16512 and 16512 + 2^29 - 1, the largest value that encodes, since the next
            // test shows one more fails.
            long[] values = { 0, 127, 128, 16511, 16512, 16512 + (1L << 29) - 1 };
            foreach (long v in values)
            {
                new Cardinal(v).encode(bits);
            }
            // An end marker follows the values and is read back with isEnd.
            Cardinal end = new Cardinal();
            end.setEnd(true);
            end.encode(bits);
            new SSIString("Zürich 1").encode(bits);
            new KeypadSequence("*12#9").encode(bits);
            new IPAddress("10.1.2.254").encode(bits);
            // Set only after all the encoding, so that reads past the last bit throw instead of
            // blocking.
            bits.setDontWait(true);

            foreach (long v in values)
            {
                Assert.Equal(v, new Cardinal(bits).getValue());
            }
            Assert.True(new Cardinal(bits).isEnd());
            Assert.Equal("Zürich 1", new SSIString(bits).ToString());
            Assert.Equal("*12#9", new KeypadSequence(bits).ToString());
            Assert.Equal("10.1.2.254", new IPAddress(bits).ToString());
            // Decoding removes the bits it reads, so the length drops to 0 once every value has
            // been read back.
            Assert.Equal(0, bits.length());
        }

        [Fact]
        public void Cardinal_OutOfRangeAndUnknownMarkerAreFormatErrors()
        {
            // One more than the largest value that encodes.
            Assert.Throws<MessageFormatException>(() => new Cardinal(16512 + (1L << 29)).encode(new BitArray()));
            BitArray bits = new BitArray();
            // An 8-bit value that Cardinal does not accept as a marker, so decoding it throws a
            // MessageFormatException.
            bits.addIntValueToEnd(0xE9, 8);
            bits.setDontWait(true);
            Assert.Throws<MessageFormatException>(() => new Cardinal(bits));
        }

        [Fact]
        public void BitArray_ReadWaitsForBitsStillToComeAndFailsWhenNotWaiting()
        {
            BitArray bits = new BitArray();
            // The three bits 101 are added after 200 ms. getIntValue reads bits 0 through 2 and
            // waits until they are there, then returns 5.
            new Thread(() => { Thread.Sleep(200); bits.addIntValueToEnd(0x5, 3); }).Start();
            Assert.Equal(5, bits.getIntValue(0, 2));

            bits.setDontWait(true);
            // Only bits 0 to 2 exist, so bit 3 throws at once now that dontWait is set.
            Assert.Throws<ArrayIndexOutOfBoundsException>(() => bits.getBit(3));
        }

        private static Switch SwitchWithCall(out SsiPeer peer)
        {
            Switch sw = new Switch(null, true);
            peer = new SsiPeer();
            // Each End closes the latest open Field. The message holds the all-calls field, then
            // its call list, then entries 7 and 8, each with call info carrying call id 4711 or
            // 4712.
            peer.Field(Switch.ID_ALL_CALLS)
                    .Field(UniqueCallList.ID_CALL_LIST)
                        .Field(7).Field(UniqueCallList.CallInfo.ID_CALL_INFO).Number(Call.ID_CALL_ID, 4711).End().End()
                        .Field(8).Field(UniqueCallList.CallInfo.ID_CALL_INFO).Number(Call.ID_CALL_ID, 4712).End().End()
                    .End()
                .End()
            .End();
            sw.decodeMessage(Bits(peer), new SSIMessagesEnum(SSIMessagesEnum.MESSAGE_TYPE_STRUCTURED_FIELDS));
            return sw;
        }

        [Fact]
        public void Reference_IdentifierLeadsToTheObjectItNames()
        {
            SsiPeer peer;
            Switch sw = SwitchWithCall(out peer);

            // The result, 4712, shows this path names entry 8; the same path with 9 gives null
            // because no entry 9 was sent.
            Call call = (Call)sw.getReferencedObject(new Identifier("sw.19.0.8.0"));
            Assert.Equal(4712, call.getCallId().getIntValue());
            Assert.Null(sw.getReferencedObject(new Identifier("sw.19.0.9.0")));
        }

        [Fact]
        public void DeleteMessage_RemovesTheListEntryWhoseContentIsEmpty()
        {
            SsiPeer peer;
            Switch sw = SwitchWithCall(out peer);

            SsiPeer delete = new SsiPeer();
            // Names entry 7 of the call list with no content inside it; decoding it as a
            // deleted-field message removes that entry.
            delete.Field(Switch.ID_ALL_CALLS).Field(UniqueCallList.ID_CALL_LIST).Field(7).End().End().End().End();
            sw.decodeMessage(Bits(delete), new SSIMessagesEnum(SSIMessagesEnum.MESSAGE_TYPE_DELETED_FIELD));

            UniqueCallList.CallListList calls = sw.getAllCalls().getCallList();
            Assert.Null(calls.get(7));
            Assert.NotNull(calls.get(8));
        }

        [Fact]
        public void CallListAlarmEntries_DecodeTheirAlarm()
        {
            SsiPeer peer = new SsiPeer();
            // Builds two lists: alarm list entry 3 holds an alarm of type 2, and QoS alarm list
            // entry 4 holds a jitter of 40.
            peer.Field(CallList.ID_CALL_ALARM_LIST).Field(3)
                    .Field(CallList.CallAlarm_ListEntry.ID_Alarm).Number(Alarm.CallAlarm.ID_ALARM_TYPE, 2).End()
                .End().End()
                .Field(CallList.ID_CALL_QOS_ALARM_LIST).Field(4)
                    .Field(CallList.CallQoSAlarm_ListEntry.ID_CallQoSAlarm).Number(Alarm.CallQoSAlarm.ID_Jitter, 40).End()
                .End().End()
            .End();
            CallList list = new CallList();
            list.decodeMessage(Bits(peer), new SSIMessagesEnum(SSIMessagesEnum.MESSAGE_TYPE_STRUCTURED_FIELDS));

            // The alarm list is read through getElement and the QoS list through get, so this one
            // test checks both accessors.
            Alarm.CallAlarm alarm = (Alarm.CallAlarm)list.getCallAlarmList().getElement(3).getCallAlarm();
            Assert.Equal(2, alarm.getAlarmType().getValue().getIntValue());
            Assert.Equal(40, ((CallList.CallQoSAlarm_ListEntry)list.getCallQoSAlarmList().get(4)).getCallQoSAlarm().jitter.getIntValue());
        }

        [Fact]
        public void SystemInfoLists_GetElementReturnsTheStoredEntry()
        {
            SsiPeer peer = new SsiPeer();
            // Slot 2's SD card info holds an empty register list entry 0 and an empty register
            // field list entry 1, nested two list levels below the slot list.
            peer.Field(SystemInfo.ID_OEM_CARD_SLOTS).Field(2)
                    .Field(SystemInfo.OEMCardSlot.ID_SD_CARD_INFO)
                        .Field(SystemInfo.SDCardInfo.ID_REGISTER_LIST).Field(0).End().End()
                        .Field(SystemInfo.SDCardInfo.ID_REGISTER_FIELD_LIST).Field(1).End().End()
                    .End()
                .End().End()
            .End();
            SystemInfo info = new SystemInfo();
            info.decodeMessage(Bits(peer), new SSIMessagesEnum(SSIMessagesEnum.MESSAGE_TYPE_STRUCTURED_FIELDS));

            // Assert.Same requires get and getElement to return the identical stored object, not
            // an equal copy.
            Assert.Same(info.getOEMCardSlots().get(2), info.getOEMCardSlots().getElement(2));
            SystemInfo.SDCardInfo card = ((SystemInfo.OEMCardSlot)info.getOEMCardSlots().get(2)).getSDCardInfo();
            Assert.Same(card.getRegisters().get(0), card.getRegisters().getElement(0));
            Assert.Same(card.getRegisterFields().get(1), card.getRegisterFields().getElement(1));
        }
    }
}
