/*
 * These tests call private members of the encoders through reflection and check two things. First,
 * the housekeeping timer handler must remove only an expired call when two switches share the same
 * call id. Second, the static encoder lookup must resolve the connector name "SbccRtce" to
 * SbccRtceEncoder, even though this assembly also holds a BaseEncoder subclass.
 */
using System;
using System.Reflection;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Encoders;
using Galdevia.Sbcc.Rtce.Objects;
using Xunit;

namespace Engine.Tests
{
    public class EncoderTests
    {
        [Fact]
        public void HousekeepingKeepsALiveCallOfAnotherSwitchWithTheSameId()
        {
            SbccRtceEncoder encoder = new SbccRtceEncoder(null, "127.0.0.1",
                BaseDataPump.GenerateDataPump("rtce3", null, "127.0.0.1", new ConfigurationSettings(), null), null, null, null);
            CallList cleared = new CallList();
            // A DestroyDate ten minutes old marks the call on switch 1 for removal. The call on
            // switch 2 has the same id "7" and no DestroyDate, so it must survive.
            cleared.DestroyDate = DateTime.Now.AddMinutes(-10);
            encoder.Add(1, "7", cleared);
            encoder.Add(2, "7", new CallList());

            // The handler is private and driven by a timer, so it is invoked directly with a null
            // sender and null event arguments.
            typeof(SbccRtceEncoder).GetMethod("_housekeeping_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(encoder, new object[] { null, null });
            encoder.ShutDown();

            Assert.False(encoder.ContainsCallId(1, "7"));
            Assert.True(encoder.ContainsCallId(2, "7"));
        }

        /// <summary>Another connector's encoder, in this test dll beside the encoders' dll.</summary>
        public abstract class PagerEncoder : BaseEncoder
        {
            /// <summary>
            /// PagerEncoder is abstract and exists only so that the scan meets a second BaseEncoder
            /// subclass.
            /// </summary>
            protected PagerEncoder() : base(null, null, null, null, null, null) { }
        }

        [Fact]
        public void WithoutEncodersXmlTheEncoderNamedForTheConnectorIsFoundInALaterDll()
        {
            // No Encoders.xml: every dll beside the encoders' dll is scanned, this one holding PagerEncoder too.
            MethodInfo find = typeof(BaseEncoder).GetMethod("GetCallEncoderType", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal(typeof(SbccRtceEncoder), find.Invoke(null, new object[] { "SbccRtce" }));
        }
    }
}
