using System;
using System.Net;
using System.Text;
using Galdevia.SBCC.Diagnostics;
using System.Collections.Generic;
using System.Configuration;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Creates a displayable string for some extended cell information for use on the realtime view
    /// </summary>
    public class RealtimeViewExtendedInformation
    {
        /// <summary>
        /// If marker type is a guid show type text, used for debugging purposes. This setting is optional and
        /// set through the RealtimeMarkerInfoShowGUIDTypes parameter in the configuration file.
        /// </summary>
        private static readonly bool m_showGuidType;

        /// <summary>
        /// The markerInfo information to generate the extended information for
        /// </summary>
        private readonly Dictionary<MarkerInfoType, MarkerInfo> m_markerInfo;

        /// <summary>
        /// Value formatter
        /// </summary>
        private readonly string m_valueFormatter;

        /// <summary>
        /// Value rounding
        /// </summary>
        private readonly int m_valueRounding;

        /// <summary>
        /// Built string
        /// </summary>
        private readonly StringBuilder m_builder;

        /// <summary>
        /// Static intialiser
        /// </summary>
        static RealtimeViewExtendedInformation()
        {
            // Runs once per process, and a failure here makes the type unusable for the rest of
            // the process.
            try
            {
                // Optional setting, if not present will default to false
                if (System.Configuration.ConfigurationManager.AppSettings["RealtimeMarkerInfoShowGUIDTypes"] != null)
                {
                    // An unparsable value throws a FormatException from Boolean.Parse, which is
                    // logged and rethrown; a missing key leaves the flag false.
                    m_showGuidType = System.Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["RealtimeMarkerInfoShowGUIDTypes"]);
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }

        }

        //
        // Constructor
        //
        /// <summary>
        /// Initializes a new instance of the RealtimeViewExtendedInformation class
        /// </summary>
        /// <param name="markerInfo">The marker information</param>
        /// <param name="valueFormatter">Decimal value formatter</param>
        /// <param name="valueRounding">Decimal value rounding</param>
        /// <param name="builder">String builder, if this is specified the return of the formatted information will be set to null</param>
        public RealtimeViewExtendedInformation(Dictionary<MarkerInfoType, MarkerInfo> markerInfo, string valueFormatter, int valueRounding, StringBuilder builder)
        {
            m_markerInfo = markerInfo;
            m_valueFormatter = valueFormatter;
            m_valueRounding = valueRounding;
            m_builder = builder;

            // With a builder the text is appended during construction and ToString then returns
            // null.
            if (builder != null)
            {
                this.ToString();
            }
        }

        //
        // Methods
        //

        /// <summary>
        /// Creates a formatted string of extended information
        /// </summary>
        /// <returns>Formatted string if the builder argument was not set in the contructor otherwise null, builder will contain the formatted string contents in this case</returns>
        public override string ToString()
        {
            StringBuilder outputText;
            if (m_builder != null) outputText = m_builder;
            else outputText = new StringBuilder();

            try
            {
                // A null dictionary is an error, but an empty one simply yields no text.
                if (m_markerInfo != null)
                {
                    foreach(KeyValuePair<MarkerInfoType, MarkerInfo> pair in m_markerInfo)
                    {
                        // Entries without a value are skipped; hidden entries appear only when the
                        // configured flag is on.
                        if (pair.Value != null && pair.Value.MarkerValue != null && (!pair.Value.IsHidden || m_showGuidType))
                        {
                            // Main description
                            outputText.Append(LocalizationHelper.GetStringResource("MARKERINFO_" + pair.Key.ToString()));
                            // Each line reads as a localized label, a separator, a space and then
                            // the value.
                            outputText.Append(LocalizationHelper.GetStringResource("SEPERATOR"));
                            outputText.Append(" ");

                            // Value depending on type
                            if (typeof(CallTypeEnum) == pair.Value.MarkerValue.GetType())
                            {
                                // Call type
                                CallTypeEnum callType = (CallTypeEnum)pair.Value.MarkerValue;
                                switch (callType)
                                {
                                    case CallTypeEnum.EXTERNAL:
                                        outputText.Append(LocalizationHelper.GetStringResource("EXTERNAL"));
                                        break;
                                    case CallTypeEnum.INTERNAL:
                                        outputText.Append(LocalizationHelper.GetStringResource("INTERNAL"));
                                        break;
                                    default:
                                        // Any call type other than external or internal throws,
                                        // which stops the whole text build.
                                        throw new ApplicationException("Invalid call type marker value");
                                }
                            }
                            else if (typeof(CallSourceEnum) == pair.Value.MarkerValue.GetType())
                            {
                                // Call direction
                                CallSourceEnum callType = (CallSourceEnum)pair.Value.MarkerValue;
                                switch (callType)
                                {
                                    case CallSourceEnum.OUTBOUND:
                                        outputText.Append(LocalizationHelper.GetStringResource("OUTBOUND"));
                                        break;
                                    case CallSourceEnum.INBOUND:
                                        outputText.Append(LocalizationHelper.GetStringResource("INBOUND"));
                                        break;
                                    case CallSourceEnum.INTERNAL:
                                        outputText.Append(LocalizationHelper.GetStringResource("INTERNAL"));
                                        break;
                                    default:
                                        throw new ApplicationException("Invalid call direction marker value");
                                }
                            }
                            else if (typeof(System.DateTime) == pair.Value.MarkerValue.GetType())
                            {
                                // .NET timestamp
                                System.DateTime timestamp = (System.DateTime)pair.Value.MarkerValue;
                                outputText.Append(timestamp.ToShortTimeString());
                            }
                            else if (typeof(float) == pair.Value.MarkerValue.GetType())
                            {
                                // Round to specified DP
                                float value = (float)System.Math.Round((float)pair.Value.MarkerValue, m_valueRounding, MidpointRounding.ToEven);
                                outputText.Append(value.ToString(m_valueFormatter));
                            }
                            else if (typeof(double) == pair.Value.MarkerValue.GetType())
                            {
                                // Round to specified DP
                                double value = System.Math.Round((double)pair.Value.MarkerValue, m_valueRounding, MidpointRounding.ToEven);
                                outputText.Append(value.ToString(m_valueFormatter));
                            }
                            else
                            {
                                // Other type
                                outputText.Append(WebUtility.HtmlEncode(pair.Value.MarkerValue.ToString()));
                            }
                            
                            // Each entry ends with a line break because the output is rendered as
                            // HTML.
                            outputText.Append("<br/>");
                        }
                    }
                }
                else
                {
                    throw new ApplicationException("Invalid arguments for extended cell information");
                }

            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }

            return (m_builder != null ? null : outputText.ToString());
        }
    }
}
