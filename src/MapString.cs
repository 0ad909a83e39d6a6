/*
 * Converts maps to and from comma-separated text. A map is 81 digits in row-major order with 0 for
 * an empty square. A text holds the fixed map, an optional play map and optional pencil marks,
 * where the marks are 81 dot-separated digit groups. SplitMaps checks each part it finds,
 * CombineMaps builds the text back, and MergeMaps overlays one map on another.
 */
using System;

namespace Sudoku
{
    public partial class Map
    {
        /// <summary>
        /// Joins the fixed, play and pencil-mark strings with commas, leaving out empty parts; an
        /// empty play string before pencil marks is written as an empty map.
        /// </summary>
        internal static string CombineMaps(string s1, string s2, string tmp)
        {
            string ret = s1;

            if (s2.Length != 0 || tmp.Length != 0)
                ret += "," + (s2.Length != 0 ? s2 : EmptyMap);
            if (tmp.Length != 0)
                ret += "," + tmp;
            return ret;
        }
        /// <summary>
        /// An empty string is rejected, so IsMap and the pencil-mark check never accept a missing
        /// field.
        /// </summary>
        static bool IsDigitsOnly(string s)
        {
            bool ret = s.Length != 0;

            foreach (char c in s)
            {
                if (c < '0' || c > '9')
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        static bool IsMap(string s)
        {
            return s.Length == 81 && IsDigitsOnly(s);
        }
        /// <summary>
        /// Empty groups are allowed, so a text of 80 dots is 81 squares with no marks.
        /// </summary>
        static bool IsTmpMap(string s)
        {
            bool ret = false;

            string[] sa = s.Split('.');
            if (sa.Length == 81)
            {
                ret = true;
                foreach (string ss in sa)
                    if (ss != "" && !IsDigitsOnly(ss)) {ret = false; break;}
            }
            return ret;
        }
        /// <summary>
        /// Returns true only if every part present is valid. Parts that are absent leave the ref
        /// values as passed in, and parts after the third are ignored. Split always returns at
        /// least one element, so fix is always assigned.
        /// </summary>
        internal static bool SplitMaps(string s, ref string fix, ref string play, ref string tmp)
        {
            bool ret = false;

            string[] sa = s.Split(',');
            if (sa.Length != 0)
            {
                fix = sa[0];
                ret = IsMap(fix);
            }
            if (sa.Length > 1)
            {
                play = sa[1];
                ret &= IsMap(play);
            }
            if (sa.Length > 2)
            {
                tmp = sa[2];
                ret &= IsTmpMap(tmp);
            }
            return ret;
        }
         
        /// <summary>
        /// Per position, s1's digit wins unless it is '0', in which case s2's is used. Any result
        /// that is not 1–9 becomes '0'. Example: "50…" over "03…" gives "53…". If either string is
        /// not 81 long, the other is returned unchanged.
        /// </summary>
        internal static string MergeMaps(string s1,string s2)
        {
            if (s1.Length != 81) return s2;
            if (s2.Length != 81) return s1;
            string ret = "";
            for(int ix = 0; ix < 81; ix++)
            {
                char c = s1[ix];
                char c2 = s2[ix];
                char out1 = c == '0' ? c2 : c;
                ret += (out1 >= '1' && out1 <= '9' ? out1 : '0').ToString();
            }
            return ret;
        }
        /// <summary>
        /// Used by CombineMaps as the placeholder play map when only pencil marks follow.
        /// </summary>
        internal static string EmptyMap
        {
            get
            {
                string r = "";
                for (int i = 0; i < 81; i++)
                    r += "0";
                return r;
            }
        }
    }
}
