/*
 * Holds one field update with string, integer, flag and prior values, and renders it as
 * field=value text.
 */
using System;
using System.Text;

namespace data
{
    public class UpdateItem
    {
        public bool boolValue = false;
        public string field = null;
        public int intValue = 0;
        public string oldValue = null;
        public string value = null;

        public override System.String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(field);
            // A non-null value is quoted, e.g. a="x"; otherwise intValue prints bare, e.g. a=0.
            if (value != null)
            {
                sb.Append("=\"");
                sb.Append(value);
                sb.Append("\"");
            }
            else
            {
                sb.Append("=");
                sb.Append(intValue);
            }

            return sb.ToString();
        }
    }
}
