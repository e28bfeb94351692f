/*
 * Splits phone numbers into country, area and local codes with names and map positions, and lists
 * every code held in the XML code files. Decode chooses a branch from the number's leading digits:
 * international, trunk/national, or a bare local number inside the home area. It then peels off
 * each code part by longest-prefix matching. GetAreaCode and GetLocalCode shorten a candidate one
 * digit at a time until LookupAreaCode, LookupLocalCode or a pluggable ISpecialDecoder recognises
 * it, and GetTrunkType classifies the result. Each match copies its position and bounds onto the
 * CLI, and the previous position moves into CountryLocation or AreaLocation. The country file, the
 * per-country area files and the special decoders live in static caches shared by every instance,
 * while local code files are read from disk on each use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class CLIDecoder
    {
        public const string DEFAULT_WEB_PROXY_URL = "http://localhost/CallMappingApplication.Web/WebProxy.aspx";

        /// <summary>
        /// Area-code names that GetTrunkType treats as non-geographic networks. An area whose name,
        /// from the area file or from a special decoder, equals one of these strings exactly
        /// (case-sensitive switch) is reclassified and no longer reported as having an area code.
        /// </summary>
        public const string SPECIAL_NETWORK_MOBILE = "Mobile Network";
        public const string SPECIAL_NETWORK_VOIP = "VOIP Network";
        public const string SPECIAL_NETWORK_NATIONWIDE = "Nationwide Network";
        public const string SPECIAL_NETWORK_GEOGRAPHIC = "Geographic Network";

        /// <summary>
        /// Prefixes, home codes and length limits read by Decode and GetAreaCode; this is the only
        /// per-instance state, since every other field here is static.
        /// </summary>
        private readonly CLIDecodingParameters m_parameters;
        /// <summary>
        /// Parsed area code files keyed by country code. LoadCachedAreaCodesFile fills it on first
        /// request, and no code here removes entries, so each file is parsed at most once after a
        /// successful load.
        /// </summary>
        private static readonly Dictionary<string, XDocument> m_areaCodesDocuments =
                        new Dictionary<string, XDocument>();

        /// <summary>
        /// Special decoders keyed by country code. GetAreaCode creates them by reflection the first
        /// time a country needs one, LookupSpecialCode reads from this map, and SaveCache iterates
        /// it.
        /// </summary>
        private static readonly Dictionary<string, ISpecialDecoder> m_specialDecoders =
                        new Dictionary<string, ISpecialDecoder>();

        /// <summary>
        /// Country code document, null until LoadCachedCountryCodesFile first loads it
        /// successfully.
        /// </summary>
        private static XDocument m_countryCodesDocument;

        /// <summary>
        /// Result of one code lookup. IsValid stays false unless a matching element was found.
        /// HasLocation and HasBestView are set only when that element carried non-empty coordinates
        /// or bounds, so callers test these flags before reading the numeric fields, which
        /// otherwise stay 0.
        /// </summary>
        internal class Code
        {
            internal bool IsValid { get; set; }
            internal string Name { get; set; }

            public bool HasLocation { get; set; }
            public double Latitude { get; set; }
            public double Longitude { get; set; }

            public bool HasBestView { get; set; }
            public double BestViewNorth { get; set; }
            public double BestViewSouth { get; set; }
            public double BestViewEast { get; set; }
            public double BestViewWest { get; set; }

            internal Code()
            {
                IsValid = false;
                HasLocation = false;
                HasBestView = false;
            }
        }

        /// <summary>
        /// Country lookup result with the extra attributes Decode needs: whether a national number
        /// may be dialled without the trunk prefix, the minimum length for that, and the name of a
        /// special decoder class.
        /// </summary>
        internal class CountryCode : Code
        {
            internal bool IsMissingTrunkCodeAllowed { get; set; }
            internal int MissingTrunkCodeMinimumLength { get; set; }
            internal string SpecialDecoderClassName { get; set; }

            internal CountryCode()
            {
                IsMissingTrunkCodeAllowed = false;
            }
        }

        /// <summary>
        /// The parameters object is held by reference, so changes made to it later affect
        /// subsequent Decode and GetAreaCode calls on this instance.
        /// </summary>
        public CLIDecoder(CLIDecodingParameters parameters)
        {
            m_parameters = parameters;
        }

        /// <summary>
        /// A set of country codes in which to enabled special decoding
        /// </summary>
        public static string[] DecodingSchemesEnabled { get; set; }

        /// <summary>
        /// Indicates whether to cache decoding requests. When true, the decoder will
        /// cache requests made to decode local codes, to use on subsequent requests
        /// that are otherwise identical.
        /// </summary>
        public static bool DecodingCachingEnabled { get; set; }

        /// <summary>
        /// A public HTTP URL for a server hosting the service application
        /// </summary>
        public static string WebProxyURL { get; set; }

        /// <summary>
        /// Indicates whether the WebProxy URL can be reached to perform special decoding
        /// </summary>
        public static bool WebProxyInternetAvailable { get; set; }

        /// <summary>
        /// Dialling plan settings for one decoder instance. Decode matches both prefixes and
        /// HomeAreaCode with StartsWith, so none may be null. An empty string matches every number,
        /// so an empty InternationalPrefix would send all input down the international branch. The
        /// three maximum lengths cap how many digits each longest-prefix search starts from.
        /// </summary>
        public class CLIDecodingParameters
        {
            /// <summary>
            /// The dialled number prefix that indicates making an international call
            /// </summary>
            public string InternationalPrefix { get; set; }

            /// <summary>
            /// The dialled number prefix that indicates making a trunk/national call
            /// </summary>
            public string TrunkPrefix { get; set; }

            /// <summary>
            /// The home country code, for home area code and local call processing
            /// </summary>
            public string HomeCountryCode { get; set; }

            /// <summary>
            /// The home area/city code, for local call processing
            /// </summary>
            public string HomeAreaCode { get; set; }

            /// <summary>
            /// The maximum length of a country code digit string
            /// </summary>
            public int CountryCodeMaxLength { get; set; }

            /// <summary>
            /// The maximum length of an area code digit string
            /// </summary>
            public int AreaCodeMaxLength { get; set; }

            /// <summary>
            /// The maximum length of a local code digit string
            /// </summary>
            public int LocalCodeMaxLength { get; set; }

            /// <summary>
            /// Indicates whether to allow special decoding
            /// </summary>
            public bool AllowSpecialDecode { get; set; }
        }

        /// <summary>
        /// Builds one flat list: all country codes first, then for each country its area codes,
        /// each group followed by the local codes of every one of those areas in turn. Failures in
        /// GetAllCountryCodes propagate, but the per-country and per-area failures below are
        /// swallowed, so the list simply lacks those entries.
        /// </summary>
        public static List<CLI> GetAllCodes()
        {
            var codes = new List<CLI>();

            // Get the list of all country codes
            var countries = GetAllCountryCodes();
            codes.AddRange(countries);

            // Get lists of all area codes for all countries
            foreach (var country in countries)
            {
                // If this country's area file cannot be loaded or parsed, nothing of this country
                // is added. Entries gathered for earlier countries stay in the list.
                try
                {
                    var areas = GetAllAreaCodes(country.CountryCode);
                    codes.AddRange(areas);

                    // Get lists of all local codes for all area codes
                    foreach (var area in areas)
                    {
                        // A missing or malformed local file skips only this area's local codes.
                        // The area itself was already added above.
                        try
                        {
                            var locals = GetAllLocalCodes(area.CountryCode, area.AreaCode);
                            codes.AddRange(locals);
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }

            return codes;
        }

        /// <summary>
        /// Returns every CountryCode element as an International CLI without an area code. Parsing
        /// here is strict, unlike LookupCountryCode. A missing Code attribute or Name element, or a
        /// Location or BestView lacking one of its children, makes First() throw. Empty or
        /// non-numeric coordinate text makes double.Parse throw. Either exception leaves this
        /// method.
        /// </summary>
        public static List<CLI> GetAllCountryCodes()
        {
            var codes = new List<CLI>();

            // Uses the shared cached document; a load failure is not caught here and reaches the
            // caller.
            var doc = LoadCachedCountryCodesFile();
            if (doc.Root != null)
            {
                // Each projected field is a sequence of matching nodes rather than a single value,
                // which is why the code below takes First() of each.
                var q = from c in doc.Root.Descendants("CountryCode")
                        let codeValue = c.Attributes("Code")
                        let nameValue = c.Elements("Name")
                        let locationValue = c.Elements("Location")
                        let bestView = c.Elements("BestView")
                        select new {codeValue, nameValue, locationValue, bestView};

                foreach (var code in q)
                {
                    var cli = new CLI { Type = CLI.CLIType.International };

                    cli.HasCountryCode = true;
                    cli.CountryCode = code.codeValue.First().Value;
                    cli.CountryCodeName = code.nameValue.First().Value;

                    cli.HasAreaCode = false;

                    // Elements yields an empty sequence, not null, when no Location child exists;
                    // in that case the loop below runs zero times and no location is assigned.
                    if (code.locationValue != null)
                    {
                        var r = from l in code.locationValue
                                let latitude = l.Elements("Latitude")
                                let longitude = l.Elements("Longitude")
                                select new { latitude, longitude };

                        // Only the first Location element is used; the break stops after it.
                        foreach (var i in r)
                        {
                            cli.HasLocation = true;
                            cli.Location = new Location(double.Parse(i.latitude.First().Value), double.Parse(i.longitude.First().Value));
                            break;
                        }
                    }

                    // Bounds follow the same pattern: only the first BestView element counts, and
                    // it must contain all four of North, South, East and West.
                    if (code.bestView != null)
                    {
                        var r = from b in code.bestView
                                let north = b.Elements("North")
                                let south = b.Elements("South")
                                let east = b.Elements("East")
                                let west = b.Elements("West")
                                select new { north, south, east, west };

                        foreach (var i in r)
                        {
                            cli.HasBestView = true;
                            cli.BestViewNorth = double.Parse(i.north.First().Value);
                            cli.BestViewSouth = double.Parse(i.south.First().Value);
                            cli.BestViewEast = double.Parse(i.east.First().Value);
                            cli.BestViewWest = double.Parse(i.west.First().Value);
                            break;
                        }
                    }

                    codes.Add(cli);
                }
            }
            else
            {
                throw new Exception("Invalid country code file");
            }

            return codes;
        }

        /// <summary>
        /// Lists all area codes of one country as TrunkNational CLIs, each carrying the country's
        /// name and, when known, the country position in CountryLocation. The country is checked
        /// first through LookupCountryCode, so an unknown code throws before any area file is
        /// opened. A missing area file makes LoadCachedAreaCodesFile throw to the caller.
        /// </summary>
        public static List<CLI> GetAllAreaCodes(string countryCode)
        {
            var codes = new List<CLI>();

            var country = LookupCountryCode(countryCode);

            if (country.IsValid)
            {
                var doc = LoadCachedAreaCodesFile(countryCode);
                if (doc.Root != null)
                {
                    var q = from c in doc.Root.Descendants("AreaCode")
                            let codeValue = c.Attributes("Code")
                            let nameValue = c.Elements("Name")
                            let locationValue = c.Elements("Location")
                            let bestView = c.Elements("BestView")
                            select new { codeValue, nameValue, locationValue, bestView };

                    foreach (var code in q)
                    {
                        var cli = new CLI { Type = CLI.CLIType.TrunkNational };

                        cli.HasCountryCode = true;
                        // Country code and name come from the argument and the country lookup;
                        // only the area's own code, name and position are read from the area
                        // element.
                        cli.CountryCode = countryCode;
                        cli.CountryCodeName = country.Name;

                        cli.HasAreaCode = true;
                        cli.AreaCode = code.codeValue.First().Value;
                        cli.AreaCodeName = code.nameValue.First().Value;

                        // Keeps the country position next to the area's own Location, so both are
                        // available to the caller.
                        if (country.HasLocation)
                        {
                            cli.CountryLocation = new Location(country.Latitude, country.Longitude);
                        }

                        if (code.locationValue != null)
                        {
                            var r = from l in code.locationValue
                                    let latitude = l.Elements("Latitude")
                                    let longitude = l.Elements("Longitude")
                                    select new { latitude, longitude };

                            foreach (var i in r)
                            {
                                cli.HasLocation = true;
                                cli.Location = new Location(double.Parse(i.latitude.First().Value), double.Parse(i.longitude.First().Value));
                                break;
                            }
                        }

                        if (code.bestView != null)
                        {
                            var r = from b in code.bestView
                                    let north = b.Elements("North")
                                    let south = b.Elements("South")
                                    let east = b.Elements("East")
                                    let west = b.Elements("West")
                                    select new { north, south, east, west };

                            foreach (var i in r)
                            {
                                cli.HasBestView = true;
                                cli.BestViewNorth = double.Parse(i.north.First().Value);
                                cli.BestViewSouth = double.Parse(i.south.First().Value);
                                cli.BestViewEast = double.Parse(i.east.First().Value);
                                cli.BestViewWest = double.Parse(i.west.First().Value);
                                break;
                            }
                        }

                        codes.Add(cli);
                    }
                }
                else
                {
                    throw new Exception("Invalid area code file");
                }
            }
            else
            {
                throw new Exception("Invalid country code specified");
            }

            return codes;
        }

        /// <summary>
        /// Lists the local codes of one area as TrunkNational CLIs carrying the country and area
        /// names and positions. Both country and area must be known to the cached files, or this
        /// throws. The local file itself is read from disk on every call and is not cached. Load
        /// and parse errors are not caught here.
        /// </summary>
        public static List<CLI> GetAllLocalCodes(string countryCode, string areaCode)
        {
            var codes = new List<CLI>();

            var country = LookupCountryCode(countryCode);

            if (country.IsValid)
            {
                var area = LookupAreaCode(areaCode, countryCode);

                if (area.IsValid)
                {
                    // Same relative file name pattern as LookupLocalCode, so both read the same
                    // file for a given country and area.
                    var uriPath = "Local_Codes_" + countryCode + "_" + areaCode + ".xml";
                    var doc = XDocument.Load(uriPath);

                    if (doc.Root != null)
                    {
                        var q = from c in doc.Root.Descendants("LocalCode")
                                let codeValue = c.Attributes("Code")
                                let nameValue = c.Elements("Name")
                                let locationValue = c.Elements("Location")
                                let bestView = c.Elements("BestView")
                                select new { codeValue, nameValue, locationValue, bestView };

                        foreach (var code in q)
                        {
                            var cli = new CLI { Type = CLI.CLIType.TrunkNational };

                            cli.HasCountryCode = true;
                            cli.CountryCode = countryCode;
                            cli.CountryCodeName = country.Name;

                            cli.HasAreaCode = true;
                            cli.AreaCode = areaCode;
                            cli.AreaCodeName = area.Name;

                            cli.HasLocalCode = true;
                            cli.LocalCode = code.codeValue.First().Value;
                            cli.LocalCodeName = code.nameValue.First().Value;

                            if (country.HasLocation)
                            {
                                cli.CountryLocation = new Location(country.Latitude, country.Longitude);
                            }

                            if (area.HasLocation)
                            {
                                cli.AreaLocation = new Location(area.Latitude, area.Longitude);
                            }

                            if (code.locationValue != null)
                            {
                                var r = from l in code.locationValue
                                        let latitude = l.Elements("Latitude")
                                        let longitude = l.Elements("Longitude")
                                        select new { latitude, longitude };

                                foreach (var i in r)
                                {
                                    cli.HasLocation = true;
                                    cli.Location = new Location(double.Parse(i.latitude.First().Value), double.Parse(i.longitude.First().Value));
                                    break;
                                }
                            }

                            if (code.bestView != null)
                            {
                                var r = from b in code.bestView
                                        let north = b.Elements("North")
                                        let south = b.Elements("South")
                                        let east = b.Elements("East")
                                        let west = b.Elements("West")
                                        select new { north, south, east, west };

                                foreach (var i in r)
                                {
                                    cli.HasBestView = true;
                                    cli.BestViewNorth = double.Parse(i.north.First().Value);
                                    cli.BestViewSouth = double.Parse(i.south.First().Value);
                                    cli.BestViewEast = double.Parse(i.east.First().Value);
                                    cli.BestViewWest = double.Parse(i.west.First().Value);
                                    break;
                                }
                            }

                            codes.Add(cli);
                        }
                    }
                    else
                    {
                        throw new Exception("Invalid local code file");
                    }
                }
                else
                {
                    throw new Exception("Invalid area code specified");
                }
            }
            else
            {
                throw new Exception("Invalid country code specified");
            }

            return codes;
        }

        /// <summary>
        /// Splits number into country, area and local codes, and stores the digits left after the
        /// last matched code in cli.Number. Three branches are tried in order. The first takes
        /// numbers starting with InternationalPrefix. The second takes numbers starting with
        /// TrunkPrefix, or long enough to be national when the home country allows omitting the
        /// trunk prefix. The third takes everything else as a local number in the home area. Every
        /// branch ends with GetTrunkType. Throws when an international number has no known country,
        /// when the home country is unknown in the other branches, or when a local number fits no
        /// area.
        /// </summary>
        public CLI Decode(string number, bool useSpecialDecoders, bool useSpecialCache)
        {
            var cli = new CLI(number);
            // The missing-trunk settings come from the home country entry. If the home country is
            // unknown they stay false and 0, so only an explicit trunk prefix can reach the second
            // branch.
            var isMissingTrunkCodeAllowed = false;
            var missingTrunkCodeMinimumLength = 0;
            var country = LookupCountryCode(m_parameters.HomeCountryCode);

            if (country.IsValid)
            {
                isMissingTrunkCodeAllowed = country.IsMissingTrunkCodeAllowed;
                missingTrunkCodeMinimumLength = country.MissingTrunkCodeMinimumLength;
            }

            // Example: with InternationalPrefix 00 and CountryCodeMaxLength 3, the number
            // 00441234567890 gives the candidate 441. If the country file lists 44 but not 441,
            // the loop below settles on 44.
            if (number.StartsWith(m_parameters.InternationalPrefix))
            {
                cli.Type = CLI.CLIType.International;

                string specialDecoderClassName = null;

                // Math.Min keeps the candidate inside the number. For the input 001 only one digit
                // remains after the prefix, so only 1 is tried.
                int itemLength = Math.Min(m_parameters.CountryCodeMaxLength,
                        number.Length - m_parameters.InternationalPrefix.Length);
                var item = number.Substring(m_parameters.InternationalPrefix.Length, itemLength);

                // Longest-prefix search: each failed lookup drops the last digit, so a longer code
                // wins over a shorter code it begins with. Reaching an empty candidate ends the
                // search with no country assigned.
                while (item.Length > 0)
                {
                    var code = LookupCountryCode(item);
                    if (code.IsValid)
                    {
                        cli.HasCountryCode = true;
                        cli.CountryCode = item;
                        cli.CountryCodeName = code.Name;

                        cli.HasLocation = code.HasLocation;
                        cli.HasBestView = code.HasBestView;

                        if (code.HasLocation)
                        {
                            cli.Location = new Location(code.Latitude, code.Longitude);
                        }

                        if (code.HasBestView)
                        {
                            cli.BestViewNorth = code.BestViewNorth;
                            cli.BestViewSouth = code.BestViewSouth;
                            cli.BestViewEast = code.BestViewEast;
                            cli.BestViewWest = code.BestViewWest;
                        }

                        // Kept for GetAreaCode, which uses it to pick a special decoder for this
                        // country.
                        specialDecoderClassName = code.SpecialDecoderClassName;

                        break;
                    }

                    item = item.Substring(0, item.Length - 1);
                }

                // Continues only if the loop above assigned a country code; otherwise the whole
                // number is rejected.
                if (cli.CountryCode != null)
                {
                    // The area candidate starts right after the prefix and country code.
                    // Continuing the example with AreaCodeMaxLength 4, the digits after 0044 give
                    // the candidate 1234, which GetAreaCode shortens until a match is found.
                    itemLength = Math.Min(m_parameters.AreaCodeMaxLength,
                        number.Length - m_parameters.InternationalPrefix.Length - cli.CountryCode.Length);
                    item = number.Substring(m_parameters.InternationalPrefix.Length + cli.CountryCode.Length, itemLength);

                    GetAreaCode(item, cli, useSpecialDecoders, useSpecialCache, specialDecoderClassName);

                    // Each deeper lookup runs only if the level above matched, and the offset into
                    // number grows by the length of each matched code.
                    if (cli.HasAreaCode)
                    {
                        itemLength = Math.Min(m_parameters.LocalCodeMaxLength,
                            number.Length - m_parameters.InternationalPrefix.Length - cli.CountryCode.Length - cli.AreaCode.Length);
                        item = number.Substring(
                            m_parameters.InternationalPrefix.Length + cli.CountryCode.Length + cli.AreaCode.Length, itemLength);

                        GetLocalCode(item, cli);

                        // Whatever follows the last matched code becomes the subscriber part,
                        // which is empty when the codes use up every digit.
                        if (cli.HasLocalCode)
                        {
                            cli.Number = number.Substring(
                                m_parameters.InternationalPrefix.Length + cli.CountryCode.Length + cli.AreaCode.Length + cli.LocalCode.Length);
                        }
                        else
                        {
                            cli.Number = number.Substring(
                                m_parameters.InternationalPrefix.Length + cli.CountryCode.Length + cli.AreaCode.Length);
                        }
                    }
                    else
                    {
                        // No area matched, so everything after the country code is left as the
                        // number.
                        cli.Number = number.Substring(m_parameters.InternationalPrefix.Length + cli.CountryCode.Length);
                    }

                    // Classification also runs for international numbers, so a foreign area named
                    // as a special network is reclassified in the same way as a home one.
                    GetTrunkType(cli);
                }
                else
                {
                    throw new Exception("Invalid country code specified");
                }
            }
            else if (number.StartsWith(m_parameters.TrunkPrefix) || (isMissingTrunkCodeAllowed && number.Length >= missingTrunkCodeMinimumLength))
            {
                // In the trunk/national branch the country is always the home country. Its
                // position and bounds become the starting point before any area refines them.
                // Example: if the home country allows a missing trunk prefix with minimum length
                // 10, the 10-digit number 2079461234 lands here, while a 7-digit number falls
                // through to the local branch.
                cli.HasCountryCode = true;
                cli.CountryCode = m_parameters.HomeCountryCode;

                // An unknown home country can reach this point only through an explicit trunk
                // prefix, because the missing-prefix route needs a valid home country entry; that
                // case throws below.
                var country2 = LookupCountryCode(cli.CountryCode);
                if (country2.IsValid)
                {
                    cli.CountryCodeName = country2.Name;

                    cli.HasLocation = country2.HasLocation;
                    cli.HasBestView = country2.HasBestView;

                    if (country2.HasLocation)
                    {
                        cli.Location = new Location(country2.Latitude, country2.Longitude);
                    }

                    if (country2.HasBestView)
                    {
                        cli.BestViewNorth = country2.BestViewNorth;
                        cli.BestViewSouth = country2.BestViewSouth;
                        cli.BestViewEast = country2.BestViewEast;
                        cli.BestViewWest = country2.BestViewWest;
                    }
                }
                else
                {
                    throw new Exception("Invalid home country code");
                }

                // Without a trunk prefix the area candidate starts at the first digit. The type is
                // Local when the number begins with HomeAreaCode and TrunkNational otherwise.
                if (!number.StartsWith(m_parameters.TrunkPrefix))
                {
                    if (number.StartsWith(m_parameters.HomeAreaCode))
                    {
                        cli.Type = CLI.CLIType.Local;
                    }
                    else
                    {
                        cli.Type = CLI.CLIType.TrunkNational;
                    }

                    int itemLength = Math.Min(m_parameters.AreaCodeMaxLength, number.Length);
                    var item = number.Substring(0, itemLength);

                    GetAreaCode(item, cli, useSpecialDecoders, useSpecialCache, country2.SpecialDecoderClassName);
                }
                else
                {
                    // With a trunk prefix the type is always TrunkNational, and the prefix digits
                    // are skipped before the area search.
                    cli.Type = CLI.CLIType.TrunkNational;

                    int itemLength = Math.Min(m_parameters.AreaCodeMaxLength, number.Length - m_parameters.TrunkPrefix.Length);
                    var item = number.Substring(m_parameters.TrunkPrefix.Length, itemLength);

                    GetAreaCode(item, cli, useSpecialDecoders, useSpecialCache, country2.SpecialDecoderClassName);
                }

                // One offset serves both sub-branches, so the slices for the local code and the
                // remaining number line up whether or not a prefix was dialled.
                int prefixLength = number.StartsWith(m_parameters.TrunkPrefix) ? m_parameters.TrunkPrefix.Length : 0;

                if (cli.HasAreaCode)
                {
                    // The local candidate starts after the dialled trunk prefix, if any, plus the
                    // matched area code.
                    int itemLength = Math.Min(m_parameters.LocalCodeMaxLength,
                        number.Length - prefixLength - cli.AreaCode.Length);
                    var item = number.Substring(prefixLength + cli.AreaCode.Length, itemLength);

                    GetLocalCode(item, cli);

                    if (cli.HasLocalCode)
                    {
                        cli.Number = number.Substring(prefixLength + cli.AreaCode.Length + cli.LocalCode.Length);
                    }
                    else
                    {
                        cli.Number = number.Substring(prefixLength + cli.AreaCode.Length);
                    }
                }
                else
                {
                    // Without an area code the number keeps everything after the trunk prefix, if
                    // any.
                    cli.Number = number.Substring(prefixLength);
                }

                GetTrunkType(cli);
            }
            else
            {
                // A number with neither international nor trunk prefix is read as dialled inside
                // the home area, so the home country must be known.
                if (country.IsValid)
                {
                    cli.HasCountryCode = true;
                    cli.CountryCode = m_parameters.HomeCountryCode;
                    cli.CountryCodeName = country.Name;

                    cli.HasLocation = country.HasLocation;
                    cli.HasBestView = country.HasBestView;

                    if (country.HasLocation)
                    {
                        cli.Location = new Location(country.Latitude, country.Longitude);
                    }

                    if (country.HasBestView)
                    {
                        cli.BestViewNorth = country.BestViewNorth;
                        cli.BestViewSouth = country.BestViewSouth;
                        cli.BestViewEast = country.BestViewEast;
                        cli.BestViewWest = country.BestViewWest;
                    }
                }
                else
                {
                    throw new Exception("Invalid home country code");
                }

                if (!cli.HasAreaCode)
                {
                    // The area candidate is HomeAreaCode followed by the leading digits of number,
                    // up to AreaCodeMaxLength digits in total. Example: home area 20, maximum 4
                    // and number 7946123 give 2079, and GetAreaCode then tries 2079, 207, 20 and
                    // 2. AreaCodeMaxLength must be at least the length of HomeAreaCode, or the
                    // Substring length below goes negative and throws.
                    int itemLength = Math.Min(m_parameters.AreaCodeMaxLength, m_parameters.HomeAreaCode.Length + number.Length);
                    var item = m_parameters.HomeAreaCode + number.Substring(0, itemLength - m_parameters.HomeAreaCode.Length);

                    GetAreaCode(item, cli, useSpecialDecoders, useSpecialCache, country.SpecialDecoderClassName);

                    // A local number whose home-area candidate matches no area cannot be placed,
                    // so it is rejected.
                    if (!cli.HasAreaCode)
                    {
                        throw new Exception("Invalid home area code");
                    }

                    // The local code search starts at the first digit of number itself, since the
                    // area digits came from HomeAreaCode and are not part of the input.
                    itemLength = Math.Min(m_parameters.LocalCodeMaxLength, number.Length);
                    item = number.Substring(0, itemLength);

                    GetLocalCode(item, cli);

                    // A matched local code makes this a Local call, with the rest of the digits as
                    // the number. Otherwise the type is Other and the whole input is kept as the
                    // number.
                    if (cli.HasLocalCode)
                    {
                        cli.Type = CLI.CLIType.Local;
                        cli.Number = number.Substring(cli.LocalCode.Length);
                    }
                    else
                    {
                        cli.Type = CLI.CLIType.Other;
                        cli.Number = number;
                    }
                }

                GetTrunkType(cli);
            }

            return cli;
        }

        /// <summary>
        /// Asks each created special decoder to persist its cache. This happens only when caching
        /// is enabled, and only for countries listed in DecodingSchemesEnabled. Countries whose
        /// decoder was never created in GetAreaCode are not involved.
        /// </summary>
        public static void SaveCache()
        {
            if (DecodingCachingEnabled)
            {
                foreach (var countryCode in m_specialDecoders.Keys)
                {
                    if (DecodingSchemesEnabled.Contains(countryCode))
                    {
                        m_specialDecoders[countryCode].SaveCache();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the special decoder's title for a candidate, or null. A country with no
        /// registered decoder (the dictionary indexer throws) and any exception from the decoder
        /// both end in null. GetAreaCode treats null as no match and tries the next shorter
        /// candidate.
        /// </summary>
        internal static string LookupSpecialCode(string number, string countryCode, bool useCache)
        {
            string title = null;

            try
            {
                var decoder = m_specialDecoders[countryCode];
                title = decoder.Decode(number, useCache);
            }
            catch (Exception)
            {
            }

            return title;
        }

        /// <summary>
        /// Finds one local code in the area's local file and returns its name, position and bounds.
        /// The file is loaded from disk on every call, and GetLocalCode calls this once per
        /// candidate length, so one search can read the same file several times. Every exception,
        /// including a missing file, is swallowed. Before a match this leaves IsValid false; after
        /// a match IsValid stays true but the position flags are cleared.
        /// </summary>
        internal static Code LookupLocalCode(string number, string countryCode, string areaCode)
        {
            var location = new Code();

            try
            {
                var uriPath = "Local_Codes_" + countryCode + "_" + areaCode + ".xml";
                var doc = XDocument.Load(uriPath);

                if (doc.Root != null)
                {
                    // Deferred query: Count() and each First() below run it again over the
                    // document. Only elements whose Code attribute equals number exactly are kept,
                    // and if several match, the first in document order wins.
                    var q = from c in doc.Root.Descendants("LocalCode")
                            where c.Attribute("Code") != null
                            && c.Attribute("Code").Value == number
                            let codeValue = c.Attributes("Code")
                            let nameValue = c.Elements("Name")
                            let locationValue = c.Elements("Location")
                            let bestView = c.Elements("BestView")
                            select new { codeValue, nameValue, locationValue, bestView };

                    if (q.Count() > 0)
                    {
                        location.IsValid = true;
                        // A match without a Name element makes First() throw before Name is
                        // assigned, which the catch turns into a valid code with no name and no
                        // position.
                        location.Name = q.First().nameValue.First().Value;

                        if (q.First().locationValue != null)
                        {
                            var r = from l in q.First().locationValue
                                    let latitude = l.Elements("Latitude")
                                    let longitude = l.Elements("Longitude")
                                    select new { latitude, longitude };

                            foreach (var i in r)
                            {
                                // Protect against empty coordinates
                                var latitude = i.latitude.FirstOrDefault(s => s != null);
                                var longitude = i.longitude.FirstOrDefault(s => s != null);

                                // Both values must be present and non-empty, or HasLocation stays
                                // false and the coordinates stay 0. Non-numeric text still throws
                                // in double.Parse, which uses the current culture, and ends in the
                                // catch.
                                if (latitude != null && longitude != null
                                    && !string.IsNullOrEmpty(latitude.Value)
                                    && !string.IsNullOrEmpty(longitude.Value))
                                {
                                    location.HasLocation = true;
                                    location.Latitude = double.Parse(latitude.Value);
                                    location.Longitude = double.Parse(longitude.Value);
                                }
                                // Only the first Location element is considered, whether or not it
                                // held usable coordinates.
                                break;
                            }
                        }

                        if (q.First().bestView != null)
                        {
                            var r = from b in q.First().bestView
                                    let north = b.Elements("North")
                                    let south = b.Elements("South")
                                    let east = b.Elements("East")
                                    let west = b.Elements("West")
                                    select new { north, south, east, west };

                            foreach (var i in r)
                            {
                                // Protect against empty bounds
                                var north = i.north.FirstOrDefault(s => s != null);
                                var south = i.south.FirstOrDefault(s => s != null);
                                var east = i.east.FirstOrDefault(s => s != null);
                                var west = i.west.FirstOrDefault(s => s != null);

                                // Bounds are all-or-nothing: a single missing or empty side leaves
                                // HasBestView false and all four sides at 0.
                                if (north != null && south != null && east != null && west != null
                                    && !string.IsNullOrEmpty(north.Value)
                                    && !string.IsNullOrEmpty(south.Value)
                                    && !string.IsNullOrEmpty(east.Value)
                                    && !string.IsNullOrEmpty(west.Value))
                                {
                                    location.HasBestView = true;
                                    location.BestViewNorth = double.Parse(north.Value);
                                    location.BestViewSouth = double.Parse(south.Value);
                                    location.BestViewEast = double.Parse(east.Value);
                                    location.BestViewWest = double.Parse(west.Value);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Clears both flags so a failure part-way through never reports a half-filled
                // position. IsValid and Name keep whatever was set before the exception.
                location.HasLocation = false;
                location.HasBestView = false;
            }

            return location;
        }

        /// <summary>
        /// Area version of LookupLocalCode, reading from the cached area file for countryCode
        /// instead of loading from disk. A missing area file makes LoadCachedAreaCodesFile throw,
        /// which is caught here, so the result is simply invalid and the next call tries the load
        /// again.
        /// </summary>
        internal static Code LookupAreaCode(string number, string countryCode)
        {
            var location = new Code();

            try
            {
                var doc = LoadCachedAreaCodesFile(countryCode);
                if (doc.Root != null)
                {
                    var q = from c in doc.Root.Descendants("AreaCode")
                            where c.Attribute("Code") != null
                            && c.Attribute("Code").Value == number
                            let codeValue = c.Attributes("Code")
                            let nameValue = c.Elements("Name")
                            let locationValue = c.Elements("Location")
                            let bestView = c.Elements("BestView")
                            select new { codeValue, nameValue, locationValue, bestView };

                    if (q.Count() > 0)
                    {
                        location.IsValid = true;
                        location.Name = q.First().nameValue.First().Value;

                        if (q.First().locationValue != null)
                        {
                            var r = from l in q.First().locationValue
                                    let latitude = l.Elements("Latitude")
                                    let longitude = l.Elements("Longitude")
                                    select new { latitude, longitude };

                            foreach (var i in r)
                            {
                                // Protect against empty coordinates
                                var latitude = i.latitude.FirstOrDefault(s => s != null);
                                var longitude = i.longitude.FirstOrDefault(s => s != null);

                                if (latitude != null && longitude != null
                                    && !string.IsNullOrEmpty(latitude.Value)
                                    && !string.IsNullOrEmpty(longitude.Value))
                                {
                                    location.HasLocation = true;
                                    location.Latitude = double.Parse(latitude.Value);
                                    location.Longitude = double.Parse(longitude.Value);
                                }
                                break;
                            }
                        }

                        if (q.First().bestView != null)
                        {
                            var r = from b in q.First().bestView
                                    let north = b.Elements("North")
                                    let south = b.Elements("South")
                                    let east = b.Elements("East")
                                    let west = b.Elements("West")
                                    select new { north, south, east, west };

                            foreach (var i in r)
                            {
                                // Protect against empty bounds
                                var north = i.north.FirstOrDefault(s => s != null);
                                var south = i.south.FirstOrDefault(s => s != null);
                                var east = i.east.FirstOrDefault(s => s != null);
                                var west = i.west.FirstOrDefault(s => s != null);

                                if (north != null && south != null && east != null && west != null
                                    && !string.IsNullOrEmpty(north.Value)
                                    && !string.IsNullOrEmpty(south.Value)
                                    && !string.IsNullOrEmpty(east.Value)
                                    && !string.IsNullOrEmpty(west.Value))
                                {
                                    location.HasBestView = true;
                                    location.BestViewNorth = double.Parse(north.Value);
                                    location.BestViewSouth = double.Parse(south.Value);
                                    location.BestViewEast = double.Parse(east.Value);
                                    location.BestViewWest = double.Parse(west.Value);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                location.HasLocation = false;
                location.HasBestView = false;
            }

            return location;
        }

        /// <summary>
        /// Country version of the lookups above, which also reads the trunk-prefix attributes and
        /// SpecialDecoderClassName. The throw for a document without a root is caught by this
        /// method's own catch, so callers always receive a CountryCode object and must check
        /// IsValid.
        /// </summary>
        internal static CountryCode LookupCountryCode(string number)
        {
            var location = new CountryCode();

            try
            {
                var doc = LoadCachedCountryCodesFile();
                if (doc.Root != null)
                {
                    var q = from c in doc.Root.Descendants("CountryCode")
                            where c.Attribute("Code") != null
                            && c.Attribute("Code").Value == number
                            let codeValue = c.Attributes("Code")
                            let nameValue = c.Elements("Name")
                            let locationValue = c.Elements("Location")
                            let bestView = c.Elements("BestView")
                            let isMissingTrunkPrefixAlllowed = c.Attribute("IsMissingTrunkPrefixAlllowed")
                            let missingTrunkPrefixMinimumLength = c.Attribute("MissingTrunkPrefixMinimumLength")
                            let specialDecoderClassName = c.Attribute("SpecialDecoderClassName")
                            select new
                            {
                                codeValue,
                                nameValue,
                                locationValue,
                                bestView,
                                isMissingTrunkPrefixAlllowed,
                                missingTrunkPrefixMinimumLength,
                                specialDecoderClassName
                            };

                    if (q.Count() > 0)
                    {
                        location.IsValid = true;
                        location.Name = q.First().nameValue.First().Value;
                        // The minimum length is read only when the allowed-flag attribute exists.
                        // bool.Parse accepts true or false in any letter case and throws on other
                        // text.
                        if (q.First().isMissingTrunkPrefixAlllowed != null)
                        {
                            location.IsMissingTrunkCodeAllowed = bool.Parse(q.First().isMissingTrunkPrefixAlllowed.Value);
                            location.MissingTrunkCodeMinimumLength = int.Parse(q.First().missingTrunkPrefixMinimumLength.Value);
                        }
                        if (q.First().specialDecoderClassName != null)
                        {
                            location.SpecialDecoderClassName =
                                q.First().specialDecoderClassName.Value;
                        }

                        if (q.First().locationValue != null)
                        {
                            var r = from l in q.First().locationValue
                                    let latitude = l.Elements("Latitude")
                                    let longitude = l.Elements("Longitude")
                                    select new { latitude, longitude };

                            foreach (var i in r)
                            {
                                // Protect against empty coordinates
                                var latitude = i.latitude.FirstOrDefault(s => s != null);
                                var longitude = i.longitude.FirstOrDefault(s => s != null);

                                if (latitude != null && longitude != null
                                    && !string.IsNullOrEmpty(latitude.Value)
                                    && !string.IsNullOrEmpty(longitude.Value))
                                {
                                    location.HasLocation = true;
                                    location.Latitude = double.Parse(latitude.Value);
                                    location.Longitude = double.Parse(longitude.Value);
                                }
                                break;
                            }
                        }

                        if (q.First().bestView != null)
                        {
                            var r = from b in q.First().bestView
                                    let north = b.Elements("North")
                                    let south = b.Elements("South")
                                    let east = b.Elements("East")
                                    let west = b.Elements("West")
                                    select new { north, south, east, west };

                            foreach (var i in r)
                            {
                                // Protect against empty bounds
                                var north = i.north.FirstOrDefault(s => s != null);
                                var south = i.south.FirstOrDefault(s => s != null);
                                var east = i.east.FirstOrDefault(s => s != null);
                                var west = i.west.FirstOrDefault(s => s != null);

                                if (north != null && south != null && east != null && west != null
                                    && !string.IsNullOrEmpty(north.Value)
                                    && !string.IsNullOrEmpty(south.Value)
                                    && !string.IsNullOrEmpty(east.Value)
                                    && !string.IsNullOrEmpty(west.Value))
                                {
                                    location.HasBestView = true;
                                    location.BestViewNorth = double.Parse(north.Value);
                                    location.BestViewSouth = double.Parse(south.Value);
                                    location.BestViewEast = double.Parse(east.Value);
                                    location.BestViewWest = double.Parse(west.Value);
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    throw new Exception("Invalid country code file");
                }
            }
            catch (Exception)
            {
                location.HasLocation = false;
                location.HasBestView = false;
            }

            return location;
        }

        /// <summary>
        /// Finds the longest area code at the start of number and copies its name, position and
        /// bounds onto cli, which must already have CountryCode set. A special decoder is tried
        /// first only when all of these hold: the web proxy is marked reachable, the country names
        /// a decoder class, the parameters allow special decoding, the caller asks for it, and the
        /// country is in DecodingSchemesEnabled. Otherwise, or when the decoder finds nothing, the
        /// cached area file is searched.
        /// </summary>
        internal void GetAreaCode(string number, CLI cli, bool useSpecialDecoders, bool useSpecialCache,
            string specialDecoderClassName)
        {
            var item = number;

            if (WebProxyInternetAvailable
                && !string.IsNullOrEmpty(specialDecoderClassName)
                && m_parameters.AllowSpecialDecode)
            {
                if (useSpecialDecoders && DecodingSchemesEnabled.Contains(cli.CountryCode))
                {
                    if (!m_specialDecoders.ContainsKey(cli.CountryCode))
                    {
                        // The decoder type is resolved by name in this assembly and namespace and
                        // created through Activator.CreateInstance. A missing type, or one that
                        // does not implement ISpecialDecoder, registers nothing, so the file
                        // search runs instead and resolution is tried again on the next call. Once
                        // added, a decoder is reused for that country by every instance.
                        var type = System.Reflection.Assembly.GetExecutingAssembly()
                            .GetType(GetType().Namespace + "." + specialDecoderClassName);

                        if (type != null)
                        {
                            var instance = Activator.CreateInstance(type);

                            if (instance != null)
                            {
                                var decoder = instance as ISpecialDecoder;

                                if (decoder != null)
                                {
                                    m_specialDecoders.Add(cli.CountryCode, decoder);
                                }
                            }
                        }
                    }

                    // Checked again because the creation step above may have registered nothing.
                    if (m_specialDecoders.ContainsKey(cli.CountryCode))
                    {
                        // Same longest-prefix search as the file path, but each candidate goes
                        // through the decoder, which is passed useSpecialCache.
                        while (item.Length > 0)
                        {
                            var title = LookupSpecialCode(item, cli.CountryCode, useSpecialCache);
                            if (!string.IsNullOrEmpty(title))
                            {
                                // A decoder result carries only a title, so no area position
                                // exists. The country position survives in CountryLocation and,
                                // with its flag cleared, still in Location.
                                cli.HasAreaCode = true;
                                cli.AreaCode = item;
                                cli.AreaCodeName = title;

                                // Move country location to the old location, because our new location
                                // will be based on the area location now.
                                cli.CountryLocation = cli.Location;

                                // Unset the location and best view, to force these to be set based on
                                // the area location
                                cli.HasLocation = false;
                                cli.HasBestView = false;

                                break;
                            }
                            item = item.Substring(0, item.Length - 1);
                        }
                    }
                }
            }

            // File fallback, also reached when the special search matched nothing; the candidate
            // restarts from the full number.
            if (!cli.HasAreaCode)
            {
                item = number;

                while (item.Length > 0)
                {
                    var area = LookupAreaCode(item, cli.CountryCode);
                    if (area.IsValid)
                    {
                        cli.HasAreaCode = true;
                        cli.AreaCode = item;
                        cli.AreaCodeName = area.Name;

                        // Move country location to the old location, because our new location
                        // will be based on the area location now.
                        cli.CountryLocation = cli.Location;

                        // Flags are copied from the area even when false. An area without
                        // coordinates therefore hides the country position still held in Location,
                        // and GetTrunkType may switch it back on for special networks.
                        cli.HasLocation = area.HasLocation;
                        cli.HasBestView = area.HasBestView;

                        if (area.HasLocation)
                        {
                            cli.Location = new Location(area.Latitude, area.Longitude);
                        }

                        if (area.HasBestView)
                        {
                            cli.BestViewNorth = area.BestViewNorth;
                            cli.BestViewSouth = area.BestViewSouth;
                            cli.BestViewEast = area.BestViewEast;
                            cli.BestViewWest = area.BestViewWest;
                        }

                        break;
                    }
                    item = item.Substring(0, item.Length - 1);
                }
            }
        }

        /// <summary>
        /// Trims number one digit at a time until LookupLocalCode finds it in the local file for
        /// cli's country and area, so cli.CountryCode and cli.AreaCode must already be set. Without
        /// a match cli is left unchanged.
        /// </summary>
        internal static void GetLocalCode(string number, CLI cli)
        {
            var item = number;

            while (item.Length > 0)
            {
                var local = LookupLocalCode(item, cli.CountryCode, cli.AreaCode);
                if (local.IsValid)
                {
                    cli.HasLocalCode = true;
                    cli.LocalCode = item;
                    cli.LocalCodeName = local.Name;

                    // Move area location to the old location, because our new location
                    // will be based on the local location now.
                    cli.AreaLocation = cli.Location;

                    // As in the area search, a local code without coordinates clears HasLocation,
                    // while Location keeps its previous value.
                    cli.HasLocation = local.HasLocation;
                    cli.HasBestView = local.HasBestView;

                    if (local.HasLocation)
                    {
                        cli.Location = new Location(local.Latitude, local.Longitude);
                    }

                    if (local.HasBestView)
                    {
                        cli.BestViewNorth = local.BestViewNorth;
                        cli.BestViewSouth = local.BestViewSouth;
                        cli.BestViewEast = local.BestViewEast;
                        cli.BestViewWest = local.BestViewWest;
                    }

                    break;
                }
                item = item.Substring(0, item.Length - 1);
            }
        }

        /// <summary>
        /// Sets TrunkNationalType from the matched area's name. The four special network names mark
        /// ranges that are not geographic areas. For them the type is set, HasAreaCode is cleared,
        /// and the area code and name stay on cli. Any other name counts as Geographic, and a
        /// number without an area code is Other.
        /// </summary>
        internal void GetTrunkType(CLI cli)
        {
            if (cli.HasAreaCode)
            {
                switch (cli.AreaCodeName)
                {
                    case SPECIAL_NETWORK_MOBILE:
                        cli.TrunkNationalType = CLI.TrunkNationalCLIType.Mobile;
                        cli.HasAreaCode = false;
                        // HasLocation is switched back on when Location still holds non-zero
                        // coordinates, usually the country position kept after the area lookup
                        // cleared the flag. A value of exactly 0 on either axis counts as no
                        // position. Example: a mobile range without coordinates in a country
                        // stored at 51.5, -0.1 is shown at 51.5, -0.1.
                        if (cli.Location.Latitude != 0 && cli.Location.Longitude != 0)
                        {
                            cli.HasLocation = true;
                        }
                        break;

                    // VOIP and Nationwide names follow the same pattern as Mobile.
                    case SPECIAL_NETWORK_VOIP:
                        cli.TrunkNationalType = CLI.TrunkNationalCLIType.VOIP;
                        cli.HasAreaCode = false;
                        if (cli.Location.Latitude != 0 && cli.Location.Longitude != 0)
                        {
                            cli.HasLocation = true;
                        }
                        break;

                    case SPECIAL_NETWORK_NATIONWIDE:
                        cli.TrunkNationalType = CLI.TrunkNationalCLIType.Nationwide;
                        cli.HasAreaCode = false;
                        if (cli.Location.Latitude != 0 && cli.Location.Longitude != 0)
                        {
                            cli.HasLocation = true;
                        }
                        break;

                    // Unlike the default case, an area explicitly named as the geographic network
                    // also has HasAreaCode cleared and its position restored.
                    case SPECIAL_NETWORK_GEOGRAPHIC:
                        cli.TrunkNationalType = CLI.TrunkNationalCLIType.Geographic;
                        cli.HasAreaCode = false;
                        if (cli.Location.Latitude != 0 && cli.Location.Longitude != 0)
                        {
                            cli.HasLocation = true;
                        }
                        break;

                    default:
                        // If no special network is recognized, it is
                        // a geographic area code
                        cli.TrunkNationalType = CLI.TrunkNationalCLIType.Geographic;
                        break;
                }
            }
            else
            {
                // Set for every number without an area code, including international numbers whose
                // country had no area match.
                cli.TrunkNationalType = CLI.TrunkNationalCLIType.Other;
            }
        }

        /// <summary>
        /// Loads Country_Codes.xml on first use and returns the same document afterwards. If the
        /// load throws, nothing is stored and the next call tries again.
        /// </summary>
        internal static XDocument LoadCachedCountryCodesFile()
        {
            if (m_countryCodesDocument == null)
            {
                const string uriPath = "Country_Codes.xml";
                m_countryCodesDocument = XDocument.Load(uriPath);
            }

            return m_countryCodesDocument;
        }

        /// <summary>
        /// Loads Area_Codes_{country}.xml once per country code string and caches it. A failed load
        /// throws to the caller and leaves no entry, so the load is retried on the next call.
        /// </summary>
        internal static XDocument LoadCachedAreaCodesFile(string countryCode)
        {
            if (!m_areaCodesDocuments.ContainsKey(countryCode))
            {
                var uriPath = "Area_Codes_" + countryCode + ".xml";
                var doc = XDocument.Load(uriPath);
                m_areaCodesDocuments.Add(countryCode, doc);
            }

            return m_areaCodesDocuments[countryCode];
        }
    }
}
