/*
 * Orders strings so that runs of digits compare by number, putting "Queue9" before "Queue10". Each
 * string's split into text and digit parts is cached in m_table for the life of the comparer
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  public class NaturalSortComparer: IComparer<string>
  {
    #region Public methods

    // Calls Compare with two strings. If ignoreCase is true, it will compare the lower-case versions of the strings.
    public int Compare(string x, string y, bool ignoreCase)
    {
      if (ignoreCase == true)
        return Compare(x.ToLower(), y.ToLower());
      else
        return Compare(x, y);
    }

    // Compares two strings, returning the int difference.
    public int Compare(string x, string y)
    {
      if (x == y) return 0;
      
      string[] x1, y1;
      if (!m_table.TryGetValue(x, out x1))
      {
        // Spaces are dropped first, and the capturing group keeps the digit runs in the result.
        // "Queue10" splits to "Queue", "10", "" and "Queue9" to "Queue", "9", "", so the first
        // differing pair, "10" against "9", decides.
        x1 = Regex.Split(x.Replace(" ", ""), "([0-9]+)");
        m_table.Add(x, x1);
      }
      if (!m_table.TryGetValue(y, out y1))
      {
        y1 = Regex.Split(y.Replace(" ", ""), "([0-9]+)");
        m_table.Add(y, y1);
      }

      for (int i = 0; i < x1.Length && i < y1.Length; i++)
      {
        if (x1[i] != y1[i]) return PartCompare(x1[i], y1[i]);
      }
      if (y1.Length > x1.Length) return -1;
      else if (x1.Length > y1.Length) return 1;
      else return 0;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Digit runs too wide for int, such as eleven nines, fail TryParse and fall back to string
    /// order.
    /// </summary>
    private static int PartCompare(string left, string right)
    {
      int x, y;
      if (!int.TryParse(left, out x))
        return left.CompareTo(right);

      if (!int.TryParse(right, out y))
        return left.CompareTo(right);

      return x.CompareTo(y);
    }
    #endregion

    #region Private member properties

    private readonly Dictionary<string, string[]> m_table = new Dictionary<string, string[]>();

    #endregion
  }
}
