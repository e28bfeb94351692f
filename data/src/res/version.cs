/*
 * Stores version numbers as name/value string pairs in a static table that getContents returns.
 */
namespace res {
    using System;
    using Galdevia.Sbcc.EventLogging;
    
    
    public class version {
        private static readonly object[][] CONTENTS;
        static version() {
            try {
                // Each inner array holds a key and then its value as a string, so these entries
                // read as 4.1.0.
                CONTENTS = new Object[][] {
                        new object[] {
                                "VersionMajor",
                                "4"},
                        new object[] {
                                "VersionMinor",
                                "1"},
                        new object[] {
                                "VersionBuild",
                                "0"}};
            } catch(System.Exception exception) {
                // If building the table throws, the exception is logged and CONTENTS stays null.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(exception);
            }
        }
        public virtual object[][] getContents() {
            // Returns the shared array itself, so a change made by one caller is seen by every
            // caller.
            return CONTENTS;
        }
    }
}
