/*
 * Builds a report preview from the wizard's current answers and drives the wizard's sidebar and
 * Next navigation. On preview, the current object is validated and saved, then a copy of either a
 * base template (new report) or the user's saved report (edit) is written under a fresh GUID name
 * in the temporary reports folder. The copy is filled by WizardGenerator and parsed to work out
 * which statistic groups its fields use. The file path and result go into session state under
 * another GUID key, and a startup script opens the preview page with that key. The copy's path is
 * kept in m_reportsPreviewedFilePaths under m_syncReportsPreviewedFilePaths, and the file and
 * entry are removed again if the preview never opens.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using System.Text;
using System.Web;
using System.Diagnostics;
using System.IO;
using Galdevia.SBCC.WebClient.ServiceAgents;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using Galdevia.SBCC.Diagnostics;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using CustomReportsCollection = Galdevia.SBCC.WebClient.BusinessLogic.CustomReportsCollection;
using ExceptionParser = Galdevia.SBCC.Diagnostics.ExceptionParser;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
	/// <summary>
	/// Handles generation of custom reports
	/// </summary>
	public partial class CustomWizard : BasePage
	{
		#region EventHandler
		protected void ButtonPreview_Click(object sender, EventArgs e)
		{
			try
			{
				string sMessage;

				// A failed validation shows its message and returns before any selection, object
				// or file is touched.
				if (!ValidateObject(out sMessage))
				{
					SetMessage(sMessage);
					return;
				}

				// The label for this object index holds the dataset name last applied. When it
				// differs from the radio choice, the table-field selection is replaced by the
				// single auto-select index of the chosen dataset. For example, move key "abc" and
				// index 2 give entry "abc2".
				Label lblResultDataSet = FindControl("LabelResultDataSet_" + CurrentObjectIndex) as Label;

				if (lblResultDataSet != null && !lblResultDataSet.Text.Equals(RadioDataSet.SelectedItem.Text))
				{
					// Every access to m_tableFields here goes through this lock; a missing entry
					// throws and ends up in the outer catch.
					lock (m_syncTableFieldsObj)
					{
						if (m_tableFields.ContainsKey(TextBoxMoveKey.Text + CurrentObjectIndex))
						{
							// Remove all previous selections
							m_tableFields[TextBoxMoveKey.Text + CurrentObjectIndex].Clear();
							// Add selection
							m_tableFields[TextBoxMoveKey.Text + CurrentObjectIndex].Add(m_autoSelectIndexes[RadioDataSet.SelectedValue]);
						}
						else
							throw new ApplicationException("Invalid set of table fields");
					}
				}

				// The current object is written back with SetObject before GetWizardResult
				// assembles the whole result.
				WizardResultItem customObject = GetWizardResultItem(CurrentObjectIndex);

				SetObject(CurrentObjectIndex, customObject);

				WizardResult customResult = GetWizardResult();

				// Int32.Parse throws on a missing or non-numeric "i", which reaches the outer
				// catch. -1 means a new report; any other value indexes the user's saved reports.
				int iCustomIndex = Int32.Parse(Request.QueryString["i"]);

				switch (iCustomIndex)
				{
					case -1: // New Report
						{
							string sTemplateFolderPath = HttpContext.Current.Server.MapPath("~");

							if (sTemplateFolderPath != null)
							{
								// Landscape picks "Base Report.rdl"; any other shape picks the
								// portrait template.
								string sTemplatePath =
									customResult.Shape == WizardResult.WizardShape.Landscape ?
									Path.Combine(sTemplateFolderPath, @"Supervisor\\HistoricalReports\\RDL\\Base Report.rdl") :
									Path.Combine(sTemplateFolderPath, @"Supervisor\\HistoricalReports\\RDL\\Base Report Portrait.rdl");

								string sTemporaryReportsFolder = Server.MapPath(@"~");
								string sTemporaryReportsFolderPath = Path.Combine(sTemporaryReportsFolder, m_temporaryReportsFolderName);

								if (!Directory.Exists(sTemporaryReportsFolderPath))
								{
									Directory.CreateDirectory(sTemporaryReportsFolderPath);
								}

								// A new GUID per preview keeps concurrent previews from writing to
								// the same file.
								string sTemporaryReportPath = Path.Combine(sTemporaryReportsFolderPath, Guid.NewGuid().ToString() + ".rdl");

								bool hasPreviewOpened = false;

								try
								{
									File.Copy(sTemplatePath, sTemporaryReportPath);

									// The path is recorded right after the copy, so it is tracked
									// even if generation fails; the finally block then removes it.
									lock (m_syncReportsPreviewedFilePaths)
									{
										m_reportsPreviewedFilePaths.Add(sTemporaryReportPath);
									}

									// Step3 is the starting step when intermediate steps are
									// enabled, otherwise Step1.
									WizardGenerator.Generate(customResult, sTemporaryReportPath,
										EnableIntermediateSteps ? WizardGenerator.TableWizardStep.Step3 : WizardGenerator.TableWizardStep.Step1, EnableIntermediateSteps);

									ReportParser reportParser = new ReportParser(sTemporaryReportPath);

									// An invalid file throws here, is shown through the
									// WIZARD_ERROR_8 message, and is deleted in finally.
									if (!reportParser.Valid)
										throw new ApplicationException("Wizard generator produced an invalid report file");

									IList<string> dataFieldsReferenced = reportParser.GetDataFieldsReferenced();

									// Starts with no groups; each enum value whose mapping is
									// referenced by the report's data fields is added with Set.
									StatisticGroups statisticsGroups = 0;

									foreach (StatisticGroups item in Enum.GetValues(typeof(StatisticGroups)))
									{
										if (StatisticsGroupMappings.IsGroupReferenced(item, dataFieldsReferenced))
											statisticsGroups = statisticsGroups.Set(item);
									}

									string sWindowOpenCode =
										SiteMapHelper.CreateSitePath(new Uri(@"Supervisor/HistoricalReports/CustomPreview.aspx?Key={0}", UriKind.Relative)).ToString()
										;

									string customPreviewKey = Guid.NewGuid().ToString();

									StringBuilder sb = new StringBuilder();

									// AppendFormat fills the URL's {0} with the URL-encoded
									// preview key, producing a window.open call for a new tab.
									sb.AppendFormat("window.open('" + sWindowOpenCode + "', '_blank', '');", Server.UrlEncode(customPreviewKey));

									// The flags pass through their integer value to become the
									// service agent's StatisticGroups type.
									CustomPreview.PreviewData data = new CustomPreview.PreviewData()
									 {
										 FilePath = sTemporaryReportPath,
										 StatisticGroups = (Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups)(int)(long)(Int32)statisticsGroups,
										 WizardResult = customResult
									 };

									// The session key is the preview prefix plus the same GUID
									// that goes into the URL's Key parameter.
									SessionStateManager.Set(SESSION_KEY_PREVIEW + customPreviewKey, data);
									ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "Preview", sb.ToString(), true);
									// Set only after every step above succeeded; finally uses it
									// to decide whether to clean up.
									hasPreviewOpened = true;
								}
								catch (Exception ex)
								{
									ExceptionParser parser = new ExceptionParser(ex);
									SetMessage(LocalizationHelper.GetStringResource("WIZARD_ERROR_8") + " :  " + parser.GetFullMessage());
								}
								finally
								{
									// On any failure the partial copy is deleted and dropped from
									// the tracked list.
									if (!hasPreviewOpened && File.Exists(sTemporaryReportPath))
									{
										File.Delete(sTemporaryReportPath);
										lock (m_syncReportsPreviewedFilePaths)
										{
											if (m_reportsPreviewedFilePaths.Contains(sTemporaryReportPath))
												m_reportsPreviewedFilePaths.Remove(sTemporaryReportPath);
										}
									}
								}
							}

							break;
						}


					default: // Edit Report
						{
							string sCustomReportsRoot = Server.MapPath(@"~/supervisor/historicalreports/custom/");

							// Saved reports live in a folder named after the user id under the
							// custom reports root.
							string sUserCustomReports = Path.Combine(sCustomReportsRoot, SessionState.UserId.ToString());

							CustomReportsCollection reports = new CustomReportsCollection(new DirectoryInfo(sUserCustomReports));

							// An index that is not below the number of saved reports throws and is
							// reported by the outer catch.
							if (reports.ReportFiles.Count > iCustomIndex)
							{
								string sTemporaryReportsFolder = Server.MapPath(@"~");
								string sTemporaryReportsFolderPath = Path.Combine(sTemporaryReportsFolder, m_temporaryReportsFolderName);

								if (!Directory.Exists(sTemporaryReportsFolderPath))
								{
									Directory.CreateDirectory(sTemporaryReportsFolderPath);
								}

								string sTemporaryReportPath = Path.Combine(sTemporaryReportsFolderPath, Guid.NewGuid().ToString() + ".rdl");

								bool hasPreviewOpened = false;

								try
								{
									// The user's saved report is copied, so it is never written to
									// by the generator here.
									File.Copy(reports.ReportFiles[iCustomIndex].File.FullName, sTemporaryReportPath);

									lock (m_syncReportsPreviewedFilePaths)
									{
										m_reportsPreviewedFilePaths.Add(sTemporaryReportPath);
									}

									// Unlike the new-report path, this call also passes true,
									// whether the saved report was wizard-created, and
									// GenerateAddTitle.
									WizardGenerator.Generate(customResult, sTemporaryReportPath,
										EnableIntermediateSteps ? WizardGenerator.TableWizardStep.Step3 : WizardGenerator.TableWizardStep.Step1, EnableIntermediateSteps,
										true, reports.ReportFiles[iCustomIndex].IsWizardCreated, GenerateAddTitle);

									ReportParser reportParser = new ReportParser(sTemporaryReportPath);

									if (!reportParser.Valid)
										throw new ApplicationException("Wizard generator produced an invalid report file");

									IList<string> dataFieldsReferenced = reportParser.GetDataFieldsReferenced();

									StatisticGroups statisticsGroups = 0;

									foreach (StatisticGroups item in Enum.GetValues(typeof(StatisticGroups)))
									{
										if (StatisticsGroupMappings.IsGroupReferenced(item, dataFieldsReferenced))
											statisticsGroups = statisticsGroups.Set(item);
									}

									string sWindowOpenCode =
										SiteMapHelper.CreateSitePath(new Uri(@"Supervisor/HistoricalReports/CustomPreview.aspx?Key={0}", UriKind.Relative)).ToString()
										;

									string customPreviewKey = Guid.NewGuid().ToString();

									StringBuilder sb = new StringBuilder();

									sb.AppendFormat("window.open('" + sWindowOpenCode + "', '_blank', '');", Server.UrlEncode(customPreviewKey));

									CustomPreview.PreviewData data = new CustomPreview.PreviewData()
									{
										FilePath = sTemporaryReportPath,
										StatisticGroups = (Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups)(int)(long)(Int32)statisticsGroups,
										WizardResult = customResult,
									};

									SessionStateManager.Set(SESSION_KEY_PREVIEW + customPreviewKey, data);
									ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "Preview", sb.ToString(), true);
									hasPreviewOpened = true;
								}
								catch (Exception ex)
								{
									ExceptionParser parser = new ExceptionParser(ex);
									SetMessage(LocalizationHelper.GetStringResource("WIZARD_ERROR_8") + " :  " + parser.GetFullMessage());
								}
								finally
								{
									if (!hasPreviewOpened && File.Exists(sTemporaryReportPath))
									{
										File.Delete(sTemporaryReportPath);
										lock (m_syncReportsPreviewedFilePaths)
										{
											if (m_reportsPreviewedFilePaths.Contains(sTemporaryReportPath))
												m_reportsPreviewedFilePaths.Remove(sTemporaryReportPath);
										}
									}
								}
							}
							else
								throw new ApplicationException("Invalid report index for wizard generator invocation");

							break;
						}
				}
			}
			catch (Exception ex)
			{
				// Any error not handled above is logged and then reported through WebController.
				LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}
		#endregion


		protected void SideBarList_ItemDataBound(object sender, DataListItemEventArgs e)
		{
			try
			{
				LinkButton button = e.Item.FindControl("SideBarButton") as LinkButton;

				if (button != null)
				{
					// Items from m_lengthFirstSteps + m_lengthPlaceholders up to that sum plus
					// m_lengthObjectSteps minus one are indented. For example, 3 first steps, 2
					// placeholders and 4 object steps indent items 5 to 8.
					if (e.Item.ItemIndex >= m_lengthFirstSteps + m_lengthPlaceholders && e.Item.ItemIndex <= (m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps) - 1)
					{
						button.Attributes["style"] += "padding-left:" + SIDEBAR_LEFT_PADDING + "px;";
					}

					// Enabled and CssClass are set both ways, so an item's state follows the
					// current DisabledSteps and HiddenSteps lists on every bind.
					if (DisabledSteps.Contains(e.Item.ItemIndex))
					{
						button.Enabled = false;
					}
					else
					{
						button.Enabled = true;
					}

					if (HiddenSteps.Contains(e.Item.ItemIndex))
					{
						e.Item.CssClass = "hidden";
					}
					else
					{
						e.Item.CssClass = string.Empty;
					}
				}
				else
				{
					// An item without a SideBarButton counts as an error and is logged and
					// reported below.
					throw new ApplicationException("Unable to find navigation map control");
				}

				// The simple-mode checkbox is looked up only once per binding, from the first
				// item's grandparent container.
				if (0 == e.Item.ItemIndex && null != e.Item.Parent & null != e.Item.Parent.Parent)
				{
					m_CheckBoxSimpleMode = e.Item.Parent.Parent.FindControl("CheckBoxSimpleMode") as CheckBox;
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}

		#region WizardCtrl_NextButtonClick
		protected void WizardCtrl_NextButtonClick(object sender, WizardNavigationEventArgs e)
		{
			try
			{
				// Passes the navigation arguments and true to NextButtonClick; any exception is
				// logged and reported instead of propagating.
				NextButtonClick(e, true);
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}
		#endregion
	}
}
