/*
 * Shows the digits 9 down to 1 as a one-column, nine-row pad and turns mouse, wheel and keyboard
 * input on it into digit entries for its host. The selected cell lives in sel_row and sel_col, and
 * SelectCell is the one place that changes them: it repaints the old and new cells and raises
 * OnSelectionChanged. Double-clicks and Enter pass the selected digit to SetNumber, which reports
 * it through OnKey as a digit key, while most other keys go to OnKey unchanged. Painting runs cell
 * by cell in tb_CellPaint, which colors each digit by whether it is in PossibleNumbers and by
 * PlayMode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sudoku.Properties;

namespace Sudoku
{
    /// <summary>
    /// Receives a key and its modifiers; digits picked on the pad arrive here as the keys D0 to D9.
    /// </summary>
    public delegate void OnKey_delegete(Keys key, Keys modifiers);
    public delegate void OnSelectionChanged_delegete();
    public delegate void OnMouseClick_delegete();

    /// <summary>
    /// Hosts assign the public delegate fields directly rather than subscribing to events, so each
    /// field holds a single handler.
    /// </summary>
    public class DigitsPadUC : UserControl
    {
        /// <summary>
        /// Child table that fills the control; all painting and mouse clicks go through its
        /// handlers.
        /// </summary>
        TB tb;

        public OnKey_delegete OnKey = null;
        public OnSelectionChanged_delegete OnSelectionChanged = null;
        public OnMouseClick_delegete NumberClick = null;

        /// <summary>
        /// Row 4 holds the digit 5, so the pad opens with 5 selected; the column stays 0 because
        /// the table has one column.
        /// </summary>
        int sel_row = 4;
        int sel_col = 0;
        /// <summary>
        /// Last digit sent through SetNumber, where 0 means a clear.
        /// </summary>
        int _num = 0;
        Font font = null;
        bool playMode = false;
        SolidBrush brushUsedNumber, brushGameNumber, backBrush, brushFixedNumber;
        Pen penCursor;
        private IContainer components = null;

        /// <summary>
        /// Digits in this list are drawn in the game or fixed color and every other digit in the
        /// used color; the list is empty until PossibleNumbers is set.
        /// </summary>
        List<int> possible = new List<int>();

        public DigitsPadUC()
        {
            // The table is added before InitializeComponent runs, and the wheel handler is
            // attached to the user control itself rather than to the table.
            tb = new TB();
            tb.CellPaint += new TableLayoutCellPaintEventHandler(tb_CellPaint);
            tb.MouseClick += new MouseEventHandler(tb_MouseClick);
            tb.MouseDoubleClick += new MouseEventHandler(tb_MouseDoubleClick);
            this.Controls.Add(tb);
            InitializeComponent();
            this.MouseWheel += new MouseEventHandler(Tb_MouseWheel);
        }

        private void DigitsPadUC_Load(object sender, EventArgs e)
        {
            UpdatePossible();
        }

        /// <summary>
        /// Hides Control.Invalidate and repaints only the child table, where every cell is drawn.
        /// </summary>
        void Invalidate() { tb.Invalidate(); }

        public List<int> PossibleNumbers
        {
            get { return possible; }
            set
            {
                // Keeps the caller's list itself, so later changes to that list show up at the
                // next repaint.
                possible = value;
                UpdatePossible();
            }
        }

        private void SetPossibleColor(Button bn, bool b)
        {
            bn.ForeColor = b ? Color.Black : Color.DarkGray;
        }

        private void UpdatePossible()
        {
            tb.Invalidate();
        }

        void SetNumber(int value, bool tmp)
        {
            // Remembers the digit even when no OnKey handler is attached.
            _num = value;
            if (OnKey != null)
            {
                // '0' + 7 gives the character '7', whose code is Keys.D7, so the host receives a
                // digit key as if it had been typed; a value of 0 yields Keys.D0.
                Keys key = (Keys)('0' + _num);
                // Shift marks the entry as a pencil mark; the callers pass true when Shift was held.
                OnKey(key, tmp ? Keys.Shift : Keys.None);
            }
        }

        public int Number
        {
            // Row 0 shows 9 and row 8 shows 1, so the selected row maps straight to the digit.
            get { return NumberFromCell(sel_row, sel_col); }
            set
            {
                int r, c;
                // Expects a value from 1 to 9 so the row lands in 0 to 8; for example, 3 gives row
                // 6.
                CellFromNumber(value, out r, out c);
                SelectCell(r, c);
            }
        }

        bool IsSel(int r, int c)
        {
            return r == sel_row && c == sel_col;
        }

        /// <summary>
        /// Hides Control.Font; while it is null, painting uses the table's own font, and assigning
        /// null skips the repaint.
        /// </summary>
        internal new Font Font
        {
            get { return font; }
            set
            {
                font = value;
                if (font != null)
                    Invalidate();
            }
        }
        internal bool PlayMode
        {
            get { return playMode; }
            // Switching mode changes which brush the possible digits get, so the whole pad is
            // repainted.
            set { playMode = value; Invalidate(); }
        }

        Brush GetBrush(ref SolidBrush b, Color c)
        {
            return utl.GetBrush(ref b, c);
        }

        internal void ApplySettings()
        {
            // Dropping the font makes painting fall back to the table font until a new font is
            // assigned.
            font = null;
            Invalidate();
        }

        void tb_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool sel = IsSel(e.Row, e.Column);
            // Each cell is filled with the pad background first, which wipes any earlier focus
            // frame before the digit and frame are drawn again.
            Brush bk = GetBrush(ref backBrush, Settings.Default.ColorDigitsPad);
            g.FillRectangle(bk, e.CellBounds);
            int v = NumberFromCell(e.Row, e.Column);
            string s = (v == 0) ? "" : v.ToString();
            // A digit in PossibleNumbers gets the game color in play mode and the fixed color
            // otherwise; any other digit gets the used color.
            Brush brush = possible.Contains(v) ?
                PlayMode ? GetBrush(ref brushGameNumber, Settings.Default.ColorGameNumber) : GetBrush(ref brushFixedNumber, Settings.Default.ColorFixedNumber)
                : GetBrush(ref brushUsedNumber, Settings.Default.ColorUsedNumber);
            Rectangle r = e.CellBounds;
            RectangleF rct = new RectangleF(r.X, r.Y, r.Width, r.Height);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Until the board hands over its font again, the table's own font is used.
            g.DrawString(s, this.Font ?? this.tb.Font, brush, rct, sf);
            sf.Dispose();
            // Only the selected cell gets a focus frame, which is why SelectCell repaints both the
            // old and the new cell.
            if (sel)
            {
                Rectangle rec = e.CellBounds;
                utl.DrawFocus(g, rec, ref penCursor);
            }
        }

        static int NumberFromCell(int row, int col)
        {
            // The column is ignored because there is only one; row 2 gives 7.
            return 9 - row;
        }
        void CellFromNumber(int value, out int row, out int col)
        {
            col = 0;
            row = 9 - value;
        }

        /// <summary>
        /// A click outside every row or column leaves r or c at -1, and that click is dropped, but
        /// NumberClick is still raised.
        /// </summary>
        void MouseClickImpl(Point pt, bool dbl)
        {
            try
            {
                int r = -1;
                int c = -1;
                // Heights are summed from the top until a band contains the point: with 45-pixel
                // rows, Y = 100 falls in 90 to 135, so r is 2, the digit 7.
                int[] rws = tb.GetRowHeights();
                int[] cls = tb.GetColumnWidths();
                int accY = 0;
                int h = 0;
                for (int i = 0; i != rws.Length && r == -1; i++)
                {
                    h = rws[i];
                    if (pt.Y >= accY && pt.Y < accY + h)
                        r = i;
                    accY += h;
                }
                int accX = 0;
                int w = 0;
                // With a single column, c is 0 for any X inside the table's width.
                for (int i = 0; i != cls.Length && c == -1; i++)
                {
                    w = cls[i];
                    if (pt.X >= accX && pt.X < accX + w)
                        c = i;
                    accX += w;
                }
                if (r != -1 && c != -1)
                {
                    SelectCell(r, c);
                    // Only a double-click enters the digit; a single click just moves the
                    // selection.
                    if (dbl)
                        SetNumber(NumberFromCell(r, c), ModifierKeys == Keys.Shift);
                }
            }
            catch (Exception) { }

            if (NumberClick != null)
                NumberClick();
        }

        void tb_MouseClick(object sender, MouseEventArgs e)
        {
            MouseClickImpl(e.Location, false);
        }

        void tb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MouseClickImpl(e.Location, true);
        }

        void SelectCell(int r, int c)
        {
            // Does nothing when the cell is already selected, so OnSelectionChanged fires only on
            // real moves.
            if (sel_row != r || sel_col != c)
            {
                // The old cell is invalidated before the fields change so its focus frame gets
                // erased, and the new cell afterwards so it gets one.
                InvalidateCell(sel_row, sel_col);
                sel_row = r;
                sel_col = c;
                InvalidateCell(sel_row, sel_col);
                if (OnSelectionChanged != null)
                    OnSelectionChanged();
            }
        }

        void InvalidateCell(int r, int c)
        {
            Rectangle bounds = CellBounds(r, c);
            tb.Invalidate(bounds);
        }

        Rectangle CellBounds(int r, int c)
        {
            // Adds up the sizes of the rows above and the columns to the left: row 2 with 45-pixel
            // rows starts at Y = 90, and the rectangle is 5 pixels taller and wider than the cell,
            // here 50 high.
            int[] rsiz = tb.GetRowHeights();
            int[] csiz = tb.GetColumnWidths();
            Point pt = new Point(0, 0);
            for (int i = 0; i != r; i++)
                pt.Y += rsiz[i];
            for (int i = 0; i != c; i++)
                pt.X += csiz[i];
            Size z = new Size(0, 0);
            z.Width = csiz[c] + 5;
            z.Height = rsiz[r] + 5;
            return new Rectangle(pt, z);
        }

        internal void MoveSelection(Keys key)
        {
            // Keys other than the four arrows are ignored.
            if (key == Keys.Left) 
            {
                MoveSelection(-1, 0);
            }
            else if (key == Keys.Right) 
            {
                MoveSelection(+1, 0);
            }
            else if (key == Keys.Up)
            {
                MoveSelection(0, -1);
            }
            else if (key == Keys.Down)
            {
                MoveSelection(0, +1);
            }
        }

        private void DigitsPadUC_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Return || key == Keys.Enter)
            {
                // The flag is set only when Shift is the sole modifier held, and SetNumber turns
                // it into Keys.Shift.
                SetNumber(NumberFromCell(sel_row, sel_col), e.Modifiers == Keys.Shift);
            }
            else if (key == Keys.Escape || key == Keys.Space || key == Keys.Delete)
            {
                // These keys clear the entry by sending 0, which reaches OnKey as Keys.D0.
                SetNumber(0, false);
            }
            else if (utl.IsArrowKey(key))
            {
                // With Shift held, an arrow is passed on with no modifiers instead of moving the
                // pad selection.
                if (e.Modifiers == Keys.Shift)
                {
                    OnKey(e.KeyCode, Keys.None);
                }
                else if (key == Keys.Left)
                {
                    MoveSelection(-1, 0);
                }
                else if (key == Keys.Right)
                {
                    MoveSelection(+1, 0);
                }
                else if (key == Keys.Up)
                {
                    MoveSelection(0, -1);
                }
                else if (key == Keys.Down)
                {
                    MoveSelection(0, +1);
                }
            }
            else
            {
                // Any other key, such as a typed digit, goes to the host with its modifiers
                // unchanged.
                OnKey(e.KeyCode, e.Modifiers);
            }
        }

        internal void MoveSelection(int cx, int cy)
        {
            // Only one axis moves per call and a horizontal delta takes precedence; because
            // ColInTable returns 0, horizontal moves leave the selection where it is.
            if (cx != 0)
            {
                int c = ColInTable(sel_col + cx);
                SelectCell(sel_row, c);
            }
            else if (cy != 0)
            {
                // Rows wrap around: moving up from row 0 (digit 9) goes to row 8 (digit 1).
                int r = RowInTable(sel_row + cy);
                SelectCell(r, sel_col);
            }
        }

        void Tb_MouseWheel(object sender, MouseEventArgs e)
        {
            int pn = Number;
            // Turning the wheel up raises the digit, which moves the selection up; the digit wraps
            // from 9 to 1 and from 1 to 9.
            pn += e.Delta > 0 ? 1 : -1;
            if (pn < 1)
                pn = 9;
            else if (pn > 9)
                pn = 1;
            Number = pn;
        }

        static int RowInTable(int row)
        {
            // Wraps one step past either end, so -1 becomes 8 and 9 becomes 0; callers only step
            // by one, so inputs range from -1 to 9.
            if (row < 0)
                row = 8;
            if (row > 8)
                row = 0;
            return row;
        }
        static int ColInTable(int col)
        {
            col = 0;
            return col;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Double-buffered table with one full-width column and nine equal rows of 11.11111 percent
        /// each; its font is the fallback used for the digits.
        /// </summary>
        private class TB : TableLayoutPanel
        {
            internal TB()
            {
                this.DoubleBuffered = true;
                this.ColumnCount = 1;
                this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.77391F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.BackColor = System.Drawing.SystemColors.Control;
                this.Location = new System.Drawing.Point(0, 0);
                this.Margin = new System.Windows.Forms.Padding(0);
                this.Name = "tb";
                this.RowCount = 9;
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
                this.Size = new System.Drawing.Size(52, 408);
                this.TabIndex = 11;
            }
        }

        /// <summary>
        /// Wires the Load and PreviewKeyDown handlers; Load triggers the first repaint through
        /// UpdatePossible.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // DigitsPadUC
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "DigitsPadUC";
            this.Size = new System.Drawing.Size(52, 408);
            this.Load += new System.EventHandler(this.DigitsPadUC_Load);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.DigitsPadUC_PreviewKeyDown);
            this.ResumeLayout(false);

        }
    }
}
