/*
 * Turns XML text into an ADO.NET DataSet and reads values back out of it in several shapes:
 * flattened maps of every cell, name-to-value maps built from two columns of one table, single
 * field lookups limited by table, and decodes of messageInfoItem entries such as the event time
 * and call id. The String and Object overloads parse with DataSetFromString and pass the result to
 * the DataSet overloads, which do the work. A failed parse yields a null DataSet, and the DataSet
 * overloads turn that into empty maps, empty strings or false rather than exceptions. Apart from
 * the public datapump field the class holds no state, so its methods can be called in any order.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;
using System.Collections.Generic;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.Database
{
    /// <summary>
    /// Chooses how RetrieveFieldValue treats its list of table names. The single-name overload
    /// passes mustMatchTable, and passes allowAnyTable when no name is given. With a non-null list,
    /// both values limit the result to listed tables and differ only in whether a table is read
    /// before or after its name is checked.
    /// </summary>
    public enum TableSearching
    {
        mustMatchTable,
        allowAnyTable
    };
    public static class DBHelper
    {
        public static IBaseDataPump datapump;
        /// <summary>
        /// Parses the XML and flattens every column of every row. Returns null when the text is
        /// empty, "-1" or unparseable, whereas the DataSet overload returns an empty map for a null
        /// DataSet.
        /// </summary>
        public static Dictionary<String, String> gatherFields(String xmlData)
        {
            DataSet dataSet = DataSetFromString(xmlData);
            if (dataSet != null)
            {
                return gatherFields(dataSet);
            }
            else
                return null;
        }
        /// <summary>
        /// Builds keys as "TableName.Caption" for each cell, walking tables, then rows, then
        /// columns. A key seen once keeps the plain form. Once it repeats, all of its values get
        /// ".1", ".2" and so on, in row order. Values are the cell's ToString, so a DBNull cell
        /// becomes an empty string.
        /// </summary>
        public static Dictionary<String, String> gatherFields(DataSet dataSet)
        {
            Dictionary<String, String> map = new Dictionary<string, string>();
            // Holds the current count for each base key that has been renumbered; a base key
            // enters it only at its second occurrence.
            Dictionary<String, Int32> multiples = new Dictionary<string, Int32>();
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                {
                    //for each table in the dataset
                    foreach (DataTable dataTable in dataSet.Tables)
                    {
                        //for each row in the table
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            //for each column in the row
                            foreach (DataColumn dataColumn in dataTable.Columns)
                            {

                                // key is the base name, new_key starts equal to it and ends as the
                                // name actually stored, and newKey is the ".1" form, which exists
                                // once the base key has been renumbered.
                                string key = dataTable.TableName + "." + dataColumn.Caption;
                                string new_key = dataTable.TableName + "." + dataColumn.Caption;
                                string newKey = dataTable.TableName + "." + dataColumn.Caption + ".1";
                                // The ".1" test is needed because after renumbering the plain key
                                // is gone from the map, so only the ".1" entry shows the name was
                                // seen before.
                                if (map.ContainsKey(key) || map.ContainsKey(newKey))
                                {
                                    if (multiples.ContainsKey(key))
                                    {
                                        //increment to the next valid multiple
                                        int counter;
                                        // new_key still equals key here, so this reads the current
                                        // count and steps to the next suffix. For example, a third
                                        // "call.id" finds 2, stores 3 and writes "call.id.3".
                                        multiples.TryGetValue(new_key, out counter);
                                        counter++;
                                        multiples.Remove(key);
                                        multiples.Add(key, counter);
                                        new_key = dataTable.TableName + "." + dataColumn.Caption + "." + counter.ToString();
                                    }
                                    else
                                    {
                                        //oops, a miss, fix the previous mixup and increment by 2
                                        String oldValue;
                                        // Second occurrence: the first value, stored under the
                                        // plain key, moves to ".1", the current one goes to ".2",
                                        // and the count starts at 2. For example, "call.id"
                                        // holding A and then B gives "call.id.1"=A and
                                        // "call.id.2"=B.
                                        map.TryGetValue(key, out oldValue);
                                        map.Remove(key);
                                        new_key = dataTable.TableName + "." + dataColumn.Caption + ".1";
                                        map.Add(new_key, oldValue);
                                        new_key = dataTable.TableName + "." + dataColumn.Caption + ".2";
                                        multiples.Add(key, 2);
                                    }
                                    map.Add(new_key, dataRow[dataColumn].ToString());
                                }
                                else
                                {
                                    // First occurrence is stored under the plain key.
                                    map.Add(new_key, dataRow[dataColumn].ToString());
                                }
                            }
                        }
                    }
                }
            }
            return map;
        }
        /// <summary>
        /// Flattens like the one-argument overload, but for the table named tableName (compared
        /// ignoring case) it tracks a value for each row. That value is defaultvalue, replaced by
        /// the row's field column when that column exists. When the value is non-empty, renumbered
        /// keys of the identifier column carry it between the caption and the suffix. Other tables
        /// get an empty value and are keyed exactly as before.
        /// </summary>
        public static Dictionary<String, String> gatherFields(DataSet dataSet, String tableName, String field, String defaultvalue, String identifier)
        {
            Dictionary<String, String> map = new Dictionary<string, string>();
            Dictionary<String, Int32> multiples = new Dictionary<string, Int32>();
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                {
                    //for each table in the dataset
                    foreach (DataTable dataTable in dataSet.Tables)
                    {
                        //reset the value to the default
                        Boolean foundValue = false;
                        // value is reset for each table, so defaultvalue and field values never
                        // carry over from the matching table into another one.
                        String value = String.Empty;
                        if (dataTable.TableName.Equals(tableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            value = defaultvalue;
                            foundValue = true;
                        }
                        //for each row in the table
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            // Only the matching table reads field. If the column is absent, value
                            // stays defaultvalue for every row. Otherwise it becomes the current
                            // row's cell; an empty cell makes value empty, and that row is keyed
                            // as in the plain overload.
                            if (foundValue)
                            {
                                //for each column in the row //lets find the
                                //default value if there is one, otherwise return empty
                                foreach (DataColumn dataColumn in dataTable.Columns)
                                {
                                    if (dataColumn.ColumnName.Equals(field, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        value = dataRow[dataColumn].ToString();
                                    }
                                }
                            }
                            //for each column in the row
                            foreach (DataColumn dataColumn in dataTable.Columns)
                            {
                                string key = dataTable.TableName + "." + dataColumn.Caption;
                                string new_key = dataTable.TableName + "." + dataColumn.Caption;
                                string newKey = dataTable.TableName + "." + dataColumn.Caption + ".1";
                                // The extra multiples test is needed here. Once identifier keys
                                // embed the value, neither the plain key nor its ".1" form is in
                                // the map, and only the count shows that the base key was already
                                // renumbered.
                                if (map.ContainsKey(key) || map.ContainsKey(newKey) || multiples.ContainsKey(key))
                                {
                                    if (multiples.ContainsKey(key))
                                    {
                                        //increment to the next valid multiple
                                        int counter;
                                        multiples.TryGetValue(new_key, out counter);
                                        counter++;
                                        multiples.Remove(key);
                                        multiples.Add(key, counter);
                                        // For example, with identifier "id" and field "name", a
                                        // third row whose name is C gets "device.idC.3". With an
                                        // empty name it gets "device.id.3".
                                        if (String.IsNullOrEmpty(value))
                                        {
                                            new_key = dataTable.TableName + "." + dataColumn.Caption + "." + counter.ToString();
                                        }
                                        else
                                        {
                                            if (dataColumn.Caption.Equals(identifier, StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                //for an identifier, store the value returned
                                                new_key = dataTable.TableName + "." + dataColumn.Caption + value + "." + counter.ToString();
                                            }
                                            else
                                            {
                                                new_key = dataTable.TableName + "." + dataColumn.Caption + "." + counter.ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //oops, a miss, fix the previous mixup and increment by 2
                                        String oldvalue;
                                        // The earlier value is renamed using the current row's
                                        // value, not the value of the row it came from. Rows (name
                                        // A, id 5) then (name B, id 6) give "device.idB.1"=5 and
                                        // "device.idB.2"=6.
                                        map.TryGetValue(key, out oldvalue);
                                        map.Remove(key);
                                        if (String.IsNullOrEmpty(value))
                                        {
                                            new_key = dataTable.TableName + "." + dataColumn.Caption + ".1";
                                        }
                                        else
                                        {
                                            if (dataColumn.Caption.Equals(identifier, StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                new_key = dataTable.TableName + "." + dataColumn.Caption + value + ".1";
                                            }
                                            else
                                            {
                                                new_key = dataTable.TableName + "." + dataColumn.Caption + ".1";
                                            }
                                        }
                                        map.Add(new_key, oldvalue);
                                        if (String.IsNullOrEmpty(value))
                                        {
                                            new_key = dataTable.TableName + "." + dataColumn.Caption + ".2";
                                        }
                                        else
                                        {
                                            if (dataColumn.Caption.Equals(identifier, StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                new_key = dataTable.TableName + "." + dataColumn.Caption + value + ".2";
                                            }
                                            else
                                            {
                                                new_key = dataTable.TableName + "." + dataColumn.Caption + ".2";
                                            }
                                        }
                                        multiples.Add(key, 2);
                                    }
                                    map.Add(new_key, dataRow[dataColumn].ToString());
                                }
                                else
                                {
                                    // A first occurrence keeps the plain key without the value,
                                    // even for the identifier column.
                                    map.Add(new_key, dataRow[dataColumn].ToString());
                                }
                            }
                        }
                    }
                }
            }
            return map;
        }
        /// <summary>
        /// Any non-string input, null included, gives null rather than an empty map.
        /// </summary>
        public static Dictionary<String, String> retrieveMappedFields(Object xmlData, String tableName, String nameColumn, String dataColumn)
        {
            if (xmlData is String)
                return retrieveMappedFields((String)xmlData, tableName, nameColumn, dataColumn);
            else
                return null;
        }
        /// <summary>
        /// Null when parsing gives no DataSet; otherwise returns the DataSet overload's map.
        /// </summary>
        public static Dictionary<String, String> retrieveMappedFields(String xmlData, String tableName, String nameColumn, String dataColumn)
        {
            DataSet dataSet = DataSetFromString(xmlData);
            if (dataSet != null)
            {
                return retrieveMappedFields(dataSet, tableName, nameColumn, dataColumn);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Builds a name-to-value map from tables named tableName (compared ignoring case). Each
        /// row's nameColumn cell becomes a key and its dataColumn cell the value, or an empty
        /// string if the data column is absent. If the name column is absent, rows add nothing. A
        /// null DataSet or no matching table gives an empty map.
        /// </summary>
        public static Dictionary<String, String> retrieveMappedFields(DataSet dataSet, String tableName, String nameColumn, String dataColumn)
        {
            Dictionary<String, String> map = new Dictionary<string, string>();
            Dictionary<String, Int32> multiples = new Dictionary<string, Int32>();
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                {
                    //for each table in the dataset
                    foreach (DataTable dataTable in dataSet.Tables)
                    {
                        if (dataTable.TableName.Equals(tableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            //for each row in the table
                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                //find the named column
                                DataColumn namer = dataTable.Columns[nameColumn];
                                DataColumn data = dataTable.Columns[dataColumn];
                                // Dictionary.Add throws on a repeated name, and the catch drops
                                // that row so the first row's value stays. For example, rows
                                // (CallId, 1) and (CallId, 2) map CallId to "1".
                                try
                                {
                                    //take the value in the data column and write it to the key
                                    // from the output of the name column
                                    if (namer != null && data != null)
                                        map.Add(dataRow[namer].ToString(), dataRow[data].ToString());
                                    else if (namer != null)
                                        map.Add(dataRow[namer].ToString(), String.Empty);
                                }
                                catch
                                {
                                    // duplicate key, keep the first value
                                }
                            }
                        }
                    }
                }
            }
            return map;
        }

        /// <summary>
        /// Reads the messageInfoItem table as contentTypeAndSubtype-to-contents pairs and returns
        /// the contents for label, or an empty string if the label is absent. The table name is
        /// matched ignoring case, but the label is matched case-sensitively because the map uses
        /// the default string comparer.
        /// </summary>
        public static string GetMessageInfo(DataSet dataSet, string label)
        {
            string value = string.Empty;

            Dictionary<String, String> map = retrieveMappedFields(dataSet, "messageInfoItem", "contentTypeAndSubtype", "contents");
            if (map.ContainsKey(label))
            {
                map.TryGetValue(label, out value);
            }
            return value;
        }

        /// <summary>
        /// Returns resultColumn from the first row, in tables named tableName, whose nameColumn
        /// cell equals columnValue ignoring case. Returns an empty string when no row matches or
        /// either column is missing.
        /// </summary>
        public static String retrieveSpecificField(DataSet dataSet, String tableName, String nameColumn, String columnValue, String resultColumn)
        {
            Dictionary<String, String> map = new Dictionary<string, string>();
            Dictionary<String, Int32> multiples = new Dictionary<string, Int32>();
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                {
                    //for each table in the dataset
                    foreach (DataTable dataTable in dataSet.Tables)
                    {
                        if (dataTable.TableName.Equals(tableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            //for each row in the table
                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                //find the named column
                                DataColumn namer = dataTable.Columns[nameColumn];
                                DataColumn result = dataTable.Columns[resultColumn];
                                if (namer != null && result != null)
                                {
                                    if (dataRow[namer].ToString().Equals(columnValue, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return dataRow[result].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// An exact, case-sensitive membership test; a null array contains nothing.
        /// </summary>
        private static bool TableReferenced(String[] Tables, String TableName)
        {
            if (Tables != null)
            {
                foreach (String table in Tables)
                {
                    if (table.Equals(TableName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Searches every table and returns the first value found.
        /// </summary>
        public static String RetrieveFieldValue(DataSet dataSet, String FieldName)
        {
            return RetrieveFieldValue(dataSet, FieldName, null, TableSearching.allowAnyTable);
        }

        /// <summary>
        /// A null or empty table name means all tables are searched; otherwise only the named table
        /// is searched.
        /// </summary>
        public static String RetrieveFieldValue(DataSet dataSet, String FieldName, String TableName)
        {
            if (String.IsNullOrEmpty(TableName))
                return RetrieveFieldValue(dataSet, FieldName, null, TableSearching.allowAnyTable);
            else
                return RetrieveFieldValue(dataSet, FieldName, new String[] { TableName }, TableSearching.mustMatchTable);
        }
        /// <summary>
        /// Returns a value of FieldName from the tables selected by Tables and condition, taking it
        /// from ExtractFieldValue, so the value is a table's first row. Gives String.Empty when the
        /// DataSet is null or has no tables.
        /// </summary>
        public static String RetrieveFieldValue(DataSet dataSet, String FieldName, String[] Tables, TableSearching condition)
        {
            String value = String.Empty;
            if (dataSet != null)
            {
                if (dataSet.Tables.Count > 0)
                {
                    DataTable table;
                    if (Tables == null)
                    {
                        //
                        // No tables indicated, do them all
                        //
                        //for each table in the dataset
                        foreach (DataTable dataTable in dataSet.Tables)
                        {
                            // Tables are tried in DataSet order, and the first table that has both
                            // the column and a row wins.
                            if (ExtractFieldValue(FieldName, dataTable, out value))
                            {
                                return value;
                            }
                        }
                    }
                    else if (Tables.Length == 1 && condition == TableSearching.mustMatchTable)
                    {
                        //
                        // There is only one table and it must match, just do them quickly
                        //
                        table = dataSet.Tables[Tables[0]];
                        // The table is looked up by name through the DataSet's table collection. A
                        // missing table gives null, and value stays empty.
                        if (table != null)
                        {
                            if (ExtractFieldValue(FieldName, table, out value))
                            {
                                return value;
                            }
                        }
                    }
                    else if (condition == TableSearching.mustMatchTable)
                    {
                        //
                        // Matching table is specified as criteria, bail if not
                        // a match
                        //
                        foreach (DataTable dataTable in dataSet.Tables)
                        {
                            // Each table is read first and its name is tested only after a
                            // successful read, so an unlisted table holding the field is passed
                            // over and the loop goes on.
                            if (ExtractFieldValue(FieldName, dataTable, out value))
                            {
                                if (TableReferenced(Tables, dataTable.TableName))
                                {
                                    return value;
                                }
                            }
                        }
                    }
                    else
                    {
                        //
                        // Just process the ones that are listed in the array
                        //
                        foreach (DataTable dataTable in dataSet.Tables)
                        {
                            // Here the name is tested first, so unlisted tables are never read.
                            if (TableReferenced(Tables, dataTable.TableName))
                            {
                                if (ExtractFieldValue(FieldName, dataTable, out value))
                                {
                                    return value;
                                }
                            }
                        }
                    }
                }
            }

            return value;
        }
        /// <summary>
        /// All rows of a table share its columns, so the first row settles the result. If a column
        /// matches FieldName by ColumnName ignoring case, the first row's cell is returned and
        /// later rows are never read. A table with no rows, or without the column, yields false and
        /// an empty string.
        /// </summary>
        public static Boolean ExtractFieldValue(String FieldName, DataTable table, out String FieldValue)
        {
            if (table != null)
            {
                //for each row in the given table
                foreach (DataRow dataRow in table.Rows)
                {
                    //for each column in the row
                    foreach (DataColumn dataColumn in table.Columns)
                    {
                        //find the column named in the FieldName
                        if (dataColumn.ColumnName.Equals(FieldName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            //set the found value
                            FieldValue = dataRow[dataColumn].ToString();
                            return true;
                        }
                    }
                }
            }
            FieldValue = String.Empty;
            return false;
        }

        /// <summary>
        /// Non-string input, null included, gives null. The String overload instead returns an
        /// empty string when parsing fails, because the null DataSet falls through to String.Empty.
        /// </summary>
        public static String RetrieveFieldValue(Object xmlData, String field)
        {
            if (xmlData is String)
                return RetrieveFieldValue((String)xmlData, field);
            else
                return null;
        }
        public static String RetrieveFieldValue(String xmlData, String field)
        {
            DataSet dataSet = DataSetFromString(xmlData);
            return RetrieveFieldValue(dataSet, field);
        }
        public static String RetrieveFieldValue(Object xmlData, String field, String table)
        {
            if (xmlData is String)
                return RetrieveFieldValue((String)xmlData, field, table);
            else
                return null;
        }
        /// <summary>
        /// Parses again on every call; callers that need several fields can parse once with
        /// DataSetFromString and use the DataSet overloads instead.
        /// </summary>
        public static String RetrieveFieldValue(String xmlData, String field, String table)
        {
            DataSet dataSet = DataSetFromString(xmlData);
            return RetrieveFieldValue(dataSet, field, table);
        }
        /// <summary>
        /// Null or empty text and the literal "-1" count as no data and give null without parsing.
        /// Otherwise ReadXml infers tables and columns from the element structure.
        /// </summary>
        public static DataSet DataSetFromString(String xmlData)
        {
            if (String.IsNullOrEmpty(xmlData) || xmlData.Equals("-1"))
            {
                return null;
            }
            else
            {
                DataSet _cstaDataSet = new DataSet();
                try
                {
                    StringReader reader = new StringReader(xmlData);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are refused and no resolver is set, so the reader fetches no external
                    // entities. A document containing a DOCTYPE fails to parse and goes to the
                    // catch.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    _cstaDataSet.ReadXml(XmlReader.Create(reader, settings));
                    reader = null;
                }
                catch (Exception ex)
                {
                    // Any parse error is logged and reported as null; it is never thrown to the
                    // caller.
                    TraceLogger.LogException(ex);
                    _cstaDataSet = null;
                    return null;
                }
                return _cstaDataSet;
            }
        }
        /// <summary>
        /// Parses and delegates; unparseable text reaches the DataSet overload as null.
        /// </summary>
        public static Boolean decodeDateTime(String xmlData, String tableName, out DateTime adateTime)
        {
            DataSet _cstaDataSet = DataSetFromString(xmlData);

            return decodeDateTime(_cstaDataSet, tableName, out adateTime);
        }

        /// <summary>
        /// Takes the EventTime entry from messageInfoItem and parses it with DateTime.Parse, which
        /// uses the current culture. Any failure is logged and gives false with DateTime.MinValue.
        /// This includes a missing entry, whose empty string Parse rejects.
        /// </summary>
        public static Boolean decodeDateTime(DataSet _cstaDataSet, String tableName, out DateTime adateTime)
        {
            try
            {
                String stringDate = GetMessageInfo(_cstaDataSet, "EventTime");

                adateTime = DateTime.Parse(stringDate);

                return true;
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                adateTime = DateTime.MinValue;
                return false;
            }
        }

        public static Boolean decodeCallId(String xmlData, String tableName, out String acallId)
        {
            DataSet _cstaDataSet = DataSetFromString(xmlData);

            return decodeCallId(_cstaDataSet, tableName, out acallId);
        }

        /// <summary>
        /// Takes the CallId entry and returns it unchanged as a string; Int32.Parse only checks
        /// that it is a whole number within Int32 range. "42" gives true. "4a" or "99999999999"
        /// throws, is logged and gives false. A missing entry gives false without logging.
        /// </summary>
        public static Boolean decodeCallId(DataSet _cstaDataSet, String tableName, out String acallId)
        {
            try
            {
                String stringInt = GetMessageInfo(_cstaDataSet, "CallId");
                if (!String.IsNullOrEmpty(stringInt))
                {
                    int temp = Int32.Parse(stringInt);
                    acallId = stringInt;
                    return true;
                }
                else
                {
                    acallId = String.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                acallId = String.Empty;
                return false;
            }
        }
        public static Boolean decodeIdentifier(String xmlData, String tableName, out BaseNotification aDevice)
        {
            DataSet _cstaDataSet = DataSetFromString(xmlData);

            return decodeIdentifier(_cstaDataSet, tableName, out aDevice);
        }
        public static Boolean decodeIdentifier(String xmlData, String tableName, out String name, out String extension, out String type)
        {
            DataSet _cstaDataSet = DataSetFromString(xmlData);

            return decodeIdentifier(_cstaDataSet, tableName, out name, out extension, out type);
        }
        /// <summary>
        /// Unpacks the device from the other DataSet overload into three strings, converting Type
        /// with ToString. Whenever that overload returns false, all three are empty strings.
        /// </summary>
        public static Boolean decodeIdentifier(DataSet _cstaDataSet, String tableName, out String name, out String extension, out String type)
        {
            BaseNotification aDevice;
            if (decodeIdentifier(_cstaDataSet, tableName, out aDevice))
            {
                name = aDevice.Name;
                extension = aDevice.Extension;
                type = aDevice.Type.ToString();
                return true;
            }
            else
            {
                name = String.Empty;
                extension = String.Empty;
                type = String.Empty;
                return false;
            }
        }
        public static Boolean decodeIdentifier(DataSet _cstaDataSet, String tableName, out BaseNotification aDevice)
        {
            String DeviceVCE = RetrieveFieldValue(_cstaDataSet, "deviceIdentifier", tableName);
            aDevice = null;

            return aDevice != null ? true : false;
        }

    }
}
