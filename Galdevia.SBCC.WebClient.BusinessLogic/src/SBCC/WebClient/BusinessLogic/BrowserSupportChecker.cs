using System;
using System.Web;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Classifies the requesting browser from ASP.NET's browser capabilities: which desktop browser it
    /// is, whether the site supports it, whether the AJAX drag and drop works in it, and which mobile
    /// device it is.
    /// </summary>
    public static class BrowserSupportChecker
    {
        public enum BrowserType
        {
            Unknown,
            InternetExplorer8,
            InternetExplorer9,
            MozillaFirefox,
            Chrome,
            IE_Desktop,
            Netscape_Desktop
        }

        public enum MobileType
        {
            None,
            NoSupport,
            iOS,
            iPhone,
            IPhone,
            IPhoneType,
            IPadType,
            IPod,
            NonIPhone,
            Android,
            BlackBerry,
            WindowsPhone
        }

        public static BrowserType GetBrowserType(HttpBrowserCapabilities browser)
        {
            if (browser == null)
            {
                return BrowserType.Unknown;
            }
            string name = (browser.Browser ?? string.Empty).ToLowerInvariant();
            if (name == "ie" || name == "internetexplorer")
            {
                return browser.MajorVersion >= 9 ? BrowserType.InternetExplorer9 : BrowserType.InternetExplorer8;
            }
            if (name == "firefox")
            {
                return BrowserType.MozillaFirefox;
            }
            if (name == "chrome" || name == "applemac-safari" || name == "safari")
            {
                return BrowserType.Chrome;
            }
            return BrowserType.Unknown;
        }

        /// <summary>
        /// Internet Explorer from version 8, Firefox and Chrome; a mobile device is supported through the
        /// mobile pages.
        /// </summary>
        public static bool IsSupported(HttpBrowserCapabilities browser)
        {
            if (browser == null)
            {
                return false;
            }
            BrowserType type = GetBrowserType(browser);
            if (type == BrowserType.InternetExplorer8)
            {
                return browser.MajorVersion >= 8;
            }
            return type != BrowserType.Unknown || browser.IsMobileDevice;
        }

        /// <summary>
        /// The drag and drop extenders need a desktop browser that the site supports.
        /// </summary>
        public static bool IsAJAXDragDropSupported(HttpBrowserCapabilities browser)
        {
            return browser != null && !browser.IsMobileDevice && GetBrowserType(browser) != BrowserType.Unknown;
        }

        /// <summary>
        /// The mobile device of the request (None for a desktop browser) and its screen size in pixels.
        /// </summary>
        public static MobileType GetMobileScreenSize(HttpBrowserCapabilities browser, out int screenWidth, out int screenHeight)
        {
            screenWidth = 0;
            screenHeight = 0;
            if (browser == null)
            {
                return MobileType.None;
            }
            screenWidth = browser.ScreenPixelsWidth;
            screenHeight = browser.ScreenPixelsHeight;
            string agent = (HttpContext.Current != null ? HttpContext.Current.Request.UserAgent : null) ?? string.Empty;
            if (agent.IndexOf("iPad", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return MobileType.IPadType;
            }
            if (agent.IndexOf("iPhone", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return MobileType.iPhone;
            }
            if (agent.IndexOf("iPod", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return MobileType.IPod;
            }
            if (agent.IndexOf("Android", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return MobileType.Android;
            }
            if (agent.IndexOf("BlackBerry", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return MobileType.BlackBerry;
            }
            if (agent.IndexOf("Windows Phone", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return MobileType.WindowsPhone;
            }
            return browser.IsMobileDevice ? MobileType.NoSupport : MobileType.None;
        }
    }
}
