/*
 * Ties a report file to metadata values that NTFSFile stores and fetches, each under its own
 * stream name and the file's full path. Nothing is cached, so every property get reads the store
 * again and every set writes straight through.
 */
using System.IO;

using Galdevia.SBCC.Core;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using StreamNotFoundException = Galdevia.CCR.CustomReporting.BusinessLogic.StreamNotFoundException;

namespace Galdevia.SBCC.WebClient.BusinessLogic 
{
  public class CustomReportFile
  {
    private const string STREAM_NAME_TITLE = "IPOCCR_ReportTitle";
    private const string STREAM_NAME_STATISTIC_GROUPS = "IPOCCR_StatisticGroups";
    private const string STREAM_NAME_DATA_SETS_USED = "IPOCCR_DataSetsUsed";
    private const string STREAM_NAME_IS_WIZARD_CREATED = "IPOCCR_IsWizardCreated";

    private readonly FileInfo m_file;

    public CustomReportFile(FileInfo file)
    {
      m_file = file;
    }

    public FileInfo File
    {
      get { return m_file; }
    }

    public string Title
    {
      get { return NTFSFile.Read(m_file.FullName, STREAM_NAME_TITLE); }
      set { NTFSFile.Write(value, m_file.FullName, STREAM_NAME_TITLE); }
    }

    /// <summary>
    /// Stored as the enum's integer text, so a value cast from 5 is written as "5"; the getter
    /// throws if the stored text is not an integer.
    /// </summary>
    public StatisticGroups StatisticGroups
    {
      get { return (StatisticGroups)int.Parse(NTFSFile.Read(m_file.FullName, STREAM_NAME_STATISTIC_GROUPS)); }
      set { NTFSFile.Write(((int)value).ToString(), m_file.FullName, STREAM_NAME_STATISTIC_GROUPS); }
    }

    public string DataSetsUsed
    {
      get { return NTFSFile.Read(m_file.FullName, STREAM_NAME_DATA_SETS_USED); }
      set { NTFSFile.Write(value, m_file.FullName, STREAM_NAME_DATA_SETS_USED); }
    }

    /// <summary>
    /// Unlike the other properties, a missing stream reads as false instead of throwing.
    /// bool.ToString writes "True" or "False", which bool.Parse reads back.
    /// </summary>
    public bool IsWizardCreated
    {
      get
      {
        try
        {
          return bool.Parse(NTFSFile.Read(m_file.FullName, STREAM_NAME_IS_WIZARD_CREATED));
        }
        catch (StreamNotFoundException)
        {
          return false;
        }
      }
      set { NTFSFile.Write(value.ToString(), m_file.FullName, STREAM_NAME_IS_WIZARD_CREATED); }
    }
  }
}
