/*
 * Holds the 9×9 grid of squares and is the only code that changes them: numbers, pencil marks,
 * flags and the selection. The map enumerates its own squares row by row through one shared
 * cursor, and GetEnumerator resets that cursor before each pass. Candidate values for a square are
 * the digits 1 to 9 not yet placed among its row, column and box peers. IterSimple and the
 * pencil-mark fill use those candidates. The free counter tracks empty squares, so IsFull and
 * IsEmpty stay cheap as long as numbers change only through SetNumber.
 */
using System.Collections;
using System.Collections.Generic;
using System;
namespace Sudoku
{
    public delegate void OnSelectedChanged_delegate(int row, int col);
    internal enum MODE { Edit, Play, Auto }

    public partial class Map : IEnumerator
    {
        #region CELL
        /// <summary>
        /// A private subclass that adds setters, so only Map can change a square's number, pencil
        /// marks and selection.
        /// </summary>
        class CELL : Cell
        {
            internal CELL(int row, int col):base(row, col) 
            {}

            #region property for fast access to cell data
            internal new int Number
            {
                get { return number; }
                // Placing a non-zero number clears every pencil mark, so a square never shows
                // both.
                set
                {
                    number = value;
                    if (value != 0)
                        TmpNumber = 0; //clear all temp numbers
                }
            }
            /// <summary>
            /// A toggle. 0 clears all marks, a mark already present is removed, and a new mark is
            /// added and the list re-sorted. Example: with [3,7], setting 5 gives [3,5,7] and
            /// setting 3 then gives [5,7].
            /// </summary>
            internal int TmpNumber
            {
                set {
                    if(value == 0)//clear
                    {
                        tmpnumbers.Clear();
                        return;
                    }
                    //change flag on value
                    int i = tmpnumbers.IndexOf(value);
                    if (i == -1)
                    {
                        tmpnumbers.Add(value);
                        tmpnumbers.Sort();
                    }
                    else
                        tmpnumbers.RemoveAt(i); 
                }
            }
            internal new bool Selected
            {
                get { return selected; }
                set { selected = value; }
            }
            #endregion
        };
        #endregion

        #region IEnumerator
        int enum_row;
        int enum_col = -1;
        /// <summary>
        /// The map is its own enumerator, so each foreach over it restarts the same cursor from
        /// (0,-1).
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            Reset();
            return this;
        }
        /// <summary>
        /// Moves through the squares row by row. After (8,8) the column wraps to 0 and the row
        /// becomes 9, which ends the pass after exactly 81 squares.
        /// </summary>
        public bool MoveNext()
        {
            enum_col++;
            if (enum_col == 9)
            {
                enum_row++;
                enum_col = 0;
            }
            if (enum_row >= 9)
                return false;
            return true; 
        }

        public void Reset()
        {
            enum_row = 0;
            enum_col = -1;
        }

        public object Current
        {
            get 
            {
                return map[enum_row, enum_col];
            }
        }
        #endregion

        #region Map variables
        CELL[,] map = new CELL[9, 9];
        /// <summary>
        /// Counts the squares whose number is 0. It starts at 81 because a new map is empty.
        /// </summary>
        int free = 9 * 9;
        internal MODE Mode { get; set; }
        #endregion

        #region Map  functions
        internal Map()
        {
            Mode = MODE.Edit;
            int row; 
            int col;
            for (row = 0; row < 9; row++)
                for (col = 0; col < 9; col++)
                    map[row, col] = new CELL(row, col);
            // Groups are built in a second loop because each one needs every square to exist
            // first.
            for (row = 0; row < 9; row++)
                for (col = 0; col < 9; col++)
                {
                    map[row, col].group_all = GetGroup(row,col).ToArray();
                    map[row, col].group_Q = GetGroup_Q(row, col).ToArray();
                    map[row, col].group_row = GetGroup_row(row).ToArray();
                    map[row, col].group_col = GetGroup_col(col).ToArray();
                }
            // The centre square starts selected, so selected is never null when Select compares
            // against it.
            selected =  map[4,4];
            selected.Selected = true;
            MapName = new MapName();
        }
        internal Cell this[int row, int col] { get { return map[row, col]; } }

        /// <summary>
        /// free changes only when a square goes between empty and filled. Example: changing 5 to 7
        /// leaves it as it was, and changing 5 to 0 adds one. fix and auto follow the current Mode.
        /// Setting 0 clears both flags, and a number set in Play mode sets neither.
        /// </summary>
        internal void SetNumber(int row,int col, int n) 
        {
            CELL c = map[row, col];
            if (c.Number != n)
            {
                if (c.Number == 0)
                    free--;
                else if (n == 0)
                    free++;
            }
            c.Number = n;
            c.fix = n != 0 && Mode == MODE.Edit;
            c.auto = n != 0 && Mode == MODE.Auto;
        }
        /// <summary>
        /// A non-zero mark first empties the square through SetNumber, so free stays correct. n = 0
        /// only clears the marks and leaves the number.
        /// </summary>
        internal void SetTmpNumber(int row,int col, int n)
        {
            if (n != 0)//set number 0
                this.SetNumber(row, col, 0);
            CELL c = map[row, col];
            c.TmpNumber = n;
        }
        internal bool IsFull { get { return free == 0; } }
        internal bool IsEmpty { get { return free == 9 * 9; } }
        internal Cell Selected { get { return selected; } }
        public event OnSelectedChanged_delegate OnSelectedChanged;
        internal MapName MapName { get; set; }

        public bool HasErrors
        {
            get
            {
                foreach (CELL c in this)
                    if (c.err)
                        return true;
                return false;
            }
        }
        public bool HasAutoNumbers
        {
            get
            {
                foreach (CELL c in this)
                    if (c.auto)
                        return true;
                return false;
            }
        }
        public bool HasPlayNumbers
        {
            get
            {
                foreach (CELL c in this)
                    if (c.play)
                        return true;
                return false;
            }
        }
        #endregion

        #region Cell select

        CELL selected;
        /// <summary>
        /// Raises the event for the old square and then the new one, so a listener can redraw both.
        /// Selecting the square that is already selected raises nothing.
        /// </summary>
        internal void Select(int row,int col)
        {
            if(selected.row != row || selected.col != col)
            {
                selected.Selected = false;
                if(OnSelectedChanged != null)
                    OnSelectedChanged(selected.row,selected.col);
                selected = map[row, col];
                selected.Selected = true;
                if (OnSelectedChanged != null)
                    OnSelectedChanged(row,col);
            }
        }
        #endregion

        #region Possible numbers
        /// <summary>
        /// Replaces the marks of every empty square with its current candidates. Filled squares are
        /// skipped, and they already have no marks because of the Number setter.
        /// </summary>
        internal void SetPossibleNumbersInTmp()
        {
            foreach (Cell c in this)
            {
                if (c.Number != 0)
                    continue;
                List<int> l = this.GetPossibleValues(c.row, c.col);
                c.SetTmpNumbers(l);
            }
        }
        /// <summary>
        /// Each pruning pass works on the marks left by the one before, in the order box, row,
        /// column.
        /// </summary>
        internal void SetSoleNumbersInTmp()
        {
            SetPossibleNumbersInTmp();
            SetSoleTmpNumbersInGroup(Cell.Group.Q);
            SetSoleTmpNumbersInGroup(Cell.Group.Row);
            SetSoleTmpNumbersInGroup(Cell.Group.Col);
            return;
        }

        /// <summary>
        /// For each square with two or more marks, drops every mark that another square in the same
        /// group also holds. Squares with a single mark are not pruned but still count as others.
        /// Removals are collected first and applied afterward, so every comparison sees the marks
        /// as they were before the pass. Example: marks [2,6] in a box where another square has 6
        /// become [2]. If all marks are shared, the square is left with none.
        /// </summary>
        void SetSoleTmpNumbersInGroup(Cell.Group g)
        {
            Dictionary<Cell, List<int>> rem = new Dictionary<Cell, List<int>>(); //collect data to change
            foreach (CELL c in this)
            {
                if (!c.Tmp || c.TmpNumbers.Count <= 1)
                    continue; //no temp numbers or no need to compare
                List<int> l = new List<int>();
                foreach (int n in c.TmpNumbers)
                {
                    foreach (CELL o in c.GetGroup(g))
                        if (o != c && o.HasTmpNumber(n))
                        {
                            l.Add(n);
                            break;
                        }
                }
                if (l.Count != 0)
                    rem[c] = l;
            }
            foreach (KeyValuePair<Cell, List<int>> p in rem)
                foreach (int n in p.Value)
                    p.Key.RemoveTmpNumber(n);
        }

        internal void ClearPossibleNumbersInTmp()
        {
            foreach (CELL a in this)
                a.TmpNumber = 0;
        }
        #endregion

        #region Groups around given cell

        #region private Group functions
        /// <summary>
        /// Returns the nine squares of the box in row-major order from its top-left corner.
        /// </summary>
        List<Cell> GetGroup_Q(int row, int col)
        {
            List<Cell> l = new List<Cell>();
            Pos p = GetGroup_Q_pos(row, col);
            for (int r = p.row; r != p.row + 3; r++)
                for (int c = p.col; c != p.col + 3; c++)
                    l.Add(map[r, c]);
            return l;
        }
        List<Cell> GetGroup_row(int row)
        {
            List<Cell> l = new List<Cell>();
            for (int c = 0; c != 9; c++)
                l.Add(map[row, c]);
            return l;
        }
        List<Cell> GetGroup_col(int col)
        {
            List<Cell> l = new List<Cell>();
            for (int r = 0; r != 9; r++)
                l.Add(map[r, col]);
            return l;
        }

        /// <summary>
        /// Returns 21 squares: the nine box squares, including the square itself, then the column
        /// and row squares outside the box. Because of this, none is listed twice.
        /// </summary>
        List<Cell> GetGroup(int row, int col)
        {
            List<Cell> l = GetGroup_Q(row, col);
            Pos p = GetGroup_Q_pos(row, col);
            for (int r = 0; r < p.row; r++)
                l.Add(map[r, col]);
            for (int r = p.row + 3; r < 9; r++)
                l.Add(map[r, col]);
            for (int c = 0; c < p.col; c++)
                l.Add(map[row, c]);
            for (int c = p.col + 3; c < 9; c++)
                l.Add(map[row, c]);
            return l;
        }
        /// <summary>
        /// Rounds each coordinate down to a multiple of 3 to get the box's top-left corner.
        /// Example: (4,7) gives (3,6).
        /// </summary>
        static Pos GetGroup_Q_pos(int row, int col)
        {
            Pos p = new Pos();
            if (row < 3) p.row = 0;
            else if (row < 6) p.row = 3;
            else p.row = 6;
            if (col < 3) p.col = 0;
            else if (col < 6) p.col = 3;
            else p.col = 6;
            return p;
        }
        /// <summary>
        /// Adds only box squares outside a's row and column, because GetRowOf and GetColOf already
        /// supply those. When bVal is set, only squares with a number are added.
        /// </summary>
        void GetGroupOf(Pos a, bool bVal, List<Pos> ret, List<Pos> exclude)
        {
            Pos p = new Pos();
            if (a.row < 3) p.row = 0;
            else if (a.row < 6) p.row = 3;
            else p.row = 6;
            if (a.col < 3) p.col = 0;
            else if (a.col < 6) p.col = 3;
            else p.col = 6;
            for (int r = p.row; r != p.row + 3; r++)
                for (int c = p.col; c != p.col + 3; c++)
                {
                    Pos neu = new Pos();
                    neu.row = r;
                    neu.col = c;
                    // These conditions also leave a itself out.
                    if (r != a.row && c != a.col)
                        if (!bVal || map[r, c].Number != 0)
                            if (!exclude.Contains(neu))
                                ret.Add(neu);
                }
        }
        void GetRowOf(Pos a, bool bVal, List<Pos> ret)
        {
            for (int c = 0; c != 9; c++)
                if (c != a.col)
                    if (!bVal || map[a.row, c].Number != 0)
                        ret.Add(new Pos(a.row, c));
        }
        void GetColOf(Pos a, bool bVal, List<Pos> ret)
        {
            for (int r = 0; r != 9; r++)
                if (r != a.row)
                    if (!bVal || map[r, a.col].Number != 0)
                        ret.Add(new Pos(r, a.col));
        }
        /// <summary>
        /// Collects a's peers, excluding a: the row and column first into exclude, then the
        /// remaining box squares into ret, then the row and column appended. With bVal false that
        /// is 20 positions, and with bVal true only the filled ones.
        /// </summary>
        internal void GetAllOf(Pos a, bool bVal, List<Pos> ret)
        {
            List<Pos> exclude = new List<Pos>();
            GetRowOf(a, bVal, exclude);
            GetColOf(a, bVal, exclude);
            GetGroupOf(a, bVal, ret, exclude);
            ret.AddRange(exclude);
        }
        #endregion
        #region possible values
        /// <summary>
        /// May hold repeated digits when peers share a value, which GetRest treats the same as a
        /// single occurrence.
        /// </summary>
        List<int> GetAllOf(Pos a)
        {
            List<int> used = new List<int>(); //set numbers
            List<Pos> l = new List<Pos>();
            GetAllOf(a, true, l);
            foreach (Pos p in l)
            {
                int used_num = map[p.row, p.col].Number;
                used.Add(used_num);
            }
            return used;
        }
        /// <summary>
        /// Example: used = {1,2,3,4,1} gives [5,6,7,8,9]. Empty input gives all nine digits in
        /// ascending order.
        /// </summary>
        List<int> GetRest(List<int> used)
        {
            List<int> possible = new List<int>();
            for (int i = 1; i <= 9; i++)
                if (!used.Contains(i))
                    possible.Add(i);
            return possible;
        }

        /// <summary>
        /// A's own number is never among the peers, so a filled square still gets candidates from
        /// its peers alone.
        /// </summary>
        internal List<int> GetPossibleValues(Pos a)
        {
            List<int> used = GetAllOf(a); //set numbers
            return GetRest(used);
        }
        internal List<int> GetPossibleValues(int row,int col)
        {
            return GetPossibleValues(new Pos(row, col));
        }
        #endregion
        #endregion
    }
}
