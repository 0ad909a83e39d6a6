/*
 * A Sudoku square that holds its position, a placed number or a list of sorted pencil marks, and
 * status flags. It also holds the arrays of its row, column, box and all related squares, which
 * Map fills in once when it is built. GetGroup chooses one of those arrays for the group-wide
 * pencil-mark pruning in Map.
 */
using System;
using System.Collections.Generic;

namespace Sudoku
{
    internal class Cell
    {
        int r;//row
        int c;//col
        protected int number;
        /// <summary>
        /// When set, play and Map's HasPlayNumbers no longer count this square.
        /// </summary>
        internal bool fix;//not able to change within this game (not even by iterations)
        internal bool auto;
        internal bool err;
        internal bool highlight;
        internal bool frozen;
        protected bool selected;
        protected List<int> tmpnumbers = new List<int>();
        /// <summary>
        /// Every group array holds references to the shared Map squares. group_all has 21 entries
        /// and includes this square itself.
        /// </summary>
        internal Cell[] group_all;
        internal Cell[] group_row;
        internal Cell[] group_col;
        internal Cell[] group_Q;
        internal int row { get { return r;} }
        internal int col { get { return c; } }

        internal int Number { get { return number; } }
        internal List<int> TmpNumbers { get { return tmpnumbers; } }
        /// <summary>
        /// Pencil marks take priority over the number. For example, marks [2,5,7] display as "2 5
        /// 7", and a square with no marks and number 0 displays as an empty string.
        /// </summary>
        internal string DisplayText
        {
            get
            {
                string s = "";
                if(Tmp)
                {
                    foreach(int i in tmpnumbers)
                    {
                        if (s != "")
                            s += " ";
                        s += i.ToString();
                    }
                }
                else
                {
                    s = number == 0 ? "" : number.ToString();
                }
                return s;
            }
        }
        public bool Tmp { get { return tmpnumbers.Count != 0; } }
        /// <summary>
        /// True only for a number that is not zero and was set by neither the editor (fix) nor the
        /// auto mode (auto).
        /// </summary>
        internal bool play { get { return !fix && !auto && number != 0; } }
        internal bool Selected { get { return selected; } }
        internal Cell(int row,int col)
        {
            r = row;
            c = col;
        }
        /// <summary>
        /// Removes only the first match, which is enough because the mark setters in Map never add
        /// a duplicate. Returns false when the mark is absent.
        /// </summary>
        internal bool RemoveTmpNumber(int num)
        {
            bool changed = false;
            int ix = tmpnumbers.IndexOf(num);
            if (ix != -1)
            {
                tmpnumbers.RemoveAt(ix);
                changed = true;
            }
            return changed;
        }
        /// <summary>
        /// Replaces every mark with a sorted copy of the list, so the order of the input does not
        /// matter.
        /// </summary>
        internal void SetTmpNumbers(List<int> l)
        {
            tmpnumbers.Clear();
            tmpnumbers.AddRange(l);
            tmpnumbers.Sort();
        }
        internal bool HasTmpNumber(int n)
        {
            return tmpnumbers.IndexOf(n) != -1;
        }
        internal enum Group { Q,Row,Col,All}
        /// <summary>
        /// Group.All, and any value not listed, falls through to group_all.
        /// </summary>
        internal Cell[] GetGroup(Group g)
        {
            switch(g)
            {
                case Group.Col:
                    return group_col;
                case Group.Row:
                    return group_row;
                case Group.Q:
                    return group_Q;
            }
             return group_all;
        }
    };
}
