using System;

namespace Galdevia.Sbcc.Licences
{
    /// <summary>
    /// One licence held through the data analyser: who holds it, for which role and switch, and
    /// how many times the holder has acquired it.
    /// </summary>
    public class LicenceData
    {
        public string Identifier = string.Empty;
        public string Name = string.Empty;
        public int SwitchIdentifier;
        public LicenceType Type;
        public int AcquiredCount;
        public int Index;
        public DateTime Acquired;
    }
}
