using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;

namespace Galdevia.SBCC.Diagnostics.DataAccess
{
	/// <summary>
	/// Static-only access to the tracing stored procedures. Every public method logs any exception
	/// through LoggingManager at Error level and then rethrows it, so callers still see the
	/// failure.
	/// </summary>
	public sealed class TracingDataAccessObject
	{
		/// <summary>
		/// These names are used for the GetTraces input parameters. Several match the
		/// Get...Parameter constants below, which are used both as column names and as other
		/// procedures' parameter names, so renaming one set does not rename the other.
		/// </summary>
		private const string TraceIDSPParam = "TraceId";
		private const string ActivityIDSPParam = "ActivityID";
		private const string TraceCategorySPParam = "TraceCategory";
		private const string TraceSourceSPParam = "TraceSource";
		private const string UserNameSPParam = "UserName";
		private const string TraceDescriptionSPParam = "TraceDescription";
		private const string MaxTracesSPParam = "MaxTraces";
		private const string DaysToRemainSPParam = "nDays";
		private const string TraceDateTimeSPParam = "TraceDateTime";

		/// <summary>
		/// Name of dbo.Tracing_GetTraces stored procedure
		/// </summary>
		private const string AmssdTracingGetTracesSP = "dbo.Tracing_GetTraces";
		/// <summary>
		/// Name of dbo.Tracing_RemoveTrace stored procedure
		/// </summary>
		private const string AmssdTracingRemoveTracesSP = "dbo.Tracing_RemoveTrace";
		/// <summary>
		/// Name of dbo.Tracing_GetTraceDetails stored procedure.
		/// </summary>
		private const string AmssdTracingGetTraceDetailsSP = "dbo.Tracing_GetTraceDetails";
		/// <summary>
		/// Name of dbo.Tracing_GetActivities stored procedure.
		/// </summary>
		private const string AmssdTracingGetActivitiesSP = "dbo.Tracing_GetActivities";
		/// <summary>
		/// Name of dbo.Tracing_GetTraceCategories stored procedure.
		/// </summary>
		private const string AmssdTracingGetTraceCategoriesSP = "dbo.Tracing_GetTraceCategories";
		/// <summary>
		/// Name of dbo.Tracing_GetTraceSources stored procedure.
		/// </summary>
		private const string AmssdTracingGetTraceSourcesSP = "dbo.Tracing_GetTraceSources";
		/// <summary>
		/// Name of dbo.Tracing_GetTraceUsers stored procedure.
		/// </summary>
		private const string AmssdTracingGetTraceUsersSP = "dbo.Tracing_GetTraceUsers";
		/// <summary>
		/// Name of dbo.Tracing_GetTraceMachines stored procedure.
		/// </summary>
		private const string AmssdTracingGetTraceMachinesSP = "dbo.Tracing_GetTraceMachines";
		/// <summary>
		/// Name of dbo.Tracing_ArchiveTraces stored procedure.
		/// </summary>
		private const string AmssdTracingArchiveTracesSP = "dbo.Tracing_ArchiveTraces";
		/// <summary>
		/// Name of the TraceID parameter.
		/// </summary>
		private const string GetTraceIDParameter = "TraceId";
		/// <summary>
		/// Name of the ActivityID parameter.
		/// </summary>
		private const string GetActivityIDParameter = "ActivityID";
		/// <summary>
		/// Name of the ActivityName parameter.
		/// </summary>
		private const string GetActivityNameParameter = "ActivityName";
		/// <summary>
		/// Name of the TraceDateTime parameter.
		/// </summary>
		private const string GetTraceDateTimeParameter = "TraceDateTime";
		/// <summary>
		/// Name of the TraceCategory parameter.
		/// </summary>
		private const string GetTraceCategoryParameter = "TraceCategory";
		/// <summary>
		/// Name of the TraceDescription parameter.
		/// </summary>
		private const string GetTraceDescriptionParameter = "TraceDescription";
		/// <summary>
		/// Name of the StackTrace parameter.
		/// </summary>
		private const string GetStackTraceParameter = "StackTrace";
		/// <summary>
		/// Name of the DetailedErrorDescription parameter.
		/// </summary>
		private const string GetDetailedErrorDescriptionParameter = "DetailedErrorDescription";
		/// <summary>
		/// Name of the TraceSource parameter.
		/// </summary>
		private const string GetTraceSourceParameter = "TraceSource";
		/// <summary>
		/// Name of the TraceProcess parameter.
		/// </summary>
		private const string GetTraceProcessParameter = "TraceProcess";
		/// <summary>
		/// Name of the TraceAction parameter.
		/// </summary>
		private const string GetTraceActionParameter = "TraceAction";
		/// <summary>
		/// Name of the MachineName parameter.
		/// </summary>
		private const string GetMachineNameParameter = "MachineName";
		/// <summary>
		/// Name of the UserName parameter.
		/// </summary>
		private const string GetUserNameParameter = "UserName";
		/// <summary>
		/// Name of the ExtendedInformation parameter.
		/// </summary>
		private const string GetExtendedInformationParameter = "ExtendedInformation";
		/// <summary>
		/// Elements of an Xml document containing Extended Information
		/// </summary>
		private const string XPathExtendedProperties = "extendedproperties/property";
		/// <summary>
		/// These are the attribute names read from each property element. An element without a key
		/// attribute yields an empty key and is skipped.
		/// </summary>
		private const string XmlAttributeKey = "key";
		private const string XmlAttributeValue = "value";

		/// <summary>
		/// Command Timeout in Seconds
		/// </summary>
		private const int m_timeoutSecs = 300;

		/// <summary> 
		/// Common Property used for all methods  
		/// </summary>   
		static DatabaseAccessBlockManager Database
		{
			get
			{
				// A new manager is built on each read of this property, so each call runs on its
				// own instance with the 300-second timeout applied.
				DatabaseAccessBlockManager database = new DatabaseAccessBlockManager("Tracing ConnectionString");
				database.CommandTimeout = m_timeoutSecs;
				return database;
			}
		}

		#region Public Methods
		/// <summary>
		/// Returns a list of all traces for a specified Activity Id.
		/// </summary>
		/// <param name="activityID"> System Activity Id </param>
		/// <returns> List with all traces for the specified Activity Id. </returns>
		public static Traces GetTraces(string activityID, string traceCategory,
			string traceSource, string username, DateTime traceDateTime,
			string traceDescription, int maxTraces)
		{
			// list to store results in
			List<Trace> traces = new List<Trace>();
			// This stays null only when an exception is thrown, and in that case the method
			// rethrows instead of returning.
			Traces tracesObject = null;
			IDataReader dataReader = null;

			try
			{
				// Save name and value in DatabaseSPParameter to pass to the stored procedure
				DatabaseSPParameter activityIDParam;
				// Callers must pass non-null strings for every text filter, because Length is read
				// directly and a null throws here; that exception is logged and rethrown. An empty
				// string means "no filter" and reaches the procedure as a database null.
				if (activityID.Length < 1)
				{
					activityIDParam = new DatabaseSPParameter(ActivityIDSPParam,
						DbType.String, ParameterDirection.Input, null);
				}
				else
				{
					activityIDParam = new DatabaseSPParameter(ActivityIDSPParam,
						DbType.String, ParameterDirection.Input, activityID);
				}

				DatabaseSPParameter traceCategoryParam;
				if (traceCategory.Length < 1)
				{
					traceCategoryParam = new DatabaseSPParameter(TraceCategorySPParam,
						DbType.String, ParameterDirection.Input, null);
				}
				else
				{
					traceCategoryParam = new DatabaseSPParameter(TraceCategorySPParam,
						DbType.String, ParameterDirection.Input, traceCategory);
				}

				DatabaseSPParameter traceSourceParam;
				if (traceSource.Length < 1)
				{
					traceSourceParam = new DatabaseSPParameter(TraceSourceSPParam,
						DbType.String, ParameterDirection.Input, null);
				}
				else
				{
					traceSourceParam = new DatabaseSPParameter(TraceSourceSPParam,
						DbType.String, ParameterDirection.Input, traceSource);
				}

				DatabaseSPParameter userNameParam;
				if (username.Length < 1)
				{
					userNameParam = new DatabaseSPParameter(UserNameSPParam,
						DbType.String, ParameterDirection.Input, null);
				}
				else
				{
					userNameParam = new DatabaseSPParameter(UserNameSPParam,
						DbType.String, ParameterDirection.Input, username);
				}

				DatabaseSPParameter traceDateTimeParam;
				// DateTime.MinValue is the "no date filter" marker, so a caller cannot filter on
				// that exact instant.
				if (DateTime.MinValue == traceDateTime)
				{
					traceDateTimeParam = new DatabaseSPParameter(TraceDateTimeSPParam,
						DbType.DateTime, ParameterDirection.Input, null);
				}
				else
				{
					traceDateTimeParam = new DatabaseSPParameter(TraceDateTimeSPParam,
						DbType.DateTime, ParameterDirection.Input, traceDateTime);
				}

				DatabaseSPParameter traceDescriptionParam;
				if (traceDescription.Length < 1)
				{
					traceDescriptionParam = new DatabaseSPParameter(TraceDescriptionSPParam,
						DbType.String, ParameterDirection.Input, null);
				}
				else
				{
					traceDescriptionParam = new DatabaseSPParameter(TraceDescriptionSPParam,
						DbType.String, ParameterDirection.Input, traceDescription);
				}

				// maxTraces is passed through unchecked. Any limit, including zero or a negative
				// value, is left to the stored procedure.
				DatabaseSPParameter maxTracesParam = new DatabaseSPParameter(
					MaxTracesSPParam, DbType.Int32, ParameterDirection.Input, maxTraces);

				// Create parameter array and pass to DAAB method
				DatabaseSPParameter[] spParameters =
					new DatabaseSPParameter[] { activityIDParam, traceCategoryParam, 
						traceSourceParam, userNameParam, traceDateTimeParam, 
						traceDescriptionParam, maxTracesParam };

				// The Traces object exists before the query runs, but its collection is assigned
				// only after every row has been read. A failure partway through rethrows and
				// returns nothing.
				tracesObject = new Traces();
				// execute stored procedure
				dataReader = Database.ExecuteReader(
					AmssdTracingGetTracesSP, spParameters);
				// The reader is disposed by the using block and closed again in the finally block.
				// The finally block also covers the case where an exception is thrown before the
				// using block is entered.
				using (dataReader)
				{
					while (dataReader.Read())
					{
						Dictionary<string, string> extendedProperties =
							new Dictionary<string, string>();

						TraceCorrelation correlation = new TraceCorrelation();
						
						correlation.ActivityId =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["ActivityID"]);
					
						correlation.ActivityName =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetActivityNameParameter]);

						Trace trace = new Trace();

						// The TraceId column is cast to int and then widened to long, so this read
						// depends on the column being a 32-bit integer. GetTraceDetails takes a
						// long id instead.
						int localId = (int)DatabaseAccessUtility.GetValue(
							typeof(int), dataReader["TraceId"]);

						// The int value widens to long without loss.
						trace.TraceId = Convert.ToInt64(localId);
						
						trace.TraceAction =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetTraceActionParameter]);
						trace.TraceSource =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["TraceSource"]);
						trace.Category =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["TraceCategory"]);
						trace.Description =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["TraceDescription"]);
						trace.DetailedDescription =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetDetailedErrorDescriptionParameter]);
						trace.TraceProcess =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetTraceProcessParameter]);
						trace.StackTrace =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetStackTraceParameter]);

						DateTime parsedTraceTime = (DateTime)DatabaseAccessUtility.GetValue(
							typeof(DateTime), dataReader["TraceDateTime"]);
						// ToString() uses the current culture's format, so the stored text depends
						// on the culture of the thread running the query.
						trace.TraceDateTime = parsedTraceTime.ToString();

						trace.Correlation = correlation;
						trace.MachineName =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetMachineNameParameter]);
						trace.UserName = (string)DatabaseAccessUtility.GetValue(
							typeof(string), dataReader["UserName"]);

						string extendedInformation =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetExtendedInformationParameter]);

						// Only non-empty extended information is parsed. When it is empty,
						// ExtendedProperties keeps whatever default Trace gives it.
						if (extendedInformation.Length > 0)
						{
							try
							{
								XmlDocument extendedPropertyDoc = new XmlDocument();
								// A null resolver stops LoadXml from fetching any external DTD or
								// entity that is referenced in the stored text.
								extendedPropertyDoc.XmlResolver = null;
								extendedPropertyDoc.LoadXml(extendedInformation);

								// The path is relative to the document node, so only property
								// elements directly under a root element named extendedproperties
								// are read. Any other root yields no properties.
								XmlNodeList properties = extendedPropertyDoc.SelectNodes(
									XPathExtendedProperties);
								if (properties != null)
								{
									for (int i = 0; i < properties.Count; i++)
									{
										string key = ((XmlElement) properties[i]).GetAttribute(
											XmlAttributeKey);
										string val = ((XmlElement) properties[i]).GetAttribute(
											XmlAttributeValue);
										// Properties with a missing or empty key are skipped. A
										// repeated key makes Add throw. The catch below then
										// swallows that exception, and because the assignment
										// after the loop never runs, all properties of that trace
										// are dropped. For example, keys a, b, a produce no
										// properties at all.
										if (key.Length > 0)
										{
											extendedProperties.Add(key, val);
										}
									}
								}

								// ExtendedProperties is assigned only when at least one property
								// was found.
								if (extendedProperties.Count > 0)
								{
									trace.ExtendedProperties = extendedProperties;
								}
							}
							catch (Exception)
							{
								// Malformed XML never fails the query. The trace is still added
								// without properties, and execution stops here only when a
								// debugger is attached.
								if (Debugger.IsAttached)
								{
									Debugger.Break();
								}
							}
						}

						traces.Add(trace);
					}
				}
				// Rows with no traces still produce a Traces object holding an empty list, never a
				// null collection.
				tracesObject.TraceCollection = traces;
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				// rethrow to calling method
				throw;
			}
			finally
			{
				// close the data reader
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}

			return tracesObject;
		} // GetTraces

		/// <summary>
		/// Returns Trace details for the specified Trace Id.
		/// </summary>
		/// <param name="traceId">The Trace Id for the trace details to return.</param>
		/// <returns>Trace object containing details for the specified Trace Id.</returns>
		public static Trace GetTraceDetails(long traceId)
		{
			IDataReader dataReader = null;
			Trace trace = null;

			try
			{
				// The range check sits inside the try block, so a negative id is logged before it
				// is rethrown to the caller.
				if (traceId < 0)
				{
					throw new ArgumentOutOfRangeException("traceId",
						"Trace Id must be non-negative");
				}

				// Save name and value in DatabaseSPParameter to pass to the stored procedure
				DatabaseSPParameter traceIdParam = new DatabaseSPParameter(
					GetTraceIDParameter, DbType.Int64, ParameterDirection.Input, traceId);
				// Create parameter array and pass to DAAB method
				DatabaseSPParameter[] spParameters =
					new DatabaseSPParameter[] { traceIdParam };

				// execute stored procedure
				dataReader = Database.ExecuteReader(
					AmssdTracingGetTraceDetailsSP, spParameters);

				using (dataReader)
				{
					// Each row replaces the trace built from the previous row, so only the last
					// row is returned. When no row matches, the method returns null.
					while (dataReader.Read())
					{
						Dictionary<string, string> extendedProperties =
							new Dictionary<string, string>();

						TraceCorrelation correlation = new TraceCorrelation();
						correlation.ActivityId =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["ActivityID"]);
						correlation.ActivityName =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetActivityNameParameter]);

						trace = new Trace();
						// TraceId comes from the argument, not from the row, so the returned id
						// always equals the id that was requested.
						trace.TraceId = traceId;
						trace.TraceAction =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetTraceActionParameter]);
						trace.TraceSource =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["TraceSource"]);
						trace.Category =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["TraceCategory"]);
						trace.Description =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["TraceDescription"]);
						trace.DetailedDescription =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetDetailedErrorDescriptionParameter]);
						trace.TraceProcess =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetTraceProcessParameter]);
						trace.StackTrace = (string)DatabaseAccessUtility.GetValue(
							typeof(string), dataReader[GetStackTraceParameter]);

						DateTime parsedTraceTime = (DateTime)DatabaseAccessUtility.GetValue(
							typeof(DateTime), dataReader["TraceDateTime"]);
						trace.TraceDateTime = parsedTraceTime.ToString();

						trace.Correlation = correlation;
						trace.MachineName =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetMachineNameParameter]);
						trace.UserName = (string)DatabaseAccessUtility.GetValue(
							typeof(string), dataReader["UserName"]);

						string extendedInformation =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetExtendedInformationParameter]);

						if (extendedInformation.Length > 0)
						{
							try
							{
								XmlDocument extendedPropertyDoc = new XmlDocument();
								extendedPropertyDoc.XmlResolver = null;
								extendedPropertyDoc.LoadXml(extendedInformation);

								XmlNodeList properties = extendedPropertyDoc.SelectNodes(
									XPathExtendedProperties);
								if (properties != null)
								{
									for (int i = 0; i < properties.Count; i++)
									{
										string key = ((XmlElement) properties[i]).GetAttribute(
											XmlAttributeKey);
										string val = ((XmlElement) properties[i]).GetAttribute(
											XmlAttributeValue);
										if (key.Length > 0)
										{
											extendedProperties.Add(key, val);
										}
									}
								}

								if (extendedProperties.Count > 0)
								{
									trace.ExtendedProperties = extendedProperties;
								}
							}
							catch (Exception)
							{
								// This behaves as in GetTraces: bad extended XML is ignored, and
								// the trace details are still returned.
								if (Debugger.IsAttached)
								{
									Debugger.Break();
								}
							}
						}
					}
				}
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				// rethrow to calling method
				throw;
			}
			finally
			{
				// close the data reader
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}

			return trace;
		} // GetTraceDetails

		/// <summary>
		/// Returns a list of all unique activities in the Traces table.
		/// </summary>
		/// <returns>List with all unique activities.</returns>
		public static List<TraceCorrelation> GetTraceActivities()
		{
			List<TraceCorrelation> activities = new List<TraceCorrelation>();
			IDataReader dataReader = null;

			try
			{
				// The procedure takes no parameters, so null is passed as the parameter array.
				dataReader = Database.ExecuteReader(AmssdTracingGetActivitiesSP, null);

				TraceCorrelation activity;
				using (dataReader)
				{
					while (dataReader.Read())
					{
						activity = new TraceCorrelation();
						activity.ActivityId =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader["ActivityID"]);
						activity.ActivityName =
							(string)DatabaseAccessUtility.GetValue(
								typeof(string), dataReader[GetActivityNameParameter]);
						// The name shown combines both values. For example, name "Import" with id
						// "7f3" becomes "Import[7f3]", which keeps activities that share a name
						// distinguishable. The bare name is not kept.
						activity.ActivityName = activity.ActivityName + "[" + activity.ActivityId + "]";
						activities.Add(activity);
					}
				}
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				throw;
			}
			finally
			{
				// close the data reader
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}

			// The list is empty, not null, when the procedure returns no rows.
			return activities;
		}

		/// <summary>
		/// Returns a list of all unique trace sources in the Traces table.
		/// </summary>
		/// <returns>List with all unique trace sources.</returns>
		public static List<string> GetTraceSources()
		{
			List<string> sources = new List<string>();
			IDataReader dataReader = null;

			try
			{
				dataReader = Database.ExecuteReader(AmssdTracingGetTraceSourcesSP, null);

				string source;
				using (dataReader)
				{
					while (dataReader.Read())
					{
						source = (string)DatabaseAccessUtility.GetValue(
							typeof(string), dataReader["TraceSource"]);
						// Empty source names are left out of the list. Duplicates and order are as
						// the procedure returns them.
						if (source.Length > 0)
						{
							sources.Add(source);
						}
					}
				}
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				throw;
			}
			finally
			{
				// close the data reader
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}

			return sources;
		}

		/// <summary>
		/// Returns a list of all unique trace categories in the Traces table.
		/// </summary>
		/// <returns>List with all unique trace categories.</returns>
		public static List<string> GetTraceCategories()
		{
			List<string> categories = new List<string>();
			IDataReader dataReader = null;

			try
			{
				dataReader = Database.ExecuteReader(AmssdTracingGetTraceCategoriesSP, null);

				string category;
				using (dataReader)
				{
					while (dataReader.Read())
					{
						category = (string)DatabaseAccessUtility.GetValue(
							typeof(string), dataReader["TraceCategory"]);
						// Empty categories are left out of the list.
						if (category.Length > 0)
						{
							categories.Add(category);
						}
					}
				}
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				throw;
			}
			finally
			{
				// close the data reader
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}

			return categories;
		}

		/// <summary>
		/// Returns a list of all users in the Traces table.
		/// </summary>
		/// <returns>List with all users in the Traces table.</returns>
		public static List<string> GetTraceUsers()
		{
			List<string> users = new List<string>();
			IDataReader dataReader = null;

			try
			{
				dataReader = Database.ExecuteReader(AmssdTracingGetTraceUsersSP, null);

				string user;
				using (dataReader)
				{
					while (dataReader.Read())
					{
						user = (string)DatabaseAccessUtility.GetValue(
							typeof(string), dataReader["UserName"]);
						// Empty user names are left out of the list.
						if (user.Length > 0)
						{
							users.Add(user);
						}
					}
				}
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				throw;
			}
			finally
			{
				// close the data reader
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}

			return users;
		}

		/// <summary>
		/// Returns a list of all unique machine names in the Traces table.
		/// </summary>
		/// <returns>List with all unique machine names.</returns>
		public static List<string> GetTraceMachineNames()
		{
			List<string> machineNames = new List<string>();
			IDataReader dataReader = null;

			try
			{
				dataReader = Database.ExecuteReader(AmssdTracingGetTraceMachinesSP, null);

				string machineName;
				using (dataReader)
				{
					while (dataReader.Read())
					{
						machineName = (string)DatabaseAccessUtility.GetValue(
							typeof(string), dataReader[GetMachineNameParameter]);
						// Empty machine names are left out of the list.
						if (machineName.Length > 0)
						{
							machineNames.Add(machineName);
						}
					}
				}
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				throw;
			}
			finally
			{
				// close the data reader
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}

			return machineNames;
		}

		/// <summary>
		/// Removes trace from parameter table and removes all information related to that trace.
		/// </summary>
		/// <param name="traceId">The Trace Id of the trace to remove.</param>
		public static void RemoveTrace(long traceId)
		{
			try
			{
				// Negative ids are rejected before any database call. Whether a missing id is an
				// error is left to the stored procedure.
				if (traceId < 0)
				{
					throw new ArgumentOutOfRangeException("traceId",
						"Trace Id must be non-negative");
				}

				// Save name and value in DatabaseSPParameter to pass to the stored procedure
				DatabaseSPParameter traceIdParam = new DatabaseSPParameter(
					GetTraceIDParameter, DbType.Int64, ParameterDirection.Input, traceId);
				// Create parameter array and pass to DAAB method
				DatabaseSPParameter[] spParameters =
					new DatabaseSPParameter[] { traceIdParam };

				// No result is read, so the caller cannot tell from this method whether a row was
				// actually removed.
				Database.ExecuteNonQuery(AmssdTracingRemoveTracesSP, spParameters);
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				throw;
			}
		} // RemoveTrace

		/// <summary>
		/// Archives traces beyond the specified length of time.
		/// </summary>
		/// <param name="daysToRemain">The number of days to keep traces.</param>
		public static void ArchiveTraces(long daysToRemain)
		{
			try
			{
				// Zero is accepted. Which traces count as older than the given number of days is
				// decided by the stored procedure.
				if (daysToRemain < 0)
				{
					throw new ArgumentOutOfRangeException("daysToRemain",
						"Days to remain must be non-negative");
				}

				// Save name and value in DatabaseSPParameter to pass to the stored procedure
				DatabaseSPParameter daysToRemainParam = new DatabaseSPParameter(
					DaysToRemainSPParam, DbType.Int64, ParameterDirection.Input,
						daysToRemain);
				// Create parameter array and pass to DAAB method
				DatabaseSPParameter[] spParameters =
					new DatabaseSPParameter[] { daysToRemainParam };

				// The value is sent as Int64 under the parameter name nDays.
				Database.ExecuteNonQuery(AmssdTracingArchiveTracesSP, spParameters);
			}
			catch (Exception error)
			{
				LoggingManager.Instance.AddEntry(
					TraceEventType.Error, error.ToString());
				throw;
			}
		} // ArchiveTraces
		#endregion Public Methods
	} // class TracingDataAccessObject
} // namespace Galdevia.SBCC.Diagnostics.DataAccess
