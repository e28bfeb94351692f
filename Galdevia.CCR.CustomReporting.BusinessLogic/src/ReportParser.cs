using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Diagnostics;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
	/// <summary>
	/// Parse an input RDL file and verify that it is a 
	/// valid report.
	/// </summary>
	public class ReportParser
	{
		/// <summary>
		/// Reports are accepted only when the root element is in one of these two namespaces. Any
		/// other namespace leaves Valid false.
		/// </summary>
		const string RDL_NAMESPACE_V2 = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
		const string RDL_NAMESPACE_V3 = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";

		const string ELEMENT_NAME_DATASETNAME = "DataSetName";
		const string ELEMENT_NAME_DATASET = "DataSet";
		const string ELEMENT_NAME_DATAFIELD = "DataField";
		const string ELEMENT_NAME_DESCRIPTION = "Description";
		const string ELEMENT_NAME_FIELD = "Field";
		const string ELEMENT_NAME_BODY = "Body";
		const string ELEMENT_NAME_HEADER = "PageHeader";
		const string ELEMENT_NAME_FOOTER = "PageFooter";
		const string ELEMENT_NAME_VALUE = "Value";
		const string ELEMENT_NAME_VISIBILITY = "Visibility";
		const string ELEMENT_NAME_HIDDEN = "Hidden";
		const string ELEMENT_NAME_TEXTBOX = "Textbox";
		const string ELEMENT_NAME_IMAGE = "Image";
		const string ELEMENT_NAME_TOOLTIP = "ToolTip";

		const string ELEMENT_NAME_PARAGRAPHS = "Paragraphs";
		const string ELEMENT_NAME_PARAGRAPH = "Paragraph";
		const string ELEMENT_NAME_TEXTRUNS = "TextRuns";
		const string ELEMENT_NAME_TEXTRUN = "TextRun";

		const string ELEMENT_NAME_REPORT_SECTIONS = "ReportSections";
		const string ELEMENT_NAME_REPORT_SECTION = "ReportSection";
		const string ELEMENT_NAME_PAGE = "Page";
		const string ELEMENT_NAME_PAGE_WIDTH = "PageWidth";
		const string ELEMENT_NAME_PAGE_HEIGHT = "PageHeight";

		const string ELEMENT_NAME_REPORT_PARAMETERS = "ReportParameters";
		const string ELEMENT_NAME_REPORT_PARAMETER = "ReportParameter";

		const string ATTRIBUTE_ELEMENT_NAME = "Name";

		/// <summary>
		/// This is the custom property whose presence marks a report as wizard-created. Its text is
		/// parsed as a float version number.
		/// </summary>
		const string PROPERTY_NAME_VERSION = "WizardVersion";

		private const int INVALID_INDEX = -1;

		/// <summary>
		/// Every public method reloads the report from this path on each call. Nothing parsed is
		/// cached, so edits made to the file between calls are seen.
		/// </summary>
		private readonly string m_filePath;
		private bool m_valid;
		private bool m_wizardCreated;
		private float m_wizardVersion;
		

		/// <summary>
		/// Constructor that takes an RDL file that contains 
		/// the RDL schema defined by Microsoft's Reporting Services.
		/// </summary>
		/// <param name="filePath">The Report to be parsed</param>
		public ReportParser(string filePath)
		{
			m_filePath = filePath;
			// Validation runs once, here in the constructor. Valid, IsWizardCreated and
			// WizardVersion are not updated if the file changes later.
			CheckVersion();
		}

		/// <summary>
		/// Returns whether the input file contains a valid
		/// RDL schema as defined by Microsoft's Reporting Services.
		/// </summary>
		public bool Valid
		{
			get { return m_valid; }
        }

        /// <summary>
        /// Indicates whether the report was upgraded and TGI exported
        /// data definitions were removed
        /// </summary>
        public bool ItemsRemoved
        {
		    get {
			    // This always returns false. No shown code ever removes items.
			    return false;
		    }
        }

		/// <summary>
		/// Returns whether this report created by the Wizard.
		/// </summary>
		public bool IsWizardCreated
		{
			get { return m_wizardCreated; }
		}

		/// <summary>
		/// Returns the wizards version used to create the report.  Version 13 and higher indicates an assignable segments report
		/// Version 9.0 and higher indicates a TGI Export report not requiring a source file.
		/// Version numbers are nine for CCR4.0 and ten for CCR4.1
		/// </summary>
		public float WizardVersion
		{
			// This stays 0 when the report is not wizard-created or when the version property
			// could not be parsed.
			get { return m_wizardVersion; }
		}

		/// <summary>
		/// Helper method to hide or show report items
		/// based on whether the supported property exists on the ItemAgentEmailProfileBase table.
		/// </summary>
		/// <param name="visible">Whether to show or hide report items</param>
		public void SetToggleItemVisibility(bool visible)
		{
			// The default namespace is read from the loaded root, so the same element lookups work
			// for both namespaces that CheckVersion accepts.
			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			bool changed = false;

			//If the columns is not visible everywhere, we ensure that all Visibility->Hidden nodes are set correctly.
			foreach (XElement item in doc.Descendants(nameSpace + ELEMENT_NAME_VISIBILITY))
			{
				// SingleOrDefault throws when a Visibility element holds more than one Hidden
				// descendant. A Visibility element with no Hidden descendant is left as it is.
				XElement hiddenItem = item.Descendants(nameSpace + ELEMENT_NAME_HIDDEN).SingleOrDefault();
				if (hiddenItem != null)
				{
					// Report definition files expect lowercase "true" or "false", while
					// bool.ToString gives "True" or "False". For example, visible=true writes
					// "false".
					string hiddenText = (!visible).ToString().ToLower();
					if (hiddenItem.Value != hiddenText)
					{
						hiddenItem.Value = hiddenText;
						changed = true;
					} 
				}
			}

			// The file is rewritten only when at least one value actually differs, so calling this
			// repeatedly with the same argument does not touch the file.
			if (changed)
            {
                doc.Save(m_filePath);
            }
		}

		/// <summary>
		/// Helper method to localize values that appear on the header and footer
		/// </summary>
		/// <param name="pageText"></param>
		/// <param name="ofText"></param>
		/// <param name="productNameText"></param>
		/// <param name="customReportNameText"></param>
		/// <param name="supervisorNameText"></param>
		public void LocalizeHeaderAndFooter(string pageText, string ofText, string productNameText, string customReportNameText, string supervisorNameText)
		{
			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			// SingleOrDefault throws when the report has more than one PageFooter, for example one
			// per report section.
			XElement footerElement = doc.Descendants(nameSpace + ELEMENT_NAME_FOOTER).SingleOrDefault();
			if (footerElement != null)
			{
				bool changed = false;

				foreach (XElement item in footerElement.Descendants(nameSpace + ELEMENT_NAME_TEXTBOX))
				{
					XAttribute txtNameElement = item.Attributes(ATTRIBUTE_ELEMENT_NAME).SingleOrDefault();
					if (txtNameElement != null)
					{
						// Only the first Value of the first text run is replaced. Any further runs
						// in the textbox keep their text.
						XElement runValue = item.Descendants(nameSpace + ELEMENT_NAME_PARAGRAPHS).Descendants(nameSpace + ELEMENT_NAME_PARAGRAPH).Descendants(nameSpace + ELEMENT_NAME_TEXTRUNS).Descendants(nameSpace + ELEMENT_NAME_TEXTRUN).Descendants(nameSpace + ELEMENT_NAME_VALUE).FirstOrDefault();
						if (runValue != null)
						{
							switch (txtNameElement.Value)
							{
								case "TextboxPageOf":
									runValue.Value = ofText;
									changed = true;
									break;
								case "TextboxPagePrefix":
									runValue.Value = pageText;
									changed = true;
									break;
							}
						}
					}
				}

			
				// Images get only their tooltip localized. An image without a ToolTip element is
				// skipped.
				foreach (XElement item in footerElement.Descendants(nameSpace + ELEMENT_NAME_IMAGE))
				{
					XAttribute imgNameElement = item.Attributes(ATTRIBUTE_ELEMENT_NAME).SingleOrDefault();
					if (imgNameElement != null)
					{
						XElement imgToolTip = item.Descendants(nameSpace + ELEMENT_NAME_TOOLTIP).SingleOrDefault();
						if (imgToolTip != null)
						{
							switch (imgNameElement.Value)
							{
								case "ImageGaldeviaLogo":
									imgToolTip.Value = productNameText;
									changed = true;
									break;
							}
						}
					}
				}

				if (changed)
				{
					// The footer and the header are saved separately, so a change to both writes
					// the file twice. The second save contains both changes because it uses the
					// same in-memory document.
					doc.Save(m_filePath);
				}
			}

			XElement headerElement = doc.Descendants(nameSpace + ELEMENT_NAME_HEADER).SingleOrDefault();
            if (headerElement != null)
			{
				bool changed = false;

				foreach (XElement item in headerElement.Descendants(nameSpace + ELEMENT_NAME_TEXTBOX))
				{
					XAttribute txtNameElement = item.Attributes(ATTRIBUTE_ELEMENT_NAME).SingleOrDefault();
					if (txtNameElement != null)
					{
						XElement runValue = item.Descendants(nameSpace + ELEMENT_NAME_PARAGRAPHS).Descendants(nameSpace + ELEMENT_NAME_PARAGRAPH).Descendants(nameSpace + ELEMENT_NAME_TEXTRUNS).Descendants(nameSpace + ELEMENT_NAME_TEXTRUN).Descendants(nameSpace + ELEMENT_NAME_VALUE).FirstOrDefault();
						if (runValue != null)
						{
							switch (txtNameElement.Value)
							{
								case "TextboxCustomReportName":
									runValue.Value = customReportNameText;
									changed = true;
									break;
								case "TextboxSupervisorName":
									runValue.Value = supervisorNameText;
									changed = true;
									break;
							}
						}
					}
				}

				if (changed)
				{
					doc.Save(m_filePath);
				}
			}
		}

		/// <summary>
		/// Find the dataset names used on the report.
		/// Find the TGI DataSet Names needed referenced by the report.  This prevents row expansion running multiple times when unnecessary.
		/// </summary>
		/// <returns></returns>
		public IList<string> GetDataSetsReferenced()
		{
			List<string> dataSets = new List<string>();

			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			// Names come out in document order, without duplicates. The comparison is ordinal and
			// case-sensitive.
			foreach (XElement item in doc.Descendants(nameSpace + ELEMENT_NAME_DATASETNAME))
			{
				string dataSetName = item.Value;
				if (!dataSets.Contains(dataSetName)) 
					dataSets.Add(dataSetName);
			}

			// Added 06MAR12 for CRQ6202811300384
			// Gather all possible dataSets referenced.
			XElement body = doc.Descendants(nameSpace + ELEMENT_NAME_BODY).SingleOrDefault();
			if (body != null)
			{
				string bodyText = body.ToString();
				foreach (string targetString in DatasetMappings.DataSetNameMapping.Values)
				{
					// This matches a mapped data set name quoted as a later function argument in
					// expression text, either ,"X" or , "X". A name passed as the first argument,
					// or with other spacing, is not found.
					if (-1 != bodyText.IndexOf(",\"" + targetString + "\"") || -1 != bodyText.IndexOf(", \"" + targetString + "\""))
					{
						if (!dataSets.Contains(targetString))
							dataSets.Add(targetString);
					}
				}
			}
			else
			{
				// Body is required. A missing body throws, while a missing header or footer is
				// simply skipped.
				throw new ApplicationException("Unable to find report body element");
			}

			// Added 06MAR12 for CRQ6202811300384
			// Gather all possible dataSets referenced.
			XElement footer = doc.Descendants(nameSpace + ELEMENT_NAME_FOOTER).SingleOrDefault();
			if (footer != null)
			{
				string footerText = footer.ToString();
				foreach (string targetString in DatasetMappings.DataSetNameMapping.Values)
				{
					if (-1 != footerText.IndexOf(",\"" + targetString + "\"") || -1 != footerText.IndexOf(", \"" + targetString + "\""))
					{
						if (!dataSets.Contains(targetString))
							dataSets.Add(targetString);
					}
				}
			}

			// Added 06MAR12 for CRQ6202811300384
			// Gather all possible dataSets referenced.
			XElement header = doc.Descendants(nameSpace + ELEMENT_NAME_HEADER).SingleOrDefault();
			if (header != null)
			{
				string headerText = header.ToString();
				foreach (string targetString in DatasetMappings.DataSetNameMapping.Values)
				{
					if (-1 != headerText.IndexOf(",\"" + targetString + "\"") || -1 != headerText.IndexOf(", \"" + targetString + "\""))
					{
						if (!dataSets.Contains(targetString))
							dataSets.Add(targetString);
					}
				}
			}

			return dataSets;
		}
		
		/// <summary>
		/// Find the dataset names used on the report.
		/// Find the TGI DataSet Names needed on the report.  This helps the ExportToTGICS provide efficient querying of data only when necessary.
		/// </summary>
		/// <returns></returns>
		public IList<string> GetDataSetsPresent()
		{
			List<string> dataSets = new List<string>();

			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			foreach (XElement item in doc.Descendants(nameSpace + ELEMENT_NAME_DATASET))
			{
				// Every DataSet must carry a Name attribute. The first one without it aborts the
				// whole call.
				XAttribute txtNameElement = item.Attribute(ATTRIBUTE_ELEMENT_NAME);

				if (txtNameElement != null)
				{
					string dataSetName = txtNameElement.Value;

					if (!dataSets.Contains(dataSetName))
						dataSets.Add(dataSetName);
				}
				else
				{
					throw new ApplicationException("Data set has no display name defined");
				}
			}
			return dataSets;
		}

		/// <summary>
		/// Find the data field names needed by the report.
		/// Find the Column Names needed on the report.  This prevents Column Duplication problem.
		/// </summary>
		/// <returns></returns>
		public IList<string> GetDataFieldsReferenced()
		{
			List<string> columnList    = new List<string>();

			XElement doc               = LoadReportElement();
			string nameSpace           = "{" + doc.GetDefaultNamespace() + "}";

			// fieldNames and fieldValues are parallel lists: index i pairs the DataField (column)
			// with the field's Name attribute. Both must grow together so that they stay aligned.
			List<string> fieldNames    = new List<string>();
			List<string> fieldValues   = new List<string>();

			// calculatedNames and valueList are parallel in the same way: a calculated field's
			// Name paired with its Value expression.
			List<string> calculatedNames = new List<string>();
			List<string> fieldNameList = new List<string>();
			List<string> valueList     = new List<string>();

			foreach (XElement field in doc.Descendants(nameSpace + ELEMENT_NAME_FIELD))
			{
				XAttribute nameElement    = field.Attribute(ATTRIBUTE_ELEMENT_NAME);
				if (nameElement != null)
				{
					// A field defined with both DataField and Value is treated as a data field
					// only. Its Value is ignored.
					XElement dataFieldName= field.Descendants(nameSpace + ELEMENT_NAME_DATAFIELD).SingleOrDefault();
					XElement fieldValue   = field.Descendants(nameSpace + ELEMENT_NAME_VALUE).SingleOrDefault();

					if (dataFieldName != null)
					{
						// Duplicates are detected by DataField. A second field mapping to the same
						// column is dropped, including its Name, so references made through that
						// second Name are not counted.
						if (!fieldNames.Contains(dataFieldName.Value))
						{
							fieldNames.Add(dataFieldName.Value);
							fieldValues.Add(nameElement.Value);
						}
					}
					else if (fieldValue != null)
					{
						if (!calculatedNames.Contains(nameElement.Value))
						{
							valueList.Add(fieldValue.Value);
							calculatedNames.Add(nameElement.Value);
						}
					}
					else
					{
						throw new ApplicationException("Data set field has no internal field identifier or calculated value");
					}

				}
				else
				{
					throw new ApplicationException("Data set field has no display name defined");
				}
			}

			XElement body = doc.Descendants(nameSpace + ELEMENT_NAME_BODY).SingleOrDefault();
			if (body != null)
			{
				string bodyText          = body.ToString();
				int index                = 0;

				foreach (string fieldName in fieldValues)
				{
					// IndexOf is a substring test, so "Fields!Total.Value" is also found inside
					// "Fields!SubTotal.Value". That can report a column that is not really used.
					int fieldIndex     = bodyText.IndexOf("Fields!" + fieldName + ".Value");
					if (fieldIndex != -1)
					{
						// No duplicate check is needed in this first pass, because fieldNames
						// already holds unique values.
						columnList.Add(fieldNames[index]);
					}
					index              = index + 1;
				}

				index                    = 0;

				foreach (string value in calculatedNames)
				{
					int tmp              = bodyText.IndexOf("Fields!" + value + ".Value");
					if (tmp != -1)
					{
						fieldNameList.Add(valueList[index]);
					}
					index                = index + 1;
				}
			}
			else
			{
				throw new ApplicationException("Unable to find report body element");
			}

			XElement footer            = doc.Descendants(nameSpace + ELEMENT_NAME_FOOTER).SingleOrDefault();
			if (footer != null)
			{
				string footerText      = footer.ToString();

				int index              = 0;
				foreach (string fieldName in fieldValues)
				{
					int fieldIndex     = footerText.IndexOf("Fields!" + fieldName + ".Value");
					if (fieldIndex != -1)
					{
						if (!columnList.Contains(fieldNames[index]))
							columnList.Add(fieldNames[index]);
					}
					index              = index + 1;
				}

				index       = 0;
				foreach (string value in calculatedNames)
				{
					int tmp = footerText.IndexOf("Fields!" + value + ".Value");
					if(tmp != -1)
					{
						if (!fieldNameList.Contains(valueList[index]))
							fieldNameList.Add(valueList[index]);
					}
					index          = index + 1;
				}
			}

			XElement header            = doc.Descendants(nameSpace + ELEMENT_NAME_HEADER).SingleOrDefault();
			if (header != null)
			{
				string headerText      = header.ToString();

				int index              = 0;
				foreach (string fieldName in fieldValues)
				{
					int fieldIndex     = headerText.IndexOf("Fields!" + fieldName + ".Value");
					if (fieldIndex != -1)
					{
						if (!columnList.Contains(fieldNames[index]))
							columnList.Add(fieldNames[index]);
					}
					index              = index + 1;
				}

				index                  = 0;
				foreach (string value in calculatedNames)
				{
					int tmp            = headerText.IndexOf("Fields!" + value + ".Value");
					if (tmp != -1)
					{
						if (!fieldNameList.Contains(valueList[index]))
							fieldNameList.Add(valueList[index]);
					}
					index              = index + 1;
				}
			}

			// Broken into more digestable chunks 9/8/2006
			if (fieldNameList.Count > 0)
			{
				// Expressions of calculated fields that are in use are joined and searched once
				// more. This lets a column referenced only through a calculated field count as
				// used. Only one level is followed: a calculated field that refers to another
				// calculated field is not expanded.
				string fieldsText = string.Join(",", fieldNameList.ToArray());
				int index         = 0;
				foreach (string fieldName in fieldValues)
				{
					int fieldIndex = fieldsText.IndexOf("Fields!" + fieldName + ".Value");
					if (fieldIndex != -1)
					{
						if (!columnList.Contains(fieldNames[index]))
							columnList.Add(fieldNames[index]);
					}
					index                = index + 1;
				}
			}

			//Return the final array
			return columnList;
		}

		/// <summary>
		/// Use this method to gather all of the Data Fields defined 
		/// on the report.
		/// </summary>
		/// <returns>A collection of field names defined as
		/// data fields in the report</returns>
		public IList<string> GetDataFieldsPresent()
		{
			List<string> columnList = new List<string>();

			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			foreach (XElement dataFieldName in doc.Descendants(nameSpace + ELEMENT_NAME_DATAFIELD))
			{
				string columnName = dataFieldName.Value;
				if (!columnList.Contains(columnName)) columnList.Add(columnName);
			}

			return columnList;
		}

		/// <summary>
		/// Find if the report has specified parameter.
		/// </summary>
		/// <param name="parameterName">Name of the parameter to search for.</param>
		/// <returns></returns>
		public bool HasParameter(string parameterName)
		{
			bool retval = false;

			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			//Check if report has any parameters and which parameter is of interest			
			XElement parametersElement = doc.Element(nameSpace + ELEMENT_NAME_REPORT_PARAMETERS);
			if (parametersElement == null)
			{
				return retval;
			}

			IEnumerable<XElement> reportParams = parametersElement.Elements(nameSpace + ELEMENT_NAME_REPORT_PARAMETER)
												.Where(	p => p.Attribute(ATTRIBUTE_ELEMENT_NAME) != null && 
												p.Attribute(ATTRIBUTE_ELEMENT_NAME).Value.ToLower().Equals(parameterName.ToLower()));

			XElement supervisorParam = reportParams.SingleOrDefault();
			if (supervisorParam != null)
			{				
				retval = true;
			}

			return retval;
		}

		/// <summary>
		/// Use this method to gather the Report Name and Description,
		/// when available.  The filename is defaulted but may be
		/// overridden when available.
		/// </summary>
		/// <returns></returns>
		public string GetDisplayName()
		{
			string fileName = Path.GetFileNameWithoutExtension(m_filePath);

			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			// The first Description anywhere in the document wins, wherever it sits, not
			// necessarily the report-level one.
			List<XElement> list =
			new List<XElement>(
				doc.Descendants(nameSpace + ELEMENT_NAME_DESCRIPTION));

			if (list.Count > 0)
			{
				XElement elem = list[0];
				// An empty Description falls back to the file name without its extension, for
				// example "Sales.rdl" becomes "Sales".
				if (elem != null && !String.IsNullOrEmpty(elem.Value)) fileName = elem.Value;
			}

			return fileName;
		}

		/// <summary>
		/// Use this method to gather the Report size to set the report viewer column(window) width.
		/// </summary>
		/// <param name="width_inches">Report width specified in inches</param>
		/// <param name="height_inches">Report height specified in inches</param>
		public void GetPrintPageSize(out double width_inches, out double height_inches)
		{
			XElement doc = LoadReportElement();
			string nameSpace = "{" + doc.GetDefaultNamespace() + "}";

			//Loop throug report sections and first choose the first width defined.
			width_inches = height_inches = 0.0;
			// Any failure along the path leaves both outputs at 0.0. That includes a missing
			// ReportSections element, no ReportSection children, a missing Page, or a size the
			// parser cannot read, so callers must handle zero.
			try
			{
				XElement first_width =
					doc.Element(nameSpace + ELEMENT_NAME_REPORT_SECTIONS)
						.Elements(nameSpace + ELEMENT_NAME_REPORT_SECTION)
						.First()
						.Element(nameSpace + ELEMENT_NAME_PAGE)
						.Element(nameSpace + ELEMENT_NAME_PAGE_WIDTH);

				XElement first_height =
					doc.Element(nameSpace + ELEMENT_NAME_REPORT_SECTIONS)
						.Elements(nameSpace + ELEMENT_NAME_REPORT_SECTION)
						.First()
						.Element(nameSpace + ELEMENT_NAME_PAGE)
						.Element(nameSpace + ELEMENT_NAME_PAGE_HEIGHT);

				// Both dimensions are set together or not at all. A width alone is not reported.
				if (first_width != null && first_height != null)
				{
					width_inches = ReportGenerator.GetSizeInches(first_width.Value);
					height_inches = ReportGenerator.GetSizeInches(first_height.Value);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Verify the report (rdl) file is valid and conforms to our wizard's previous release. 
		/// </summary>
		private void CheckVersion()
		{
			try
			{
				XDocument r = LoadReportDocument();

				if (r.Root != null)
				{
					// The namespace is matched exactly, including case.
					if (r.Root.Name.NamespaceName.Equals(RDL_NAMESPACE_V2) || r.Root.Name.NamespaceName.Equals(RDL_NAMESPACE_V3))
					{
						m_valid = true;

						try
						{
							string version = ReportGenerator.GetCustomProperty(r.Root, PROPERTY_NAME_VERSION);
							// This is set before the version is parsed. If float.Parse then
							// throws, the catch resets it to false.
							m_wizardCreated = true;
							// InvariantCulture makes "10.5" parse the same way on machines whose
							// locale uses a comma as the decimal separator.
							m_wizardVersion = float.Parse(version, System.Globalization.CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
							// This report not created by our wizard
							m_wizardCreated = false;
						}
					}
					else
					{
						m_valid = false;
					}
				}
			}
			catch (Exception)
			{
				m_valid = false;
				if (Debugger.IsAttached)
				{
					// This stops in the debugger only when one is attached. Otherwise an
					// unreadable file silently makes the report invalid.
					Debugger.Break();
				}
			}
		}

		/// <summary>
		/// Loads the report file as an element without resolving external entities.
		/// </summary>
		private XElement LoadReportElement()
		{
			using (XmlReader reader = XmlReader.Create(m_filePath, CreateReaderSettings()))
			{
				return XElement.Load(reader);
			}
		}

		/// <summary>
		/// Loads the report file as a document without resolving external entities.
		/// </summary>
		private XDocument LoadReportDocument()
		{
			using (XmlReader reader = XmlReader.Create(m_filePath, CreateReaderSettings()))
			{
				return XDocument.Load(reader);
			}
		}

		private static XmlReaderSettings CreateReaderSettings()
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			// DTDs are skipped and no resolver is set, so external entities and DTD references in
			// a report file are never fetched.
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			// Dropping whitespace nodes changes the layout of the text that Save writes back out.
			settings.IgnoreWhitespace = true;
			return settings;
		}
	}
}
