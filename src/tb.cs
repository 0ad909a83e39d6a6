/*
 * Holds the 9×9 grid container used as the board and a set of static helpers for keyboard input,
 * drawing and number clamping. The helpers keep no state of their own: brush and pen caching lives
 * in fields the caller passes by reference, and colours come from Properties.Settings.Default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sudoku {
    /// <summary>
    /// A double-buffered table with nine equal rows and nine equal columns; 11.11111 percent is one
    /// ninth of the available space.
    /// </summary>
    internal class TB : TableLayoutPanel {

		internal TB() {
			this.DoubleBuffered = true;
			this.AutoSize = true;
			this.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.ColumnCount = 9;
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Location = new System.Drawing.Point(12, 12);
			this.Name = "tb";
			this.RowCount = 9;
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
			this.Size = new System.Drawing.Size(491, 394);
			this.TabIndex = 0;
        }
    }

	internal static class utl {

		/// <summary>
		/// Maps Space, Escape and Delete to 0, which means clear, and maps the top-row digits and
		/// the keypad digits to 0–9. For example, D7 gives 7, NumPad3 gives 3, and A gives -1
		/// because 65−48=17 and 65−96 is negative. A key carrying modifier flags falls outside both
		/// ranges and yields -1.
		/// </summary>
		internal static int KeyToNumber(Keys key) {
			int num = -1;
			if (key == Keys.Space || key == Keys.Escape || key == Keys.Delete) {
				num = 0;
			} else {
				int n = (int)key - (int)Keys.D0;
				if (n >= 0 && n <= 9) {
					num = n;
				} else {
					n = (int)key - (int)Keys.NumPad0;
					if (n >= 0 && n <= 9) {
						num = n;
					}
				}
			}

			return num;
		}

		internal static bool IsArrowKey(Keys key) {
			bool b = false;
			switch (key) {
			case Keys.Left:
			case Keys.Up:
			case Keys.Right:
			case Keys.Down:
				b = true;
				break;
			}

			return b;
		}

		/// <summary>
		/// Reuses the caller's cached brush while its colour still matches. Otherwise it creates a
		/// new brush and stores it back through ref, so a changed setting takes effect on the next
		/// paint.
		/// </summary>
		internal static Brush GetBrush(ref SolidBrush b, Color c) {
			if (b == null || b.Color != c) {
				b = new SolidBrush(c);
			}

			return b;
		}

		internal static Pen GetPen(ref Pen p, Color c) {
			if (p == null || p.Color != c) {
				p = new Pen(c);
			}

			return p;
		}

		/// <summary>
		/// Draws the cursor outline just inside the cell. For example, a rectangle at (0,0) of size
		/// 40×40 becomes (3,3) 34×34 after Inflate, then (2,2) after Offset.
		/// </summary>
		internal static void DrawFocus(Graphics g, Rectangle rc, ref Pen penCursor) {
			Pen p = GetPen(ref penCursor, Properties.Settings.Default.ColorCursor);
			rc.Inflate(-3, -3);
			rc.Offset(-1, -1);
			g.DrawRectangle(p, rc);
		}

		/// <summary>
		/// Scales u from 0..int.MaxValue to 0..max with truncation. For example, u=1073741823 with
		/// max=9 gives 4.5, which becomes 4. Negative u clamps to 0, and max is reached only when u
		/// is at or very near int.MaxValue.
		/// </summary>
		internal static int LimitRandom(int u, int max) {
			return Limit((int)(u / (float)int.MaxValue * max), 0, max);
		}

		/// <summary>
		/// Clamps n into min..max, checking the lower bound first.
		/// </summary>
		internal static int Limit(int n, int min, int max) {
			if (n < min) {
				return min;
			}

			if (n > max) {
				return max;
			}

			return n;
		}
	}

}
