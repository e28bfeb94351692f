/*
 * Reads password rules from application settings once, at construction, and checks candidate
 * passwords against them. The constructor fills the readonly limits and leaves zero or false for
 * any key that is absent. DoesPasswordConform then applies an optional printable-character test, a
 * length check, per-category regex counts and an optional mixed-case test, and all of them must
 * pass. ToString turns the same limits into a localized sentence for display. Parse and check
 * failures are logged through LoggingManager and rethrown, so a bad setting makes construction
 * fail instead of producing a partial policy.
 */
#region Using directives

using System;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Configuration;
using Galdevia.SBCC.Diagnostics;
#endregion

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    #region Password policy class

    /// <summary>
    /// Class to encapsulate the password policy.
    /// </summary>
    public class PasswordPolicy
    {
        #region Private data members

        /// <summary>
        /// A minimum stays 0 when its setting is absent, and a 0 minimum always passes its check
        /// because a length or match count is never negative.
        /// </summary>
        private readonly int m_minimumLength;
        private readonly int m_minimumNumerics;
        private readonly int m_minimumSymbols;
        private readonly int m_minimumLowerCase;
        private readonly int m_minimumUpperCase;
        /// <summary>
        /// When set, the password needs at least one [a-z] and at least one [A-Z] letter, whatever
        /// the per-case minimums are.
        /// </summary>
        private readonly bool m_requireMixedCase;
        /// <summary>
        /// Has no public property; it only affects DoesPasswordConform and ToString.
        /// </summary>
        private readonly bool m_requirePrintable;

        /// <summary>
        /// Each pattern matches one character at a time, so Matches(...).Count is the number of
        /// such characters in the password. \d and \W use .NET's Unicode classes, so '_' counts as
        /// a word character and is never a symbol, while the two letter patterns cover ASCII
        /// letters only.
        /// </summary>
        private readonly Regex m_numericsPattern = new Regex(@"(\d)");
        private readonly Regex m_symbolsPattern = new Regex(@"(\W)");
        private readonly Regex m_lowerCasePattern = new Regex(@"[a-z]");
        private readonly Regex m_upperCasePattern = new Regex(@"[A-Z]");

        #endregion

        #region Public constructor

        /// <summary>
        /// Parse the configuration to discover the password policies.
        /// </summary>
        public PasswordPolicy()
        {
            // Any parse error is logged and rethrown. Examples are non-numeric text, a number
            // outside the Int16 range such as 40000, or a boolean other than true/false.
            try
            {
                // If each configuration key is present then load it. Otherwise, take the presumed 
                // instantiated value as valid or null (in the case of a not-required flag).
                if (ConfigurationManager.AppSettings["PasswordMinimumLength"] != null)
                {
                    // Parsing as Int16 limits the configured value to 32767 even though the field
                    // is an int.
                    m_minimumLength = Int16.Parse(ConfigurationManager.AppSettings["PasswordMinimumLength"]);
                }

                if (ConfigurationManager.AppSettings["PasswordMinimumNumericCharacters"] != null)
                {
                    m_minimumNumerics = Int16.Parse(ConfigurationManager.AppSettings["PasswordMinimumNumericCharacters"]);
                }

                if (ConfigurationManager.AppSettings["PasswordMinimumSymbolicCharacters"] != null)
                {
                    m_minimumSymbols = Int16.Parse(ConfigurationManager.AppSettings["PasswordMinimumSymbolicCharacters"]);
                }

                if (ConfigurationManager.AppSettings["PasswordMinimumUpperCaseCharacters"] != null)
                {
                    m_minimumUpperCase = Int16.Parse(ConfigurationManager.AppSettings["PasswordMinimumUpperCaseCharacters"]);
                }

                if (ConfigurationManager.AppSettings["PasswordMinimumLowerCaseCharacters"] != null)
                {
                    m_minimumLowerCase = Int16.Parse(ConfigurationManager.AppSettings["PasswordMinimumLowerCaseCharacters"]);
                }

                if (ConfigurationManager.AppSettings["PasswordRequireMixedAlphaCase"] != null)
                {
                    // Boolean.Parse accepts true and false in any letter case, with surrounding
                    // whitespace.
                    m_requireMixedCase = Boolean.Parse(ConfigurationManager.AppSettings["PasswordRequireMixedAlphaCase"]);
                }

                if (ConfigurationManager.AppSettings["PasswordRequirePrintableCharacters"] != null)
                {
                    m_requirePrintable = Boolean.Parse(ConfigurationManager.AppSettings["PasswordRequirePrintableCharacters"]);
                }
            }
            catch (Exception eX)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, eX.ToString());
                throw;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the minimum length.
        /// </summary>
        /// <value>The minimum length.</value>
        public int MinimumLength
        {
            get { return m_minimumLength; }
        }

        /// <summary>
        /// Gets the minimum numerics.
        /// </summary>
        /// <value>The minimum numerics.</value>
        public int MinimumNumerics
        {
            get { return m_minimumNumerics; }
        }

        /// <summary>
        /// Gets the minimum symbols.
        /// </summary>
        /// <value>The minimum symbols.</value>
        public int MinimumSymbols
        {
            get { return m_minimumSymbols; }
        }

        /// <summary>
        /// Gets the minimum upper case.
        /// </summary>
        /// <value>The minimum upper case.</value>
        public int MinimumUpperCase
        {
            get { return m_minimumUpperCase; }
        }

        /// <summary>
        /// Gets the minimum lower case.
        /// </summary>
        /// <value>The minimum lower case.</value>
        public int MinimumLowerCase
        {
            get { return m_minimumLowerCase; }
        }

        /// <summary>
        /// Gets the require mixed case.
        /// </summary>
        /// <value>The require mixed case.</value>
        public bool RequireMixedCase
        {
            get { return m_requireMixedCase; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Method to verify a password does conform to this policy.
        /// </summary>
        /// <param name="password">The password to test.</param>
        /// <returns><see langword="true"/> if password does conform; <see langword="false"/> otherwise.</returns>
        public bool DoesPasswordConform(string password)
        {
            // Stays false unless every enabled test passes, so each failing branch simply falls
            // through to the final return.
            bool valid = false;

            if (string.IsNullOrEmpty(password))
            {
                // An empty string is rejected with the same ArgumentNullException as null, so
                // callers must screen empty input themselves.
                throw new ArgumentNullException("password", "Cannot check password conformity since it was null or empty. Please provide a valid non-null argument.");
            }

            // Take a minimum length of 5 and one each of numeric, symbol, upper and lower. "Abc1!"
            // has length 5, one digit, one \W match ('!'), two lowercase and one uppercase, so it
            // passes. "Abc1_" fails with zero symbols because '_' is a word character. With
            // printable required, "Ab c1!" fails before any counting, because its space becomes
            // '_' in the converted copy.
            try
            {
                // Check for printable characters directly to save extra iterations.
                // NOTE: Skip this step if the printable characters policy is not enabled.
                // PASS the test of (IS-ENABLED for Printable AND IS printable) OR NOT(IS-ENABLED for Printable)
                if (!m_requirePrintable || ConvertNonPrintableCharacters(password).Equals(password))
                {
                    // If there is a match in several categories of interest then validate at the end.
                    if (
                        (password.Length >= m_minimumLength) && 
                        (m_numericsPattern.Matches(password).Count >= m_minimumNumerics) && 
                        (m_symbolsPattern.Matches(password).Count >= m_minimumSymbols) && 
                        (m_lowerCasePattern.Matches(password).Count >= m_minimumLowerCase) && 
                        (m_upperCasePattern.Matches(password).Count >= m_minimumUpperCase)
                    )
                    {
                        // Check a specific match category with conditions: Is the mixed-case test enabled AND was there one part of mixed-case found in each category, upper and lower?
                        // Did we pass the first check AND (was the check not necessary OR is the second check successful (e.g. perform only if the mixed case check is neccessary)
                        if (!m_requireMixedCase || (m_lowerCasePattern.IsMatch(password) && m_upperCasePattern.IsMatch(password)))
                        {
                            // Reached only after the printable, count and mixed-case tests have
                            // all passed. Mixed case is tested separately because both case
                            // minimums may be 0 while the flag is set.
                            valid = true;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                // Regex or conversion failures are logged and rethrown, so the caller sees the
                // exception instead of a false result.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, eX.ToString());
                throw;
            }

            return valid;
        }

        /// <summary>
        /// Creates a string representation of this object.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString()
        {
            // The prefix is the base text, a separator and a space. Each enabled rule then appends
            // a clause ending in ", ".
            StringBuilder sb = new StringBuilder(LocalizationHelper.GetStringResource("POLICY_BASE") + LocalizationHelper.GetStringResource("SEPERATOR") + " "  );

            try
            {
                // Are there any strings added to the appened str?
                if (m_requirePrintable)
                    sb.Append(LocalizationHelper.GetStringResource("POLICY_PRINTABLE") + ", ");
                // A rule whose minimum is 0 is left out, which matches DoesPasswordConform, where
                // a 0 minimum never fails.
                if (m_minimumLength > 0)
                    sb.Append(LocalizationHelper.GetStringResource("POLICY_BE_LEAST") + " " + m_minimumLength.ToString() + " " + LocalizationHelper.GetStringResource("POLICY_LONG") + ", ");
                if (m_minimumNumerics > 0)
                    sb.Append(LocalizationHelper.GetStringResource("POLICY_CONTAIN_LEAST") + " " + m_minimumNumerics.ToString() + " " + LocalizationHelper.GetStringResource("POLICY_NUMERIC") + ", ");
                if (m_minimumSymbols > 0)
                    sb.Append(LocalizationHelper.GetStringResource("POLICY_CONTAIN_LEAST") + " " + m_minimumSymbols.ToString() + " " + LocalizationHelper.GetStringResource("POLICY_SYMBOLIC") + ", ");
                if (m_minimumUpperCase > 0)
                    sb.Append(LocalizationHelper.GetStringResource("POLICY_CONTAIN_LEAST") + " " + m_minimumUpperCase.ToString() + " " + LocalizationHelper.GetStringResource("POLICY_UPPER") + ", ");
                if (m_minimumLowerCase > 0)
                    sb.Append(LocalizationHelper.GetStringResource("POLICY_CONTAIN_LEAST") + " " + m_minimumLowerCase.ToString() + " " + LocalizationHelper.GetStringResource("POLICY_LOWER") + ", ");
                if (m_requireMixedCase)
                {
                    // Mixed case is mentioned only when the upper or lower minimum is 0, because
                    // two positive minimums already demand both cases.
                    if (m_minimumUpperCase == 0 || m_minimumLowerCase == 0)
                        sb.Append(LocalizationHelper.GetStringResource("POLICY_MIXED_CASE") + ", ");
                }
                

                // If the builder is longer than the base text plus one character, its last two
                // characters are cut off, which removes the trailing ", " of the final clause.
                // Otherwise an empty string is returned.
                return ((sb.Length > (LocalizationHelper.GetStringResource("POLICY_BASE").Length + 1)) ? sb.ToString().Substring(0, sb.Length - 2) : string.Empty);
            }
            catch (Exception eX)
            {
                // A resource lookup that throws is logged and rethrown.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, eX.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns a copy of the input with the same length, in which every character outside
        /// '!'..'~' is replaced by '_'. The copy equals the input only when every character is in
        /// that range. An input '_' stays '_' and still compares equal.
        /// </summary>
        private static string ConvertNonPrintableCharacters(IEnumerable<char> unicode)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char c in unicode)
            {
                // The range is inclusive and excludes space, so space, tab, newline and any
                // non-ASCII character such as 'é' are replaced.
                if (c >= '!' && c <= '~')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('_');
                }
            }

            return sb.ToString();
        }

        #endregion
    }

    #endregion
}
