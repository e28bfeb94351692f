/*
 * Writes trace output to a log file whose name carries a date-and-time stamp and moves to a new
 * file when a time or size condition is met. It also deletes older matching log files by count or
 * by total size. Before each write, CheckRollover runs RolloverFiles, which may close the writer
 * and pick a new name. It then runs CleanupFiles, which may delete files. The TraceWriter property
 * opens the file lazily on the next write, and one lock object serialises the writes, the rollover
 * swap and Flush. The Policy, Cleanup and Enabled settings are parsed again from the configuration
 * attributes each time they are read.
 */
namespace Galdevia.Sbcc.RTHelpers.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Reflection;
    using Galdevia.SBCC.Diagnostics;
    using System.Collections;

    /// <summary>
    /// Rollover modes as bit values. RolloverFiles matches only exact single values: Hourly and
    /// EachHour roll by hour, EachMinute rolls by minute, and OneMb, TenMb and OneHundredMb roll by
    /// size. Every other value, including Daily, EachDay, OneGig, None and combined flags, takes
    /// the daily date comparison.
    /// </summary>
    [Flags]
    public enum RolloverPolicy
    {   
        None = 0x0, 
        Daily = 0x1, 
        Hourly = 0x2,
        OneMb = 0x4,
        TenMb = 0x8,
        OneHundredMb = 0x10,
        OneGig = 0x20,
        EachMinute = 0x40,
        EachDay = 0x80,
        EachHour = 0x100
    }

    /// <summary>
    /// Cleanup modes. SingleFile deletes every matching file but the current one. TenFiles keeps
    /// ten. The Mb/Gig values trim until the total size fits the limit. None matches no case, so
    /// nothing is deleted.
    /// </summary>
    public enum CleanupPolicy
    {
        None = 0x0, 
        SingleFile = 0x1, 
        TenFiles = 0x2,
        OneMb = 0x4,
        TenMb = 0x8,
        OneHundredMb = 0x10,
        OneGig = 0x20
    }

    public class RolloverTraceListener : TraceListener
    {
        /// <summary>
        /// Set only by GenerateFileName. Until then it holds default(DateTime), so the daily check
        /// differs from today and forces a rollover on the first write.
        /// </summary>
        private DateTime _currentDate;
        /// <summary>
        /// Also set only by GenerateFileName; the hourly and each-minute checks compare against it.
        /// </summary>
        private DateTime _currentTime;
        /// <summary>
        /// 2^20 bytes, one mebibyte. Size limits are this multiplied by 1, 10, 100 or 1024, and all
        /// of them fit in an int.
        /// </summary>
        private const int _1Mb = 1048576;
        private readonly string _logFileLocation = string.Empty;
        /// <summary>
        /// Guards the writer for writes, rollover, flush and the stream-length reads.
        /// </summary>
        private readonly object _lockObject = new object();
        private StreamWriter __traceWriter;
        private RolloverPolicy _policy = RolloverPolicy.Daily;
        private CleanupPolicy _cleanupPolicy = CleanupPolicy.TenFiles;
        private DateTime lastCleanup = DateTime.MinValue;
        /// <summary>
        /// Set by RolloverFile. The cleanup methods skip a file path equal to this one.
        /// </summary>
        private string _currentFileName;
        private bool _enabled = true;

        protected override string[] GetSupportedAttributes()
        {
            // These names let TraceListener accept the matching configuration attributes into
            // Attributes, which the properties below read.
            return new string[] { "Policy", "Cleanup", "Enabled"};
        }

        /// <summary>
        /// The getter scans Attributes with a case-insensitive key match. A present attribute
        /// overrides any value assigned through the setter on every read. Enum.Parse is
        /// case-sensitive here and accepts names, numbers or comma-joined names. A parse failure is
        /// logged and the previous value is returned.
        /// </summary>
        public RolloverPolicy Policy
        {
            get
            {
                string policy;
                foreach (DictionaryEntry entry in this.Attributes)
                {
                    if (entry.Key.ToString().ToLower() == "policy")
                    {
                        policy = entry.Value.ToString();

                        try
                        {
                            this._policy = (RolloverPolicy)Enum.Parse(typeof(RolloverPolicy), policy);
                        }
                        catch (Exception ex)
                        {
                            EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
                        }
                    }
                }
                return this._policy;
            }
            set { this._policy = value; }
        } // Policy

        /// <summary>
        /// Maps the size shorthands to enum names before parsing. For example, "1GB" lowercases to
        /// "1gb" and becomes "OneGig"; "1000mb" and "1024mb" map to OneGig as well. Any other text
        /// goes to Enum.Parse as written, and a failure leaves the last value in place.
        /// </summary>
        public CleanupPolicy Cleanup
        {
            get
            {
                string cleanup;
                foreach (DictionaryEntry entry in this.Attributes)
                {
                    if (entry.Key.ToString().ToLower() == "cleanup")
                    {
                        cleanup = entry.Value.ToString();

                        if (cleanup.ToLower().Equals("1mb")) { cleanup = "OneMb"; }
                        else if (cleanup.ToLower().Equals("10mb")) { cleanup = "TenMb"; }
                        else if (cleanup.ToLower().Equals("100mb")) { cleanup = "OneHundredMb"; }
                        else if (cleanup.ToLower().Equals("1000mb")) { cleanup = "OneGig"; }
                        else if (cleanup.ToLower().Equals("1024mb")) { cleanup = "OneGig"; }
                        else if (cleanup.ToLower().Equals("1gb")) { cleanup = "OneGig"; }

                        try
                        {
                            this._cleanupPolicy = (CleanupPolicy)Enum.Parse(typeof(CleanupPolicy), cleanup);
                        }
                        catch (Exception ex)
                        {
                            EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
                        }
                    }
                }
                return this._cleanupPolicy;
            }
            set { this._cleanupPolicy = value; }
        } // Cleanup
        
        /// <summary>
        /// Parsed with Boolean.Parse, so only "true"/"false" in any casing succeed. Other text is
        /// logged and leaves the previous value.
        /// </summary>
        public bool Enabled
        {
            get
            {
                string enabledText;
                foreach (DictionaryEntry entry in this.Attributes)
                {
                    if (entry.Key.ToString().ToLower() == "enabled")
                    {
                        try
                        {
                            enabledText = entry.Value.ToString();
                            this._enabled = Boolean.Parse(enabledText);
                        }
                        catch (Exception ex)
                        {
                            EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
                        }
                    }
                }
                return this._enabled;
            }
            set { this._enabled = value; }
        } // Enabled

        /// <summary>
        /// Returns null while disabled. Otherwise it opens the file in append mode on first use. It
        /// uses the name chosen by the last rollover, or a freshly generated name when none has
        /// been chosen yet.
        /// </summary>
        public StreamWriter TraceWriter
        {
            get
            {
                if (this.Enabled)
                {
                    if (this.__traceWriter == null)
                    {
                        __traceWriter = new StreamWriter(this._currentFileName ?? GenerateFileName(), true);
                    }

                    return this.__traceWriter;
                }
                return null;
                
            }

        } // TraceWriter

        /// <summary>
        /// Only resolves the base path. No file is opened here; the first write opens it through
        /// TraceWriter.
        /// </summary>
        public RolloverTraceListener(string FileName)
        {
            this._logFileLocation = CreateLocalFileName(FileName);
            if (this.__traceWriter != null)
            {
                this.__traceWriter.Flush();
            }
            this.__traceWriter = null;
            
        } // Constructor

        /// <summary>
        /// Rollover and cleanup run outside the lock. Only the write itself is serialised. No
        /// trace-option prefix is added here, unlike in WriteLine.
        /// </summary>
        public override void Write(string message)
        {
            if (this.Enabled)
            {
                this.CheckRollover();

                lock (this._lockObject)
                {
                    this.TraceWriter.Write(message);
                }
            }
        } // Write

        public override void Write(string message, string category)
        {
            if (this.Enabled)
            {
                this.CheckRollover();

                lock (this._lockObject)
                {
                    this.TraceWriter.Write(category + " " + message);
                }
            }
        } // Write

        /// <summary>
        /// The prefix and message are built before the lock is taken, so the lock is held only for
        /// the single WriteLine call.
        /// </summary>
        public override void WriteLine(string message)
        {
            if (this.Enabled)
            {
                this.CheckRollover();
                StringBuilder sb = new StringBuilder();

                AppendTraceOptionText(sb);
                sb.Append(message);

                lock (this._lockObject)
                {
                    this.TraceWriter.WriteLine(sb.ToString());
                }
            }
        } // WriteLine

        /// <summary>
        /// Each enabled option is appended in a fixed order: time, process id, thread id, then call
        /// stack, each followed by a space. With DateTime and ThreadId set, a line reads
        /// "&lt;now&gt; &lt;thread id&gt; message".
        /// </summary>
        private void AppendTraceOptionText(StringBuilder sb)
        {
            if ((this.TraceOutputOptions & TraceOptions.DateTime) == TraceOptions.DateTime)
            {
                sb.Append(DateTime.Now);
                sb.Append(" ");
            }

            if ((this.TraceOutputOptions & TraceOptions.ProcessId) == TraceOptions.ProcessId)
            {
                sb.Append(Process.GetCurrentProcess().Id);
                sb.Append(" ");
            }

            if ((this.TraceOutputOptions & TraceOptions.ThreadId) == TraceOptions.ThreadId)
            {
                sb.Append(Thread.CurrentThread.ManagedThreadId);
                sb.Append(" ");
            }

            if((TraceOutputOptions &TraceOptions.Callstack) == TraceOptions.Callstack)
            {
                sb.Append(Environment.StackTrace.ToString());
                sb.Append(" ");
            }
        }

        /// <summary>
        /// Same as WriteLine(message), with the category placed between the prefix and the message.
        /// </summary>
        public override void WriteLine(string message, string category)
        {
            if (this.Enabled)
            {
                this.CheckRollover();

                StringBuilder sb = new StringBuilder();
                AppendTraceOptionText(sb);
                sb.Append(category);
                sb.Append(" ");
                sb.Append(message);

                lock (this._lockObject)
                {
                    this.TraceWriter.WriteLine(sb.ToString());
                }
            }
        }

        /// <summary>
        /// Produces "&lt;dir&gt;\&lt;root&gt;_yyyyMMdd_HHmm&lt;ext&gt;" from the base path, for
        /// example "trace_yyyyMMdd_HHmm.log". As a side effect it stamps _currentDate and
        /// _currentTime, which the rollover checks compare against.
        /// </summary>
        private string GenerateFileName()
        {
            this._currentDate = DateTime.Today;
            this._currentTime = DateTime.Now;

            string directory = Path.GetDirectoryName(this._logFileLocation);
            return Path.Combine(directory, Path.GetFileNameWithoutExtension(this._logFileLocation) + "_" + this._currentDate.ToString("yyyyMMdd") + "_" + this._currentTime.ToString("HHmm") + Path.GetExtension(this._logFileLocation));
        } // GenerateFileName

        private void CheckRollover()
        {
            this.RolloverFiles();
            this.CleanupFiles();
        }

        private void RolloverFiles()
        {
            // Reading Policy re-parses the configuration attribute, so a changed attribute applies
            // on the next write.
            RolloverPolicy policy = this.Policy;

            switch (policy)
            {
                case RolloverPolicy.Hourly:
                case RolloverPolicy.EachHour:
                    // Only the hour value is compared, so any change of hour triggers a new file.
                    if (this._currentTime.Hour != DateTime.Now.Hour)
                    {
                        this.RolloverFile();
                    }
                    break;

                case RolloverPolicy.OneMb:
                    this.RolloverByFileSize(1);
                    break;

                case RolloverPolicy.TenMb:
                    this.RolloverByFileSize(10);
                    break;

                case RolloverPolicy.EachMinute:
                    if (this._currentTime.Minute != DateTime.Now.Minute)
                    {
                        this.RolloverFile();
                    }    
                    break;

                case RolloverPolicy.OneHundredMb:
                    this.RolloverByFileSize(100);
                    break;

                default:
                    // This default branch covers Daily and every value not listed above. It rolls
                    // over when the calendar day differs from the stamp taken at the last name
                    // generation.
                    if (this._currentDate.CompareTo(DateTime.Today) != 0)
                    {
                        this.RolloverFile();
                    }
                    break;
            }
        } // RolloverFiles

        /// <summary>
        /// BaseStream.Length counts only bytes already pushed to the file, not text still buffered
        /// in the StreamWriter. With multiplier 10, a new file starts once the file exceeds
        /// 10,485,760 bytes. No check is made before the writer exists.
        /// </summary>
        private void RolloverByFileSize(int multiplier)
        {
            if (this.__traceWriter != null && this.__traceWriter.BaseStream.Length > _1Mb * multiplier)
            {
                this.RolloverFile();
            }
        }

        /// <summary>
        /// Closing and nulling the writer under the lock means the next TraceWriter access opens
        /// the new name. Errors are logged and not rethrown, so a write still proceeds afterwards.
        /// </summary>
        private void RolloverFile()
        {
            try
            {
                lock (this._lockObject)
                {
                    if (this.__traceWriter != null)
                    {
                        this.__traceWriter.Flush();
                        this.__traceWriter.Close();
                    }
                    this.__traceWriter = null;
                    _currentFileName = MakeUniqueFileName(GenerateFileName());
                }
            }
            catch (Exception ex)
            {
                EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Tries the plain name first, then appends _1, _2 and so on to the original base name. For
        /// example, "trace_yyyyMMdd_HHmm.log" becomes "trace_yyyyMMdd_HHmm_1.log", then
        /// "..._2.log".
        /// </summary>
        private static string MakeUniqueFileName(string name)
        {
            string candidate = name;
            int n = 1;
            while (File.Exists(candidate))
            {
                candidate = Path.Combine(Path.GetDirectoryName(name), Path.GetFileNameWithoutExtension(name) + "_" + n + Path.GetExtension(name));
                n++;
            }
            return candidate;
        }

        private void CleanupFiles()
        {
            try 
            {
                // Limits the directory scan to once per change in hour or day of month relative to
                // the last run. lastCleanup is updated only at the end of the try, so an exception
                // causes a retry on the next write.
                if (DateTime.Now.Hour != this.lastCleanup.Hour || DateTime.Now.Day != this.lastCleanup.Day)
                {
                    string dirName = Path.GetDirectoryName(this._logFileLocation);
                    string rootName = Path.GetFileNameWithoutExtension(this._logFileLocation);
                    string extName = Path.GetExtension(this._logFileLocation);
                    string[] commandLine = Environment.GetCommandLineArgs();
    
                    // The same fallback chain as CreateLocalFileName: the directory of the
                    // process's first command-line argument, then the executing assembly's
                    // directory, then the current directory.
                    if (string.IsNullOrEmpty(dirName))
                    {
                        if (commandLine.Length > 0)
                        {
                            dirName = Path.GetDirectoryName(commandLine[0]);
                            if (string.IsNullOrEmpty(dirName))
                            {
                                dirName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                                if (string.IsNullOrEmpty(dirName))
                                {
                                    dirName = Environment.CurrentDirectory;
                                }
                            }
                        }
                        else
                        {
                            dirName = Path.GetDirectoryName(this._logFileLocation);
                        }
                     }
                    
                    // The pattern "<root>*<ext>", such as "trace*.log", matches the base name and
                    // every stamped or numbered rollover file in the top directory only.
                    string[] currentFiles = Directory.GetFiles(dirName, rootName + "*" + extName, SearchOption.TopDirectoryOnly);

                    if (currentFiles != null)
                    {
                        CleanupPolicy policy = Cleanup;

                        switch (policy)
                        {
                            case CleanupPolicy.SingleFile:
                                // The count equals every file found, but DeleteFiles skips the
                                // current file, so at most all other files are removed.
                                int numberToDelete = (currentFiles.Length);
                                this.DeleteFiles(currentFiles, numberToDelete);
                                break;
                            case CleanupPolicy.TenFiles:
                                if (currentFiles.Length > 10)
                                {
                                    // For example, 13 matching files with TenFiles gives 13 - 10 =
                                    // 3 deletions.
                                    numberToDelete = currentFiles.Length - 10;
                                    this.DeleteFiles(currentFiles, numberToDelete);
                                }
                                break;
                            case CleanupPolicy.OneMb:
                            case CleanupPolicy.TenMb:
                            case CleanupPolicy.OneHundredMb:
                            case CleanupPolicy.OneGig:
                                Dictionary<string, long> fileSizes = new Dictionary<string, long>();
                                long totalSize = 0;
                                // The open file's length is counted toward the total even though
                                // the open file itself is never a deletion candidate.
                                if (this.__traceWriter != null)
                                {
                                    totalSize = this.TraceWriter.BaseStream.Length;
                                }
                                
                                foreach (string file in currentFiles)
                                {
                                    // Each other file is opened only to read its length. A file
                                    // that cannot be opened is logged and left out of both the
                                    // total and the deletion list.
                                    if (!file.Equals(_currentFileName))
                                    {
                                        try
                                        {
                                            FileStream fs = File.OpenRead(file);
                                            totalSize += fs.Length;
                                            fileSizes.Add(file, fs.Length);
                                            fs.Close();
                                        }
                                        catch (Exception ex)
                                        {
                                            EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
                                        }
                                    }
                                }
                                // Reads Cleanup again, which re-parses the attribute. OneGig uses
                                // 1024 units, so its limit is 1,073,741,824 bytes.
                                switch (this.Cleanup)
                                {
                                    case CleanupPolicy.OneMb:
                                        RemoveFiles(fileSizes, totalSize, 1);
                                        break;
                                    case CleanupPolicy.TenMb:
                                        RemoveFiles(fileSizes, totalSize, 10);
                                        break;
                                    case CleanupPolicy.OneHundredMb:
                                        RemoveFiles(fileSizes, totalSize, 100);
                                        break;
                                    case CleanupPolicy.OneGig:
                                        RemoveFiles(fileSizes, totalSize, 1024);
                                        break;
                                }
                            break;
                        }
                    }
                    this.lastCleanup = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Deletes files in the dictionary's enumeration order, with no sorting by age or name,
        /// until the running total is no longer above the limit. For example, with a 1 MB limit,
        /// 0.3 MB open and two 0.6 MB files, the total of 1.5 MB drops to 0.9 MB after one
        /// deletion, and the loop stops deleting. A failed delete leaves the total unchanged, so
        /// the next file is tried.
        /// </summary>
        private static void RemoveFiles(Dictionary<string, long> fileSizes, long totalSize, int multiplier)
        {
            long limit = _1Mb * multiplier;

            foreach (KeyValuePair<string, long> kvp in fileSizes)
            {
                try
                {
                    if (totalSize > limit)
                    {
                        File.Delete(kvp.Key);
                        totalSize -= kvp.Value;
                    }
                }
                catch (Exception ex)
                {
                    EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
                }
            }
        }
        
        /// <summary>
        /// Deletes up to numberToDelete files in the order given, skipping the current file name.
        /// Failed deletions are logged and not counted, so a later file may be removed in place of
        /// one that failed.
        /// </summary>
        private void DeleteFiles(IEnumerable<string> currentFiles, int numberToDelete)
        {
            int deleted = 0;
            foreach (string file in currentFiles)
            {
                if (!file.Equals(_currentFileName))
                {
                    try
                    {
                        if (deleted < numberToDelete)
                        {
                            File.Delete(file);
                            deleted++;
                        }
                    }
                    catch (Exception ex)
                    {
                        EventLogger.LogNonResource(EventLogger.EventLogSource.RealTimeService, EventLogEntryType.Error, ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Taking the lock keeps a flush from racing a rollover that is closing the same writer.
        /// </summary>
        public override void Flush()
        {
            lock (this._lockObject)
            {
                if (this.__traceWriter != null)
                {
                    this.__traceWriter.Flush();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.__traceWriter != null)
            {
                this.__traceWriter.Close();
            }
        }
        
        /// <summary>
        /// A name that already has a directory keeps it. A bare name such as "trace.log" is placed
        /// beside the executable named by the first command-line argument, for example "&lt;exe
        /// dir&gt;\trace.log". With no arguments the directory stays empty, and Path.Combine
        /// returns just the file name.
        /// </summary>
        private static string CreateLocalFileName(string FileName)
        {
            string localPath = FileName;

            string dirName = Path.GetDirectoryName(localPath);
            string rootName = Path.GetFileNameWithoutExtension(localPath);
            string extName = Path.GetExtension(localPath);
            string[] commandLine = Environment.GetCommandLineArgs();

            if (string.IsNullOrEmpty(dirName))
            {
                if (commandLine.Length > 0)
                {
                    dirName = Path.GetDirectoryName(commandLine[0]);
                    if (string.IsNullOrEmpty(dirName))
                    {
                        dirName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        if (string.IsNullOrEmpty(dirName))
                        {
                            dirName = Environment.CurrentDirectory;
                        }
                    }
                }
                else
                {
                    dirName = Path.GetDirectoryName(localPath);
                }
             }
            
            localPath = Path.Combine(dirName, rootName + extName);
            return localPath;
        }
    }
}
