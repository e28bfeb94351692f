using System.IO;
using System.Linq;
using System.Threading;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>Rules of 001 that the rendering and scheduling jobs rest on.</summary>
    public class BusinessRulesTests
    {
        [Fact]
        public void ReportPropertiesAreRewrittenWholeAndOneNeverWrittenIsStreamNotFound()
        {
            // A custom report's properties are streams of its file (NTFSFile): a write replaces the whole value, they are
            // not files of the folder (the collections take every file for a report and read its title), and one never
            // written throws StreamNotFoundException, which IsWizardCreated reads as false and the web client's custom
            // reports page catches as the core's type.
            string folder = Path.Combine(Path.GetTempPath(), "rpt-" + System.Guid.NewGuid());
            try
            {
                var reports = new CustomReportsCollection(new DirectoryInfo(folder));
                string path = Path.Combine(folder, "a.rdl");
                File.WriteAllText(path, "<Report />");
                var report = new CustomReportFile(new FileInfo(path)) { Title = "A longer first title" };
                report.Title = "Agents ü";

                int index;
                Assert.Equal("Agents ü", reports.GetByTitle("Agents ü", out index).Title);
                Assert.Single(reports.ReportFiles);
                Assert.Equal("<Report />", File.ReadAllText(path));
                Assert.False(report.IsWizardCreated);
                Assert.Equal("IPOCCR_DataSetsUsed", Assert.ThrowsAny<Galdevia.SBCC.Core.StreamNotFoundException>(() => report.DataSetsUsed).Stream);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DataSetNamedOnlyInABodyExpressionCountsAsReferenced()
        {
            // RenderReport queries only the data sets a template references; an aggregate such as
            // CountRows("Queues") in a text box references the Queues data set without a DataSetName.
            string path = ReportGenerationTests.WriteTemplate();
            try
            {
                string rdl = File.ReadAllText(path).Replace("<Body><Height>",
                    "<Body><ReportItems><Textbox Name=\"q\"><Value>=Sum(Fields!c11.Value, \"Queues\")</Value></Textbox></ReportItems><Height>");
                File.WriteAllText(path, rdl);
                Assert.Equal(new[] { "Queues" }, new ReportParser(path).GetDataSetsReferenced());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FairSemaphoreQueueServesLowestPriorityFirstAndEqualPrioritiesInArrivalOrder()
        {
            var queue = new PriorityQueue();
            queue.Enqueue(5, "late");
            queue.Enqueue(1, "first");
            queue.Enqueue(5, "later");
            queue.Enqueue(3, "second");

            Assert.Equal(new object[] { "first", "second", "late", "later" },
                new[] { queue.Dequeue(), queue.Dequeue(), queue.Dequeue(), queue.Dequeue() });
            Assert.Null(queue.Dequeue());
        }

        [Fact]
        public void FairSemaphoreNeverLetsMoreThanItsMaximumHoldIt()
        {
            // A thread that releases and at once waits again races the waiter its release woke:
            // the woken waiter must hold the slot already, or both go on.
            var semaphore = new FairSemaphore(1);
            int holders = 0, overlaps = 0;
            var threads = Enumerable.Range(0, 4).Select(i => new Thread(() =>
            {
                for (int n = 0; n < 100; n++)
                {
                    semaphore.WaitOne(1);
                    if (Interlocked.Increment(ref holders) > 1)
                    {
                        Interlocked.Increment(ref overlaps);
                    }
                    Thread.Sleep(1);
                    Interlocked.Decrement(ref holders);
                    semaphore.Release();
                }
            })).ToList();
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());

            Assert.Equal(0, overlaps);
            Assert.Equal(0, semaphore.SpinCount);
        }

        [Fact]
        public void EmailIsRefusedWithoutAConfiguredServerAndOriginator()
        {
            var configuration = new SMTPEmailConfiguration(true) { SmtpServerHostname = "127.0.0.1" };
            Assert.Throws<System.ArgumentException>(() => new EmailManager(configuration));

            configuration.OriginatorSmtpAddress = "reports@example.com";
            new EmailManager(configuration);
        }
    }
}
