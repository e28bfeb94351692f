    /*
     * Turns small payload objects into standalone XML strings and back, with one Create and one
     * Parse method per payload type. Each Create method writes an XML declaration, a root element
     * and one child element per field, storing enums and numbers as integer text. The matching
     * Parse method reads the string through CreateSafeReader, selects that root with XPath and
     * copies each child it finds into a new payload. Fields whose child is absent keep their
     * default. The two sides share only the element names, so a name changed on one side leaves
     * the field at its default on the other. Every public method logs any exception through
     * LoggingManager and rethrows it.
     */
    using System;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Holds no fields; each call builds its own reader or writer and keeps nothing between calls.
    /// </summary>
    static public class RealtimeViewPopulation
    {
        #region Public Methods

        /// <summary>
        /// Reads a string made by CreateRowHeadingsKey back into a RowHeadingsKey; the input's root
        /// element must be RowHeadingValuesKey, the name that writer uses, not the class name.
        /// </summary>
        static public RowHeadingsKey ParseRowHeadingsKey(String xml)
        {
            RowHeadingsKey retVal = new RowHeadingsKey();
            try
            {
                // An empty string is rejected the same way as null, with ArgumentNullException,
                // which the catch below logs before it propagates.
                if (String.IsNullOrEmpty(xml))
                {
                    throw new ArgumentNullException("xml", "XML must be a valid document");
                }

                using (StringReader sr = new StringReader(xml))
                {
                    // Parsing goes through CreateSafeReader instead of straight from the
                    // StringReader, so a DOCTYPE in the input is skipped rather than processed.
                    // Malformed XML throws XmlException here.
                    XPathDocument document = new XPathDocument(CreateSafeReader(sr));
                    // Selects the root by its exact name with an absolute path; every lookup below
                    // is relative to this node.
                    var key = document.CreateNavigator().SelectSingleNode("/RowHeadingValuesKey");

                    // Each field is copied only when its element exists, so a key with fewer
                    // elements still parses and the missing fields keep the defaults of a new
                    // RowHeadingsKey (0 for integers). ValueAsInt converts the element text, and
                    // text that is not an integer throws FormatException.
                    if (key.SelectSingleNode("./ViewId") != null)
                        retVal.ViewId = key.SelectSingleNode("./ViewId").ValueAsInt;
                    if (key.SelectSingleNode("./Target") != null)
                        retVal.Target = (StatGroup)key.SelectSingleNode("./Target").ValueAsInt;
                    if (key.SelectSingleNode("./SelectedHuntGroupId") != null)
                        retVal.SelectedHuntGroupId = key.SelectSingleNode("./SelectedHuntGroupId").ValueAsInt;

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // ex.ToString includes the stack trace; the bare throw then rethrows the same
                // exception object with its original stack, so callers see the real failure.
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Writes a RowHeadingsKey as a string that ParseRowHeadingsKey reads back. For example
        /// ViewId 7, a Target whose integer value is 2 and SelectedHuntGroupId 0 give a
        /// RowHeadingValuesKey element holding ViewId 7, Target 2 and SelectedHuntGroupId 0. The
        /// values argument must not be null.
        /// </summary>
        static public String CreateRowHeadingsKey(RowHeadingsKey values)
        {
            String retVal;
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
                    {
                        // Emits the XML declaration; over a StringWriter it names utf-16 as the
                        // encoding, which the parsers do not rely on because they read from a
                        // string, not from bytes.
                        xmlWriter.WriteStartDocument();

                        xmlWriter.WriteStartElement("RowHeadingValuesKey"); // <RowHeadingValuesKey>

                        xmlWriter.WriteStartElement("ViewId");
                        xmlWriter.WriteString(values.ViewId.ToString());
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("Target");
                        // Enums are stored as their integer value, not their name, so old keys
                        // still parse after a StatGroup member is renamed but would map to a
                        // different member if members were renumbered.
                        xmlWriter.WriteString(((int)values.Target).ToString());
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("SelectedHuntGroupId");
                        xmlWriter.WriteString(values.SelectedHuntGroupId.ToString());
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteEndElement();                                // </RowHeadingValuesKey>

                        // Close flushes the writer's buffered output and ends any element still
                        // open; sw must not be read before this or the string may be cut short.
                        xmlWriter.Close();

                        retVal = sw.ToString();

                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Reads a string made by CreateExtendedValuesKey; the root must be ExtendedValuesKey.
        /// Fields are filled as in ParseRowHeadingsKey, except that RegistrationId is taken as raw
        /// text through Value instead of being converted.
        /// </summary>
        static public ExtendedValuesKey ParseExtendedValuesKey(String xml)
        {
            ExtendedValuesKey retVal = new ExtendedValuesKey();
            try
            {
                if (String.IsNullOrEmpty(xml))
                {
                    throw new ArgumentNullException("xml", "XML must be a valid document");
                }

                using (StringReader sr = new StringReader(xml))
                {
                    XPathDocument document = new XPathDocument(CreateSafeReader(sr));

                    var key = document.CreateNavigator().SelectSingleNode("/ExtendedValuesKey");
                    if (key.SelectSingleNode("./RegistrationId") != null)
                        retVal.RegistrationId = key.SelectSingleNode("./RegistrationId").Value;
                    if (key.SelectSingleNode("./UserId") != null)
                        retVal.UserId = key.SelectSingleNode("./UserId").ValueAsInt;
                    if (key.SelectSingleNode("./ViewId") != null)
                        retVal.ViewId = key.SelectSingleNode("./ViewId").ValueAsInt;
                    if (key.SelectSingleNode("./Target") != null)
                        retVal.Target = (StatGroup)key.SelectSingleNode("./Target").ValueAsInt;
                    if (key.SelectSingleNode("./SelectedHuntGroupId") != null)
                        retVal.SelectedHuntGroupId = key.SelectSingleNode("./SelectedHuntGroupId").ValueAsInt;

                    if (key.SelectSingleNode("./StatisticId") != null)
                        retVal.StatisticId = key.SelectSingleNode("./StatisticId").ValueAsInt;

                    if (key.SelectSingleNode("./SortStatisticId") != null)
                        retVal.SortStatisticId = key.SelectSingleNode("./SortStatisticId").ValueAsInt;
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Writes all seven ExtendedValuesKey fields. The parser finds elements by name, so their
        /// order here does not matter, but each name must match the one ParseExtendedValuesKey asks
        /// for.
        /// </summary>
        static public String CreateExtendedValuesKey(ExtendedValuesKey values)
        {
            String retVal;
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
                    {
                        xmlWriter.WriteStartDocument();

                        xmlWriter.WriteStartElement("ExtendedValuesKey"); // <ExtendedValuesKey>

                        xmlWriter.WriteStartElement("RegistrationId");
                        // XmlTextWriter writes a null string as empty text, so a null
                        // RegistrationId becomes an empty element and parses back as an empty
                        // string rather than null.
                        xmlWriter.WriteString(values.RegistrationId);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("UserId");
                        xmlWriter.WriteString(values.UserId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ViewId");
                        xmlWriter.WriteString(values.ViewId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Target");
                        xmlWriter.WriteString(((int)values.Target).ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SelectedHuntGroupId");
                        xmlWriter.WriteString(values.SelectedHuntGroupId.ToString());
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("StatisticId");
                        xmlWriter.WriteString(values.StatisticId.ToString());
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("SortStatisticId");
                        xmlWriter.WriteString(values.SortStatisticId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();                                    // </ExtendedValuesKey>

                        xmlWriter.Close();

                        retVal = sw.ToString();

                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Reads a string made by CreateCellValuesKey; the root must be CellValuesKey. Besides the
        /// integer and enum fields it reads two flags with ValueAsBoolean.
        /// </summary>
        static public CellValuesKey ParseCellValuesKey(String xml)
        {
            CellValuesKey retVal = new CellValuesKey();
            try
            {
                if (String.IsNullOrEmpty(xml))
                {
                    throw new ArgumentNullException("xml", "XML must be a valid document");
                }

                using (StringReader sr = new StringReader(xml))
                {
                    XPathDocument document = new XPathDocument(CreateSafeReader(sr));

                    var key = document.CreateNavigator().SelectSingleNode("/CellValuesKey");
                    if (key.SelectSingleNode("./RegistrationId") != null)
                        retVal.RegistrationId = key.SelectSingleNode("./RegistrationId").Value;
                    if (key.SelectSingleNode("./UserId") != null)
                        retVal.UserId = key.SelectSingleNode("./UserId").ValueAsInt;
                    if (key.SelectSingleNode("./ViewId") != null)
                        retVal.ViewId = key.SelectSingleNode("./ViewId").ValueAsInt;
                    if (key.SelectSingleNode("./ViewComponent") != null)
                        retVal.ViewComponent = (RealtimeViewComponent.ViewComponent)key.SelectSingleNode("./ViewComponent").ValueAsInt;
                    if (key.SelectSingleNode("./Target") != null)
                        retVal.Target = (StatGroup)key.SelectSingleNode("./Target").ValueAsInt;
                    if (key.SelectSingleNode("./SelectedHuntGroupId") != null)
                        retVal.SelectedHuntGroupId = key.SelectSingleNode("./SelectedHuntGroupId").ValueAsInt;

                    if (key.SelectSingleNode("./SortStatisticId") != null)
                        retVal.SortStatisticId = key.SelectSingleNode("./SortStatisticId").ValueAsInt;
                    if (key.SelectSingleNode("./SortStatisticDirection") != null)
                        retVal.SortStatisticDirection = (SortDirection)key.SelectSingleNode("./SortStatisticDirection").ValueAsInt;

                    if (key.SelectSingleNode("./ModificationDetection") != null)
                        retVal.ModificationDetection = key.SelectSingleNode("./ModificationDetection").ValueAsBoolean;
                    if (key.SelectSingleNode("./IndicateLoggedOff") != null)
                        retVal.IndicateLoggedOff = key.SelectSingleNode("./IndicateLoggedOff").ValueAsBoolean;
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Writes every CellValuesKey field. ViewComponent, Target and SortStatisticDirection are
        /// written as integers, and the two flags go through WriteValue(bool).
        /// </summary>
        static public String CreateCellValuesKey(CellValuesKey values)
        {
            String retVal;
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
                    {
                        xmlWriter.WriteStartDocument();

                        xmlWriter.WriteStartElement("CellValuesKey"); // <CellValuesKey>

                        xmlWriter.WriteStartElement("RegistrationId");
                        xmlWriter.WriteString(values.RegistrationId);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("UserId");
                        xmlWriter.WriteString(values.UserId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ViewId");
                        xmlWriter.WriteString(values.ViewId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ViewComponent");
                        xmlWriter.WriteString(((int)values.ViewComponent).ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Target");
                        xmlWriter.WriteString(((int)values.Target).ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SelectedHuntGroupId");
                        xmlWriter.WriteString(values.SelectedHuntGroupId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SortStatisticId");
                        xmlWriter.WriteString(values.SortStatisticId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SortStatisticDirection");
                        xmlWriter.WriteString(((int)values.SortStatisticDirection).ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ModificationDetection");
                        // WriteValue(bool) emits lowercase true or false, the form ValueAsBoolean
                        // reads back; bool.ToString would give True, which that parser rejects.
                        xmlWriter.WriteValue(values.ModificationDetection);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("IndicateLoggedOff");
                        xmlWriter.WriteValue(values.IndicateLoggedOff);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();                                    // </CellValuesKey>

                        xmlWriter.Close();

                        retVal = sw.ToString();

                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Reads a string made by CreateAlarmsKey; the root must be AlarmsKey. Unlike the other
        /// parsers it also rebuilds lists: one AlarmRegisteredStatistics per RegisteredStatistics
        /// element, plus integer lists from the StatisticIDs and TargetQueueIDs wrappers.
        /// </summary>
        static public AlarmsKey ParseAlarmsKey(String xml)
        {
            AlarmsKey retVal = new AlarmsKey();
            try
            {
                if (String.IsNullOrEmpty(xml))
                {
                    throw new ArgumentNullException("xml", "XML must be a valid document");
                }

                using (StringReader sr = new StringReader(xml))
                {
                    XPathDocument document = new XPathDocument(CreateSafeReader(sr));

                    var key = document.CreateNavigator().SelectSingleNode("/AlarmsKey");

                    // The list is built and assigned even when no RegisteredStatistics element
                    // exists, so after a successful parse RegisteredStatisticsSet is never null,
                    // only possibly empty.
                    List<AlarmRegisteredStatistics> regStats = new List<AlarmRegisteredStatistics>();
                    // Select returns an XPathNodeIterator whose non-generic enumeration yields
                    // object, hence the cast to XPathNavigator on each lookup. Entries are added
                    // in document order, the order CreateAlarmsKey wrote them.
                    foreach (var regStat in key.Select("./RegisteredStatisticsSet/RegisteredStatistics"))
                    {
                        AlarmRegisteredStatistics stat = new AlarmRegisteredStatistics();
                        if (((XPathNavigator)regStat).SelectSingleNode("./RegistrationId") != null)
                            stat.RegistrationId = ((XPathNavigator)regStat).SelectSingleNode("./RegistrationId").Value;
                        if (((XPathNavigator)regStat).SelectSingleNode("./ViewIndex") != null)
                            stat.ViewIndex = ((XPathNavigator)regStat).SelectSingleNode("./ViewIndex").ValueAsInt;
                        if (((XPathNavigator)regStat).SelectSingleNode("./ViewId") != null)
                            stat.ViewId = ((XPathNavigator)regStat).SelectSingleNode("./ViewId").ValueAsInt;
                        if (((XPathNavigator)regStat).SelectSingleNode("./ViewComponent") != null)
                            stat.ViewComponent = (RealtimeViewComponent.ViewComponent)((XPathNavigator)regStat).SelectSingleNode("./ViewComponent").ValueAsInt;
                        if (((XPathNavigator)regStat).SelectSingleNode("./TargetId") != null)
                            stat.TargetId = (StatGroup)((XPathNavigator)regStat).SelectSingleNode("./TargetId").ValueAsInt;
                        // This element exists only for hunt-group targets, as CreateAlarmsKey
                        // writes it; for any other target the field stays 0.
                        if (((XPathNavigator)regStat).SelectSingleNode("./AgentHuntGroupId") != null)
                            stat.AgentHuntGroupId = ((XPathNavigator)regStat).SelectSingleNode("./AgentHuntGroupId").ValueAsInt;

                        regStats.Add(stat);
                    }

                    retVal.RegisteredStatisticsSet = regStats;

                    {
                        // Each scalar lookup sits in its own block so the name node can be reused;
                        // an absent element leaves the field at false or 0.
                        var node = key.SelectSingleNode("./WallboardMode");
                        if (node != null)
                            retVal.WallboardMode = node.ValueAsBoolean;
                    }
                    {
                        var node = key.SelectSingleNode("./UpdateIntervalMs");
                        if (node != null)
                            retVal.UpdateIntervalMs = node.ValueAsInt;
                    }
                    {
                        var node = key.SelectSingleNode("./ViewerIndex");
                        if (node != null)
                            retVal.ViewerIndex = node.ValueAsInt;
                    }

                    // Both ID lists are always created here, so a key written with StatisticsIDs
                    // null comes back with an empty list rather than null.
                    retVal.StatisticsIDs = new List<int>();
                    foreach (var statId in key.Select("./StatisticIDs/StatisticID"))
                    {
                        // Each StatisticID's text is converted with ValueAsInt; IDs 4 and 9
                        // written by CreateAlarmsKey come back as a list holding 4 then 9.
                        retVal.StatisticsIDs.Add(((XPathNavigator)statId).ValueAsInt);
                    }

                    retVal.TargetQueueIDs = new List<int>();
                    foreach (var queueId in key.Select("./TargetQueueIDs/TargetQueueID"))
                    {
                        retVal.TargetQueueIDs.Add(((XPathNavigator)queueId).ValueAsInt);
                    }
                    
                    {
                        // StatisticsRegistrationID is taken as raw text, like the RegistrationId
                        // fields.
                        var node = key.SelectSingleNode("./StatisticsRegistrationID");
                        if (node != null)
                            retVal.StatisticsRegistrationID = node.Value;
                    }
                    {
                        var node = key.SelectSingleNode("./StatisticsViewID");
                        if (node != null)
                            retVal.StatisticsViewID = node.ValueAsInt;
                    }
                    {
                        var node = key.SelectSingleNode("./SlowTicker");
                        if (node != null)
                            retVal.SlowTicker = node.ValueAsBoolean;
                    }

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Writes an AlarmsKey with one RegisteredStatistics element per entry of
        /// RegisteredStatisticsSet. That set must not be null because it is enumerated without a
        /// check. The two ID lists are optional: when one is null its wrapper element is left out.
        /// </summary>
        static public String CreateAlarmsKey(AlarmsKey alarms)
        {
            String retVal;
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
                    {
                        xmlWriter.WriteStartDocument();

                        xmlWriter.WriteStartElement("AlarmsKey"); // <AlarmsKey>

                        xmlWriter.WriteStartElement("RegisteredStatisticsSet");
                        foreach (var regStat in alarms.RegisteredStatisticsSet)
                        {
                            xmlWriter.WriteStartElement("RegisteredStatistics");

                            xmlWriter.WriteStartElement("RegistrationId");
                            xmlWriter.WriteString(regStat.RegistrationId);
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement("ViewIndex");
                            xmlWriter.WriteString(regStat.ViewIndex.ToString());
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement("ViewId");
                            xmlWriter.WriteString(regStat.ViewId.ToString());
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement("ViewComponent");
                            xmlWriter.WriteString(((int)regStat.ViewComponent).ToString());
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement("TargetId");
                            xmlWriter.WriteString(((int)regStat.TargetId).ToString());
                            xmlWriter.WriteEndElement();

                            // AgentHuntGroupId is written only when TargetId is
                            // StatGroup.HuntGroup, so it survives a round trip only in that case.
                            // A HuntGroup entry with AgentHuntGroupId 12 reads back as 12; any
                            // other target with 12 reads back as 0.
                            if (regStat.TargetId == StatGroup.HuntGroup) // hunt
                            {
                                xmlWriter.WriteStartElement("AgentHuntGroupId");
                                xmlWriter.WriteString(regStat.AgentHuntGroupId.ToString());
                                xmlWriter.WriteEndElement();
                            }

                            xmlWriter.WriteEndElement();    // </RegisteredStatistics>
                        }
                        // Closes RegisteredStatisticsSet, which is written even for an empty set,
                        // as an empty wrapper element.
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("WallboardMode");
                        xmlWriter.WriteValue(alarms.WallboardMode);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("UpdateIntervalMs");
                        // UpdateIntervalMs and ViewerIndex are turned into strings before
                        // WriteValue, which writes them as plain text that the parser's ValueAsInt
                        // reads back as integers.
                        xmlWriter.WriteValue(alarms.UpdateIntervalMs.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ViewerIndex");
                        xmlWriter.WriteValue(alarms.ViewerIndex.ToString());
                        xmlWriter.WriteEndElement();

                        // A null list writes no StatisticIDs element and an empty list writes an
                        // empty wrapper; ParseAlarmsKey turns both into an empty list.
                        if (alarms.StatisticsIDs != null)
                        {
                            xmlWriter.WriteStartElement("StatisticIDs");
                            foreach (var statId in alarms.StatisticsIDs)
                            {
                                xmlWriter.WriteStartElement("StatisticID");
                                // WriteValue(int) uses XML Schema formatting, the same rules
                                // ValueAsInt uses to read the number back.
                                xmlWriter.WriteValue(statId);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }

                        if (alarms.TargetQueueIDs != null)
                        {
                            xmlWriter.WriteStartElement("TargetQueueIDs");
                            foreach (var queueId in alarms.TargetQueueIDs)
                            {
                                xmlWriter.WriteStartElement("TargetQueueID");
                                xmlWriter.WriteValue(queueId);
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }

                        xmlWriter.WriteStartElement("StatisticsRegistrationID");
                        // A null StatisticsRegistrationID becomes an empty element and parses back
                        // as an empty string.
                        xmlWriter.WriteString(alarms.StatisticsRegistrationID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("StatisticsViewID");
                        xmlWriter.WriteValue(alarms.StatisticsViewID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SlowTicker");
                        xmlWriter.WriteValue(alarms.SlowTicker);
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteEndElement();   // </AlarmsKey>

                        xmlWriter.Close();

                        retVal = sw.ToString();

                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Parses a string made by CreateGoalKey. AlarmValue is a double and is read with
        /// ValueAsDouble, so fractional values such as "2.5" are kept.
        /// </summary>
        static public GoalKey ParseGoalKey(String xml)
        {
            GoalKey retVal = new GoalKey();
            try
            {
                if (String.IsNullOrEmpty(xml))
                {
                    throw new ArgumentNullException("xml", "XML must be a valid document");
                }

                using (StringReader sr = new StringReader(xml))
                {
                    XPathDocument document = new XPathDocument(CreateSafeReader(sr));

                    // The root must be GoalKey. Each of the seven fields is optional, as in the
                    // other parsers, and a missing AlarmValue leaves 0.0.
                    var key = document.CreateNavigator().SelectSingleNode("/GoalKey");
                    if (key.SelectSingleNode("./RegistrationId") != null)
                        retVal.RegistrationId = key.SelectSingleNode("./RegistrationId").Value;
                    if (key.SelectSingleNode("./ViewId") != null)
                        retVal.ViewId = key.SelectSingleNode("./ViewId").ValueAsInt;
                    if (key.SelectSingleNode("./AlarmValue") != null)
                        retVal.AlarmValue = key.SelectSingleNode("./AlarmValue").ValueAsDouble;
                    if (key.SelectSingleNode("./Target") != null)
                        retVal.Target = (StatGroup)key.SelectSingleNode("./Target").ValueAsInt;
                    if (key.SelectSingleNode("./StatisticId") != null)
                        retVal.StatisticId = key.SelectSingleNode("./StatisticId").ValueAsInt;

                    if (key.SelectSingleNode("./TargetId") != null)
                        retVal.TargetId = key.SelectSingleNode("./TargetId").ValueAsInt;
                    if (key.SelectSingleNode("./ParentId") != null)
                        retVal.ParentId = key.SelectSingleNode("./ParentId").ValueAsInt;
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Writes a GoalKey that ParseGoalKey reads back. Target is a StatGroup stored as its
        /// integer, while TargetId and ParentId are plain integers in separate elements, so the two
        /// target fields never overwrite each other.
        /// </summary>
        static public String CreateGoalKey(GoalKey values)
        {
            String retVal;
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
                    {
                        xmlWriter.WriteStartDocument();

                        xmlWriter.WriteStartElement("GoalKey"); // <GoalKey>

                        xmlWriter.WriteStartElement("RegistrationId");
                        xmlWriter.WriteString(values.RegistrationId);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ViewId");
                        xmlWriter.WriteString(values.ViewId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("AlarmValue");
                        // WriteValue(double) uses invariant XML formatting, so the parser below
                        // reads it under any culture.
                        xmlWriter.WriteValue(values.AlarmValue);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Target");
                        xmlWriter.WriteString(((int)values.Target).ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("StatisticId");
                        xmlWriter.WriteString(values.StatisticId.ToString());
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("TargetId");
                        xmlWriter.WriteString(values.TargetId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ParentId");
                        xmlWriter.WriteString(values.ParentId.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();                                    // </GoalKey>

                        xmlWriter.Close();

                        retVal = sw.ToString();

                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return retVal;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Wraps a TextReader in an XmlReader that skips any DOCTYPE instead of processing it and
        /// has no XmlResolver, so no external resource is fetched while parsing. Every Parse method
        /// hands its XPathDocument this reader rather than the raw StringReader.
        /// </summary>
        static private XmlReader CreateSafeReader(TextReader reader)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            return XmlReader.Create(reader, settings);
        }

        #endregion Private Methods

        #region Payload classes
        /// <summary>
        /// Payload for the ExtendedValuesKey pair. Each public field maps to a child element of the
        /// same name.
        /// </summary>
        public class ExtendedValuesKey
        {
            public String RegistrationId;
            public int UserId;
            public int ViewId;
            public StatGroup Target;
            public int SelectedHuntGroupId;

            public int StatisticId;
            public int SortStatisticId;
        }
        /// <summary>
        /// Payload written under the element name RowHeadingValuesKey, which differs from the class
        /// name; that element name, not the class name, must match on both sides.
        /// </summary>
        public class RowHeadingsKey
        {
            public int ViewId;
            public RealtimeViewComponent.ViewComponent ViewComponent;
            public StatGroup Target;
            public int SelectedHuntGroupId;
        }
        /// <summary>
        /// Payload for the CellValuesKey pair. Every field, including both flags, is written and
        /// read.
        /// </summary>
        public class CellValuesKey
        {
            public String RegistrationId;
            public int UserId;
            public int ViewId;
            public RealtimeViewComponent.ViewComponent ViewComponent;

            public StatGroup Target;
            public int SelectedHuntGroupId;

            public int SortStatisticId;
            public SortDirection SortStatisticDirection;

            public bool ModificationDetection;
            public bool IndicateLoggedOff;
        }
        /// <summary>
        /// Payload for the AlarmsKey pair. A new instance has null lists: CreateAlarmsKey needs
        /// RegisteredStatisticsSet set, and ParseAlarmsKey always fills all three lists.
        /// </summary>
        public class AlarmsKey
        {
            public List<AlarmRegisteredStatistics> RegisteredStatisticsSet;
            public bool WallboardMode;
            public int ViewerIndex;
            public int UpdateIntervalMs;
            public List<Int32> StatisticsIDs;
            public List<Int32> TargetQueueIDs;
            public String StatisticsRegistrationID;
            public int StatisticsViewID;
            public bool SlowTicker;
        }
        /// <summary>
        /// One entry of AlarmsKey.RegisteredStatisticsSet. TargetId here is a StatGroup, and
        /// AgentHuntGroupId is kept in the string only when TargetId is StatGroup.HuntGroup.
        /// </summary>
        public class AlarmRegisteredStatistics
        {
            public String RegistrationId;
            public int ViewId;
            public RealtimeViewComponent.ViewComponent ViewComponent;
            public int ViewIndex;
            public StatGroup TargetId;
            public int AgentHuntGroupId;
        }

        public class GoalKey
        {
            public String RegistrationId;
            public int ViewId;
            public double AlarmValue; 
            public StatGroup Target;
            public int StatisticId;
            public int TargetId;
            public int ParentId;
        }
        #endregion
    }
}
