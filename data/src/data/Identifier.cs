/*
 * Represents a dotted identifier of the form "sw.n.n...", held as an ordered list of Cardinal
 * fields plus four status flags: escape, no such field, conflicting monitor and invalid HMAC.
 * Instances are built from text, from int arrays where -1 stands for an "all" wildcard, by
 * copying, or by decoding Cardinals from a BitArray up to an end marker. encode writes the fields
 * back followed by an end marker, but refuses when any flag is set. Copies, concat and
 * getSubIdentifier work on new lists so the source keeps its fields, while getFirstField and
 * getNextField share one cursor stored in the instance.
 */
using System;
using System.Collections;
using data.basictypes;
using Galdevia.Sbcc.EventLogging;

namespace data
{
    [Serializable]
    public class Identifier
    {
        /// <summary>
        /// Wildcard value: append turns -1 into a Cardinal with setAll, just as the text
        /// constructor does for "all".
        /// </summary>
        public const int ALL = -1;
        private const long serialVersionUID = 1L;
        /// <summary>
        /// Status flags: the setters keep noSuchField, conflictingMonitor and invalidHMAC exclusive
        /// of one another, but decoding from bits can set several at once; escape is set only by
        /// decoding or copying.
        /// </summary>
        private bool conflictingMonitor;
        private bool escape;
        /// <summary>
        /// Ordered Cardinal fields after the leading "sw"; equality, encoding and printing all
        /// follow this order.
        /// </summary>
        private ArrayList id;
        private bool invalidHMAC;
        /// <summary>
        /// Cursor shared by getFirstField and getNextField; null until getFirstField runs.
        /// </summary>
        private IEnumerator iter;
        private bool noSuchField;

        /// <summary>
        /// Empty instance used by the static toString to gather decoded fields.
        /// </summary>
        private Identifier()
        {
            id = new ArrayList();
            iter = null;
            noSuchField = false;
            escape = false;
            conflictingMonitor = false;
            invalidHMAC = false;
        }

        /// <summary>
        /// Decodes Cardinals from bits one after another until the end marker. An escape marker
        /// sets escape and stops at once, leaving later bits unread; the other three markers only
        /// set their flag and decoding goes on, so several flags can end up set. Any other negative
        /// value throws IdentifierFormatException.
        /// </summary>
        public Identifier(BitArray bits)
        {
            this.id = new ArrayList();
            this.iter = null;
            this.noSuchField = false;
            this.escape = false;
            this.conflictingMonitor = false;
            this.invalidHMAC = false;
            Cardinal field;
            while (!(field = new Cardinal(bits)).isEnd())
            {
                if (field.isEscape())
                {
                    this.escape = true;
                    return;
                }
                if (field.isNoSuchField())
                {
                    this.noSuchField = true;
                }
                else if (field.isConflictingMonitor())
                {
                    this.conflictingMonitor = true;
                }
                else if (field.isInvalidHMAC())
                {
                    this.invalidHMAC = true;
                }
                else
                {
                    if (field.getValue() < 0L)
                    {
                        throw new IdentifierFormatException("Invalid Identifier");
                    }
                    this.id.Add(field);
                }
            }
        }

        /// <summary>
        /// Same rules as append: -1 becomes a wildcard, other negatives throw, and a null array
        /// gives an identifier with no fields.
        /// </summary>
        public Identifier(int[] idArray)
        {
            this.id = new ArrayList();
            this.iter = null;
            this.noSuchField = false;
            this.escape = false;
            this.conflictingMonitor = false;
            this.invalidHMAC = false;
            this.append(idArray);
        }

        /// <summary>
        /// Parses text such as "sw.3.all.12". The first piece must be "sw" in any case, and each
        /// later piece is "all" in any case (a wildcard) or a non-negative decimal, so that example
        /// yields fields 3, wildcard, 12. An empty middle piece as in "sw..3", a missing "sw", or a
        /// value that fails to parse or is negative throws IdentifierFormatException; plain "sw"
        /// gives an identifier with no fields.
        /// </summary>
        public Identifier(String id)
        {
            this.id = new ArrayList();
            this.iter = null;
            this.noSuchField = false;
            this.escape = false;
            this.conflictingMonitor = false;
            this.invalidHMAC = false;
            // Dots are counted first so the pieces array can be sized: n dots give n + 1 pieces.
            int pos = 0;
            for (int i = 0; i < id.Length; i++)
            {
                if (id[i] == '.')
                {
                    pos++;
                }
            }
            int idStrPieceCount = pos + 1;
            if (idStrPieceCount < 0)
            {
                throw new NegativeArraySizeException();
            }
            var piece = new String[idStrPieceCount];
            pos = 0;
            var item = "";
            for (int i = 0; i < id.Length; i++)
            {
                if (id[i] == '.')
                {
                    piece[pos] = item;
                    pos++;
                    item = "";
                }
                else
                {
                    item = item + id[i];
                }
            }
            // A trailing dot, or empty text, leaves the last piece empty, which is reported as a
            // format error.
            if (item.Length > 0)
            {
                piece[pos] = item;
            }
            else
            {
                throw new IdentifierFormatException("Invalid Identifier");
            }
            // Piece 0 is only checked against "sw" and never stored; fields start from piece 1.
            for (int i = 0; i < piece.Length; i++)
            {
                String part = piece[i];
                if (i == 0)
                {
                    if (!part.ToLower().Equals("sw"))
                    {
                        throw new IdentifierFormatException("Invalid Identifier");
                    }
                }
                else
                {
                    Cardinal field;
                    if (part.ToLower().Equals("all"))
                    {
                        field = new Cardinal();
                        field.setAll(true);
                    }
                    else
                    {
                        if (part.Length == 0)
                        {
                            throw new IdentifierFormatException("Invalid Identifier");
                        }
                        var fieldNumber = -1L;
                        try
                        {
                            // AllowLeadingSign without whitespace styles means "+7" parses but "
                            // 7" does not; "-1" parses and is then rejected by the sign check
                            // below. Parse failures, including values too large for a long, are
                            // logged before being rethrown as a format error.
                            fieldNumber = long.Parse(part, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch (Exception e)
                        {
                            TraceLogger.LogException(e);
                            throw new IdentifierFormatException("Invalid Identifier");
                        }
                        if (fieldNumber < 0L)
                        {
                            throw new IdentifierFormatException("Invalid Identifier");
                        }
                        field = new Cardinal(fieldNumber);
                    }
                    this.id.Add(field);
                }
            }
        }

        /// <summary>
        /// Builds a new list with a new Cardinal made from each source field, so adding or removing
        /// fields on the copy leaves src's list as it was; all four flags are copied, the cursor is
        /// not.
        /// </summary>
        public Identifier(Identifier src)
        {
            this.id = new ArrayList();
            this.iter = null;
            this.noSuchField = false;
            this.escape = false;
            this.conflictingMonitor = false;
            this.invalidHMAC = false;
            IEnumerator it = src.id.GetEnumerator();
            while (it.MoveNext())
            {
                var c = (Cardinal)it.Current;
                this.id.Add(new Cardinal(c));
            }
            this.noSuchField = src.noSuchField;
            this.escape = src.escape;
            this.conflictingMonitor = src.conflictingMonitor;
            this.invalidHMAC = src.invalidHMAC;
        }

        /// <summary>
        /// Starts from a copy of prefix and appends decoded fields. Unlike the bits-only
        /// constructor, any of the four status markers sets its flag and ends decoding, so at most
        /// one flag is added here, though the prefix may already carry others.
        /// </summary>
        public Identifier(Identifier prefix, BitArray bits) : this(prefix)
        {
            Cardinal field;
            while (!(field = new Cardinal(bits)).isEnd())
            {
                if (field.isEscape())
                {
                    this.escape = true;
                    return;
                }
                if (field.isNoSuchField())
                {
                    this.noSuchField = true;
                    return;
                }
                if (field.isConflictingMonitor())
                {
                    this.conflictingMonitor = true;
                    return;
                }
                if (field.isInvalidHMAC())
                {
                    this.invalidHMAC = true;
                    return;
                }
                if (field.getValue() < 0L)
                {
                    throw new IdentifierFormatException("Invalid Identifier");
                }
                this.id.Add(field);
            }
        }

        /// <summary>
        /// Each -1 becomes a wildcard and each other value a plain Cardinal; a null array does
        /// nothing. Values are added as they are checked, so {1, 2, -5} appends 1 and 2 before
        /// throwing on -5.
        /// </summary>
        public virtual void append(int[] idArray)
        {
            if (idArray != null && idArray != null)
            {
                for (int i = 0; i < idArray.Length; i++)
                {
                    Cardinal c;
                    if (idArray[i] == -1)
                    {
                        c = new Cardinal();
                        c.setAll(true);
                    }
                    else
                    {
                        if (idArray[i] < 0)
                        {
                            throw new IdentifierFormatException("Invalid Identifier");
                        }
                        c = new Cardinal(idArray[i]);
                    }
                    this.id.Add(c);
                }
            }
        }

        /// <summary>
        /// Returns a new identifier and leaves this one unchanged; for example fields [1] concat
        /// {-1} give fields 1 and a wildcard.
        /// </summary>
        public virtual Identifier concat(int[] idArray)
        {
            Identifier newId = new Identifier(this);
            newId.append(idArray);
            return newId;
        }

        /// <summary>
        /// Writes every field and then an end marker, returning the sum of the bit counts each
        /// Cardinal.encode reports. A flagged identifier writes nothing and returns -1, so callers
        /// must check for a negative result.
        /// </summary>
        public virtual int encode(BitArray bits)
        {
            if ((this.escape || this.noSuchField) || (this.conflictingMonitor || this.invalidHMAC))
            {
                TraceLogger.LogWarning("'escape', 'noSuchField' or 'Conflicting Monitor' or 'Invalid HMAC' should not be encoded");
                return -1;
            }
            var bitCounter = 0;
            var fields = this.id.GetEnumerator();
            while (fields.MoveNext())
            {
                var field = (Cardinal)fields.Current;
                bitCounter += field.encode(bits);
            }
            var end = new Cardinal();
            end.setEnd(true);
            return bitCounter + end.encode(bits);
        }

        /// <summary>
        /// Two escaped identifiers are equal whatever their fields, and an escaped one never equals
        /// an unescaped one. Otherwise the other three flags must match and the fields must be
        /// equal in order; null and non-Identifier objects give false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj is Identifier)
            {
                var i = (Identifier)obj;
                if (this.escape || i.escape)
                {
                    return this.escape && i.escape;
                }
                if (this.noSuchField == i.noSuchField && this.conflictingMonitor == i.conflictingMonitor && this.invalidHMAC == i.invalidHMAC)
                {
                    return fieldsEqual(this.id, i.id);
                }
            }
            return false;
        }

        /// <summary>
        /// Compares position by position with Object.Equals, so the same fields in a different
        /// order are unequal.
        /// </summary>
        private static bool fieldsEqual(ArrayList first, ArrayList second)
        {
            if (first.Count != second.Count)
            {
                return false;
            }
            for (int k = 0; k < first.Count; k++)
            {
                if (!Object.Equals(first[k], second[k]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Restarts the shared cursor and returns the first field, or null when there are none.
        /// Because the cursor lives in the instance, two loops over one identifier interfere, and
        /// changing the field list mid-loop makes the next MoveNext throw.
        /// </summary>
        public virtual Cardinal getFirstField()
        {
            this.iter = this.id.GetEnumerator();
            return this.getNextField();
        }

        /// <summary>
        /// Every instance returns the same value, which stays consistent with Equals even though
        /// Equals ignores fields for escaped identifiers and fields and flags can change after the
        /// object is stored in a hash table.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Needs getFirstField to have run first, since iter starts null; returns null once the
        /// fields are used up.
        /// </summary>
        public virtual Cardinal getNextField()
        {
            return this.iter.MoveNext() == false ? null : (Cardinal)this.iter.Current;
        }

        /// <summary>
        /// Returns a copy holding fieldCount fields from start; a negative count means to the end
        /// and a count past the end is trimmed, so for fields [5,6,7,8] both (1, 10) and (1, -1)
        /// give [6,7,8]. A start outside the fields gives null, which is every start for an
        /// identifier with no fields; fieldCount 0 gives a copy with no fields but the same flags.
        /// </summary>
        public virtual Identifier getSubIdentifier(int start, int fieldCount)
        {
            var newId = new Identifier(this);
            if (start < 0 || start >= newId.id.Count)
            {
                return null;
            }
            if (fieldCount == 0)
            {
                newId.id.RemoveRange(0, newId.id.Count);
                return newId;
            }
            // A flagged identifier skips slicing, so the whole copy with all its fields comes
            // back.
            if (!this.isNoSuchField() && !this.isEscape() && (!this.isConflictingMonitor() && !this.isInvalidHMAC()))
            {
                if (start >= newId.id.Count || fieldCount == 0)
                {
                    newId.id.RemoveRange(0, newId.id.Count);
                }
                if (fieldCount < 0)
                {
                    fieldCount = newId.id.Count - start;
                }
                else
                {
                    fieldCount = Math.Min(fieldCount, newId.id.Count - start);
                }
                newId.id = new ArrayList(newId.id.GetRange(start, fieldCount));
            }
            return newId;
        }

        public virtual bool isConflictingMonitor()
        {
            return this.conflictingMonitor;
        }

        public virtual bool isEscape()
        {
            return this.escape;
        }

        public virtual bool isInvalidHMAC()
        {
            return this.invalidHMAC;
        }

        public virtual bool isNoSuchField()
        {
            return this.noSuchField;
        }

        /// <summary>
        /// Setting any of these three flags, even to false, clears the other two; escape is left as
        /// it is.
        /// </summary>
        public virtual void setConflictingMonitor(bool conflictingMonitor)
        {
            this.conflictingMonitor = conflictingMonitor;
            this.noSuchField = false;
            this.invalidHMAC = false;
        }

        public virtual void setInvalidHMAC(bool invalidHMAC)
        {
            this.noSuchField = false;
            this.conflictingMonitor = false;
            this.invalidHMAC = invalidHMAC;
        }

        public virtual void setNoSuchField(bool noSuchField)
        {
            this.noSuchField = noSuchField;
            this.conflictingMonitor = false;
            this.invalidHMAC = false;
        }

        /// <summary>
        /// Counts fields only; the leading "sw" and the flags are not included.
        /// </summary>
        public virtual int size()
        {
            return this.id.Count;
        }

        /// <summary>
        /// A null prefix gives false and an empty one true. Otherwise the prefix is compared with
        /// this identifier's first prefixSize fields through Equals, so flags must agree as well;
        /// sw.1.2 starts with sw.1 but not with sw.2.
        /// </summary>
        public virtual bool startsWith(Identifier prefixId)
        {
            if (prefixId != null)
            {
                int prefixSize = prefixId.size();
                if (prefixSize == 0)
                {
                    return true;
                }
                if (prefixSize <= this.id.Count)
                {
                    return prefixId.Equals(this.getSubIdentifier(0, prefixSize));
                }
            }
            return false;
        }

        /// <summary>
        /// Turns encoded bits straight into text. Markers are handled as in the bits-only
        /// constructor, but fields are read through Cardinal.test, passing the running total read
        /// as the offset for each next field; an escape gives the escape banner.
        /// </summary>
        public static String toString(BitArray bits)
        {
            var field = new Cardinal();
            var id = new Identifier();
            var read = field.test(bits);
            while (!field.isEnd())
            {
                if (field.isEscape())
                {
                    id.escape = true;
                    break;
                }
                if (field.isNoSuchField())
                {
                    id.noSuchField = true;
                }
                else if (field.isConflictingMonitor())
                {
                    id.conflictingMonitor = true;
                }
                else if (field.isInvalidHMAC())
                {
                    id.invalidHMAC = true;
                }
                else
                {
                    if (field.getValue() < 0L)
                    {
                        throw new IdentifierFormatException("Invalid Identifier");
                    }
                    id.id.Add(field);
                }
                field = new Cardinal();
                read += field.test(bits, read);
            }
            return id.ToString();
        }

        /// <summary>
        /// An escaped identifier prints only the banner. Otherwise the fields follow "sw" joined by
        /// dots, and each set flag's label is inserted at the front, so a later label ends up
        /// first: noSuchField and invalidHMAC with fields printing as 1 and 2 give "Invalid HMAC:
        /// noSuchField: sw.1.2".
        /// </summary>
        public override String ToString()
        {
            if (this.escape)
            {
                return ("+++ ESCAPE +++");
            }
            var ret = new System.Text.StringBuilder("sw");
            var i = this.id.GetEnumerator();
            while (i.MoveNext())
            {
                var c = (Cardinal)i.Current;
                ret.Append('.', 1);
                ret.Append(c.ToString());
            }
            if (this.noSuchField)
            {
                ret.Insert(0, "noSuchField: ");
            }
            if (this.conflictingMonitor)
            {
                ret.Insert(0, "Conflicting Monitor: ");
            }
            if (this.invalidHMAC)
            {
                ret.Insert(0, "Invalid HMAC: ");
            }
            return ret.ToString();
        }
    }
}
