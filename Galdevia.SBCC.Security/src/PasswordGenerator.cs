using System;
using System.Text;
using System.Collections.ObjectModel;
using System.Security.Cryptography;

using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Security
{
    /// <summary>
    /// A generator of specific password type.
    /// </summary>
    public sealed class PasswordGenerator
    {
        /// <summary>
        /// Encapsulates all categories defined for this password.
        /// </summary>
        readonly CategoryCollection m_categories;

        /// <summary>
        /// Initiates an instance of PasswordGenerator.
        /// </summary>
        /// <param name="categories"> Password categories. </param>
        /// <param name="mandatory"> The minimum number of mandatory categories. </param>
        public PasswordGenerator(Collection<Category> categories, int mandatory)
        {
            // The mandatory count is checked against the number of categories inside
            // CategoryCollection.
            m_categories = new CategoryCollection(categories, mandatory);
        }

        /// <summary>
        /// Generates the randomized password.
        /// </summary>
        /// <param name="minPasswordLength"> The minimal length of the auto generated password. </param>
        /// <param name="maxPasswordLength"> The maximum length of the auto generated password. </param>
        /// <exception cref="ArgumentOutOfRangeException"> In case the password length is lesser than zero. </exception>
        /// <returns> The randomly generated password. </returns>
        public string Generate(int minPasswordLength, int maxPasswordLength)
        {
            // Errors are logged and rethrown. When the call comes through the min/max overload,
            // the inner overload logs the same error once as well.
            try
            {
                if (minPasswordLength < 0)
                {
                    throw new ArgumentOutOfRangeException("minPasswordLength", "The length of the password cannot be less than 0.");
                }
                if (maxPasswordLength < 0)
                {
                    throw new ArgumentOutOfRangeException("maxPasswordLength", "The length of the password cannot be less than 0.");
                }

                // The bounds may be given in either order. RandomLength uses the absolute span but
                // always starts from minPasswordLength, so with min=12 and max=8 the result falls
                // between 12 and 16.
                int passwordLength = RandomLength(minPasswordLength, maxPasswordLength);
                return Generate(passwordLength);
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Generates the randomized password.
        /// </summary>
        /// <param name="passwordLength"> The length of the auto generated password. </param>
        /// <exception cref="ArgumentOutOfRangeException"> In case the password length is lesser than zero. </exception>
        /// <returns> The randomly generated password. </returns>
        public string Generate(int passwordLength)
        {
            // The category occurrence counters are reset first, so counts from earlier calls on
            // the same instance do not affect IsReplaceable and MissingCategory.
            string password;
            try
            {
                if (passwordLength < 0)
                {
                    throw new ArgumentOutOfRangeException("passwordLength", "The length of the password cannot be less than 0.");
                }
                m_categories.Reset();

                StringBuilder sb = new StringBuilder(passwordLength);
                // One cryptographic random byte is drawn for each character. A length of 0 gives
                // an empty password.
                byte[] array = GetRandomBytes(passwordLength);

                foreach (byte by in array)
                {
                    char ch = m_categories.Projection(by);
                    m_categories.Process(ch);
                    sb.Append(ch);
                }

                // Complexity is fixed up in place on the builder before it becomes a string.
                m_categories.CheckComplexity(sb);
                password = sb.ToString();
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
            return password;
        }

        /// <summary>
        /// Generates a random sequence of bytes for random password generation.
        /// </summary>
        /// <param name="length"> The length of the random sequence. </param>
        /// <returns> A random sequence of bytes. </returns>
        private static byte[] GetRandomBytes(int length)
        {
            byte[] array = new byte[length];
            // A single static RNG instance is shared by all generators.
            m_RNG.GetBytes(array);
            return array;
        }

        private static int RandomLength(int minLength, int maxLength)
        {
            // A span of 0 means min equals max, and that value is returned without using any
            // random bytes.
            int scope = Math.Abs(maxLength - minLength);
            if (scope == 0)
            {
                return minLength;
            }

            byte[] array = GetRandomBytes(4);

            int int32 = BitConverter.ToInt32(array, 0);
            int len = Projection(int32, scope);

            return minLength + len;
        }

        private static int Projection(int random, int scope)
        {
            // This maps a signed 32-bit value linearly onto the range 0..scope. For example,
            // Int32.MinValue gives (0)*scope/2^32 = 0, and Int32.MaxValue, after the +1 shift,
            // gives 2^32*scope/2^32 = scope.
            double projection = random;

            if (projection > 0)
            {
                // The increment makes the positive half reach 2^32 exactly, so the upper bound can
                // be produced. As a result, the values 0 and 1 both map to the same point.
                projection++;
            }

            // The sum is computed in double, because in int arithmetic Int32.MaxValue+1 would
            // overflow.
            double resultLong = (projection + Int32.MaxValue+1) * scope;
            double resultDouble = resultLong / (UInt32.MaxValue + 1d);

            // Rounding makes both endpoints half as likely as the values in between. For scope=4,
            // the result 0 covers only the first eighth of the input range.
            return (int)Math.Round(resultDouble);
        }

        static readonly RNGCryptoServiceProvider m_RNG = new RNGCryptoServiceProvider();

        /// <summary>
        /// Defines a set of password categories.
        /// </summary>
        internal class CategoryCollection
        {
            readonly Collection<Category> m_categories;
            readonly int m_mandatory;
            readonly string m_allPasswordChars;

            /// <summary>
            ///  Initiates an instance of CategoryCollection.
            /// </summary>
            /// <param name="categories"> Password categories. </param>
            /// <param name="mandatory"> The minimum number of mandatory categories. </param>
            /// <exception cref="ArgumentException"> In case minimum number of mandatory categories is greater than number of categories. </exception>
            /// <exception cref="ArgumentNullException"> In case categories collection itself is null. </exception>
            internal CategoryCollection(Collection<Category> categories, int mandatory)
            {
                if (categories == null)
                {
                    throw new ArgumentNullException("categories");
                }
                m_mandatory = mandatory;

                // A negative mandatory count passes this check, and CheckComplexity then treats it
                // as already satisfied.
                if (m_mandatory > categories.Count)
                {
                    throw new ArgumentException("The number of the mandatory categories [" + m_mandatory +
                        "] cannot be greater then the number of the categories itself [" + categories.Count + "].");
                }

                m_allPasswordChars = String.Empty;
                m_categories = categories;
                foreach (Category category in categories)
                {
                    // All the categories are joined into one pool. A character found in two
                    // categories appears twice and is counted only for the first category that
                    // holds it.
                    m_allPasswordChars += category.CharSet;
                }
            }

            /// <summary>
            /// Indicates one character password projection.
            /// </summary>
            /// <param name="by"> The byte that the char is being projected from. </param>
            /// <returns> One char projected from one byte. </returns>
            internal char Projection(byte by)
            {
                // The multiplier is Length and the index is truncated, so every index gets an
                // almost equal share. For a pool of 10 characters, byte 255 gives 9.96, which
                // truncates to 9, the last index.
                double d = by * m_allPasswordChars.Length / 256d;
                int index = (int)Math.Floor(d);
                return m_allPasswordChars[index];
            }

            /// <summary>
            /// Clears the occurence counters of all categories.
            /// </summary>
            internal void Reset()
            {
                foreach (Category category in m_categories)
                {
                    category.Reset();
                }
            }

            /// <summary>
            /// Checks the characters held in the password against all categories that define them.
            /// </summary>
            /// <param name="ch"> The character to be checked. </param>
            internal void Process(char ch)
            {
                // The first category that accepts the character takes it, so category order
                // decides where shared characters are counted.
                foreach (Category category in m_categories)
                {
                    if (category.Process(ch))
                    {
                        break;
                    }
                }
            }

            /// <summary>
            /// If the categories minimum requirements are not met, then tries to fix it.
            /// </summary>
            /// <param name="password"> The password to be verified. </param>
            internal void CheckComplexity(StringBuilder password)
            {
                // A password shorter than the mandatory count cannot hold that many distinct
                // categories, so it is returned unchanged.
                if (password.Length < m_mandatory)
                {
                    return;
                }

                int occurs = CategoryOccursCount();
                if (occurs >= m_mandatory)
                {
                    return;
                }

                // One random byte is drawn for each missing category. Each replacement takes a
                // character from a category that holds more than one, so that category still
                // occurs afterwards.
                int missing = m_mandatory - occurs;
                byte[] array = GetRandomBytes(missing);
                int i = 0;
                int j = 0;
                // The j bound limits the passes to m_mandatory, so the loop ends even when no
                // category has a spare character. In that case fewer replacements than missing are
                // made.
                while (i < missing && j < m_mandatory)
                {
                    j++;
                    foreach (Category category in m_categories)
                    {
                        if (i >= missing)
                        {
                            break;
                        }
                        if (category.IsReplaceable)
                        {
                            // Process on tmp marks it as occurring, so the next call returns the
                            // next category that is still absent.
                            Category tmp = MissingCategory();
                            char ch = tmp.Projection(array[i]);
                            category.Replace(password, ch);
                            tmp.Process(ch);
                            i++;
                        }
                    }
                }
            }

            /// <summary>
            /// Counts the categories that held within the password.
            /// </summary>
            /// <returns> The number of categories that occur within the password. </returns>
            int CategoryOccursCount()
            {
                int occurs = 0;

                foreach (Category category in m_categories)
                {
                    if (category.Occurs)
                    {
                        occurs++;
                    }
                }
                return occurs;
            }

            /// <summary>
            /// Provides a category that is not included in the password.
            /// </summary>
            /// <returns> A missing (unused) character category (the first that was found). </returns>
            Category MissingCategory()
            {
                foreach (Category category in m_categories)
                {
                    if (!category.Occurs)
                    {
                        return category;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Defines a category of the chars for the password.
        /// </summary>
        public sealed class Category
        {
            readonly string m_charSet;
            int m_occurence;

            /// <summary>
            /// Initiates an instance of Category
            /// </summary>
            /// <param name="charSet"> The char set accepted by this category. </param>
            public Category(string charSet)
            {
                m_charSet = charSet;
            }

            /// <summary>
            /// Indicates the chars accepted by the category.
            /// </summary>
            internal string CharSet
            {
                get
                {
                    return m_charSet;
                }
            }

            /// <summary>
            /// Indicates if the category was encountered within the processed chars.
            /// </summary>
            internal bool Occurs
            {
                get
                {
                    // The count starts at zero and rises with each accepted character.
                    return m_occurence > 0;
                }
            }

            /// <summary>
            /// Indicates if the category can give up of the char while replacing is processed.
            /// </summary>
            internal bool IsReplaceable
            {
                get
                {
                    // A category must hold at least two characters to give one up and still occur
                    // in the password.
                    return m_occurence > 1;
                }
            }

            /// <summary>
            /// Clears the occurence counter.
            /// </summary>
            internal void Reset()
            {
                m_occurence = 0;
            }

            /// <summary>
            /// Checks if the character accepted by this category and accordantly increments the occurence counter.
            /// </summary>
            /// <param name="ch"> The char to be checked. </param>
            /// <returns> Indicates if the character has been accepted or not. </returns>
            internal bool Process(char ch)
            {
                if (m_charSet.IndexOf(ch) >= 0)
                {
                    m_occurence++;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Replaces the first occurence of the char, accepted by the category, within the password and decrements the occurence counter.
            /// </summary>
            /// <param name="password"> The password to be changed. </param>
            /// <param name="ch"> The character to replace. </param>
            internal void Replace(StringBuilder password, char ch)
            {
                for (int i = 0; i < password.Length; i++)
                {
                    // The first matching position is overwritten, and only the counter of this
                    // category is lowered.
                    if (m_charSet.IndexOf(password[i]) >= 0)
                    {
                        password[i] = ch;
                        m_occurence--;
                        return;
                    }
                }
            }

            /// <summary>
            /// Indicates one character password projection.
            /// </summary>
            /// <param name="by"> The byte that the char is being projected from. </param>
            /// <returns> One char projected from one byte. </returns>
            internal char Projection(byte by)
            {
                // This is the same truncating projection as the pooled one, limited to this
                // category's own characters.
                double d = by * m_charSet.Length / 256d;
                int index = (int)Math.Floor(d);
                return m_charSet[index];
            }
        }
    }
}
