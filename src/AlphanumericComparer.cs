using System.Collections.Generic;

namespace ClientStarter
{
    /// <summary>
    /// IComparer implementation for use with Sort() Method
    /// Use Case: Sorting ("x1y18", "x12y6", "x1y1", "x9y9") by calling Sort() on a generic List&lt;string&gt; will result with:
    /// A) "x1y1", "x1y18", "x9y9", "x12y6" with DefaultComparer
    /// B) "x1y1", "x1y18", "x9y9", "x12y6" with CaseInsensitiveComparer
    /// C) "x1y1", "x9y9", "x1y18", "x12y6" with AlphanumericComparer
    /// When sorting file names you will want option C
    /// </summary>
    public class AlphanumericComparer : IComparer<string>
    {
        /// <summary>
        /// This IComparer implementation can be used to sort numerical parts of a string in the correct order
        /// </summary>
        /// <param name="x">String x</param>
        /// <param name="y">String y</param>
        /// <returns>A negative value if x sorts before y, a positive value if x sorts after y, otherwise 0</returns>
        public int Compare(string x, string y)
        {
            // A null on either side makes the strings compare as equal, whatever the other value
            // is.
            if (x == null) return 0;
            if (y == null) return 0;
            int lenx = x.Length;
            int leny = y.Length;
            int posx = 0, posy = 0;

            while (posx < lenx && posy < leny)
            {
                char chx = x[posx];
                char chy = y[posy];
                char[] space_x = new char[lenx];
                int loc_x = 0;
                char[] space_y = new char[leny];
                int loc_y = 0;

                // Collects one run whose characters are all digits or all non-digits, matching the
                // run's first character. For example, "x12y6" splits into "x", "12", "y", "6".
                do
                {
                    space_x[loc_x++] = chx;
                    posx++;
                    if (posx >= lenx) break;
                    chx = x[posx];
                }
                while (char.IsDigit(chx) == char.IsDigit(space_x[0]));

                do
                {
                    space_y[loc_y++] = chy;
                    posy++;
                    if (posy >= leny) break;
                    chy = y[posy];
                }
                while (char.IsDigit(chy) == char.IsDigit(space_y[0]));

                string str_x = new string(space_x);
                string str_y = new string(space_y);
                int result;

                // Two digit runs compare by numeric value, so "9" sorts before "12". Any other
                // pair uses culture-sensitive string comparison.
                if (char.IsDigit(space_x[0]) && char.IsDigit(space_y[0]))
                {
                    int num_x = int.Parse(str_x);
                    int num_y = int.Parse(str_y);
                    result = num_x.CompareTo(num_y);
                }
                else
                    result = str_x.CompareTo(str_y);

                if (result != 0)
                    return result;
            }
            // When every compared run is equal, the shorter string sorts first.
            return lenx - leny;
        }
    }
}
