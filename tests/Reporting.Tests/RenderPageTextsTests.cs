/*
 * Fetches two pages of the reporting site through CustomReportingServiceTests.Get and checks the
 * visible texts that come from the string resources, and that no text comes out as UNDEFINED.
 */
using System;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>042's pages show the texts of the string resources they read (web/Resources, the web client's file).</summary>
    [Collection("042 site")]
    public class RenderPageTextsTests
    {
        [Fact]
        public void RenderPendingAndARefusedRenderReportShowTheirTexts()
        {
            // A fresh GUID, so nothing can already be registered under this key.
            string key = Guid.NewGuid().ToString();

            string pending = CustomReportingServiceTests.Get("RenderPending.aspx?ReportKey=" + key + "&ReportLanguage=en-US");
            Assert.Contains(">Report pending</span>", pending);
            Assert.Contains(">Cancel</a>", pending);

            // nothing is registered under the key: the page's failure
            string refused = CustomReportingServiceTests.Get("RenderReport.aspx?ReportKey=" + key + "&ReportLanguage=en-US");
            Assert.Contains(">A problem was encountered whilst rendering the custom report '' with key '" + key + "'", refused);
            Assert.DoesNotContain("UNDEFINED", pending + refused);
        }

        [Fact]
        public void ALanguageWithoutItsOwnResourcesShowsTheBaseTexts()
        {
            // en-GB has no resources of its own here, so the en-US span text shows that the base
            // texts were used.
            string pending = CustomReportingServiceTests.Get("RenderPending.aspx?ReportKey=" + Guid.NewGuid() + "&ReportLanguage=en-GB");
            Assert.Contains(">Report pending</span>", pending);
            Assert.DoesNotContain("UNDEFINED", pending);
        }
    }
}
