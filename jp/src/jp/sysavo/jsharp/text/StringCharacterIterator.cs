using System.Reflection;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace jp.sysavo.jsharp.text
{
    /**
     * @see java.text.CharacterIterator
     * @see java.text.StringCharacterIterator
     */
    [JavaInterfaces("1;java/text/CharacterIterator;")]
    public sealed class StringCharacterIterator : java.text.CharacterIterator
    {
        private string text;
        private int begin;
        private int end;
        private int index;
        /// <summary>
        /// Looked up by name through reflection so the text of a java.text.StringCharacterIterator
        /// can be read; it is used only by the constructor taking one.
        /// </summary>
        private static readonly FieldInfo StringCharacterIterator_text = typeof(java.text.StringCharacterIterator).GetField("text", BindingFlags.NonPublic | BindingFlags.Instance);

        public StringCharacterIterator(string text) : this(text, 0, StringImpl.length(text), 0)
        {
        }

        public StringCharacterIterator(string text, int index) : this(text, 0, StringImpl.length(text), index)
        {
        }

        /// <summary>
        /// Rules kept: 0 &lt;= begin &lt;= end &lt;= length and begin &lt;= index &lt;= end. index
        /// may equal end, which means the iterator sits past the last character.
        /// </summary>
        public StringCharacterIterator(string text, int begin, int end, int index)
        {
            int length = StringImpl.length(text);
            if (begin < 0 || begin > length)
            {
                throw new IllegalArgumentException("Bad begin position");
            }
            if (end < begin || end > length)
            {
                throw new IllegalArgumentException("Bad end position");
            }
            if (index < begin || index > end)
            {
                throw new IllegalArgumentException("Bad initial index position");
            }
            this.text = text;
            this.begin = begin;
            this.end = end;
            this.index = index;
        }

        /// <summary>
        /// The new iterator starts at begin, not at the source's index; begin and end are checked
        /// against the whole string, not the source's range.
        /// </summary>
        public StringCharacterIterator(StringCharacterIterator sci, int begin, int end) : this(sci.text, begin, end, begin)
        {
        }

        public StringCharacterIterator(java.text.StringCharacterIterator sci, int begin, int end) : this((string)StringCharacterIterator_text.GetValue(sci), begin, end, begin)
        {
        }

        public char current()
        {
            // At end the iterator returns U+FFFF, the DONE value of CharacterIterator.
            if (index >= end)
            {
                return '\uFFFF';
            }
            return StringImpl.charAt(text, index);
        }

        public char next()
        {
            // Advancing from end - 1 reaches end and returns DONE; further calls at end also
            // return DONE and leave index unchanged.
            if (index == end)
            {
                return '\uFFFF';
            }
            index++;
            return current();
        }

        public char previous()
        {
            // At begin the index stays put and DONE is returned.
            if (index == begin)
            {
                return '\uFFFF';
            }
            else
            {
                index--;
                return current();
            }
        }

        public char first()
        {
            index = begin;
            return current();
        }

        public char last()
        {
            // An empty range has no last character, so DONE is returned and index is left as it
            // was.
            if (end == begin)
            {
                return '\uFFFF';
            }
            else
            {
                // For the range [2,5), this places index on 4.
                index = end - 1;
                return current();
            }
        }

        public int getIndex()
        {
            return index;
        }

        public char setIndex(int index)
        {
            // index == end is allowed, and current() then returns DONE.
            if (index < begin || index > end)
                throw new IllegalArgumentException("Bad index specified");
            this.index = index;
            return current();
        }

        public int getBeginIndex()
        {
            return begin;
        }

        public int getEndIndex()
        {
            return end;
        }

        /**
         * Create a new CharacterIterator with the same <code>string</code>,
         * <code>start</code>, <code>end</code> and current index
         * as this. The returned value is equal to <code>this</code> but
         * is not the same instance.
         *
         * @return		a copy of this.
         */
        public object MemberwiseClone()
        {
            // Copies all four fields, so the copy compares equal to this but is a separate
            // instance.
            return new StringCharacterIterator(this.text, begin, end, index);
        }

        /**
         * Compare this and <code>obj</code>.
         *
         * @param		<code>obj</code> the object this is compared to.
         * @return		<code>true</code> if and only if
         *				this refers to the equivalent CharacterIterator as
         *				<code>obj</code> such that <code>string</code>,
         *				<code>start</code>, <code>end</code>,
         *				and current index are identical.
         */
        public override bool Equals(object obj)
        {
            if (obj is StringCharacterIterator)
            {
                StringCharacterIterator that = (StringCharacterIterator)obj;
                return begin == that.begin
                       && end == that.end
                       && index == that.index
                       && StringImpl.equals(text, that.text);
            }
            else
            {
                return false;
            }
        }

        /**
         * Calculate the hashcode of this iterator.
         *
         * @return		the hashcode of <code>string</code>,
         *			exclusive OR'ed with <code>start</code>,
         *			<code>end</code> and the current index of
         *			this iterator over the string.
         */
        public override int GetHashCode()
        {
            // Because XOR is used, swapped values such as begin 1, end 2 and begin 2, end 1 give
            // the same hash when index and text match.
            return begin ^ end ^ index ^ StringImpl.hashCode(text);
        }

        /**
         * Set the new substance for this iterator.
         * All settings such as <code>start</code>, <code>end</code>,
         * and current position of this iterator are reset to the default values.
         *
         * @param		<code>text</code> the new string to iterate over.
         */
        public void setText(string text)
        {
            this.text = text;
            begin = 0;
            // The whole new string becomes the range and the iterator moves back to its start.
            end = StringImpl.length(text);
            index = 0;
        }

        [JavaFlags(0x408001)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
