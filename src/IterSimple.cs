/*
 * Lists the empty squares of a Map in the order a solver should try them. Squares with the fewest
 * candidate values come first, and ties go by row and then column. The order is computed once, in
 * the constructor, from the map as it stands then. first and next walk the array through each
 * Pos's ix, and a Pos with ix -1 marks the end.
 */
using System;
using System.Collections.Generic;

namespace Sudoku
{
    #region Pos
    public struct Pos
    {
        public int row;
        public int col;
        /// <summary>
        /// After sorting, ix equals the Pos's index in IterSimple's array, so next can step with ix
        /// + 1.
        /// </summary>
        public int ix; //used in iterSimple 
        /// <summary>
        /// The candidate count used as the first sort key.
        /// </summary>
        public int order;
        public Pos(int r, int c)
        {
            row = r;
            col = c;
            ix = -1;
            order = 0;
        }
        public Pos(int r, int c, int i)
        {
            row = r;
            col = c;
            ix = i;
            order = 0;
        }
    }
    #endregion

    internal class IterSimple
    {
        Map ar;
        Pos[] p;
        public IterSimple(Map map)
        {
            ar = map;
            List<Pos> ps = new List<Pos>();
            // The ix assigned here is temporary, because set_ix replaces it after sorting.
            int x = 0;
            for (int i = 0; i != 9; i++)
                for (int j = 0; j != 9; j++)
                    if (ar[i, j].Number == 0)
                        ps.Add(new Pos(i, j, x++));
            p = ps.ToArray();
            sort(map);
        }
        void set_ix()
        {
            for (int i = 0; i != p.Length; i++)
                p[i].ix = i;
        }
        /// <summary>
        /// Example: (order 2, row 5) sorts before (order 3, row 0), because the candidate count is
        /// compared before the row.
        /// </summary>
        int cmp(Pos x,Pos y)
        {
            if (x.order != y.order)
                return x.order < y.order ? -1 : 1;
            if (x.row != y.row)
                return x.row < y.row ? -1 : 1;
            if (x.col != y.col)
                return x.col < y.col ? -1 : 1;
            return 0;
        }
        void sort(Map f)
        {
            for(int i=0;i!= p.Length;i++)
            {
                List<int> l = f.GetPossibleValues(p[i]);
                p[i].order = l.Count;
            }
            Array.Sort<Pos>(p, cmp);
            // Array.Sort moves the structs, so ix must be renumbered, or next would jump to the
            // wrong square.
            set_ix();
       }
        public Pos first()
        {
            if (p.Length != 0)
                return p[0];
            // An empty array, as on a full map, returns the end marker at once.
            return new Pos(0, 0, -1);
        }
        /// <summary>
        /// Uses only a.ix. A Pos that did not come from first or next can step to an unrelated
        /// square.
        /// </summary>
        public Pos next(Pos a)
        {
            int ix = a.ix + 1;
            if (ix < p.Length)
               return p[ix];
            return new Pos(0, 0, -1);
        }
    };
}
