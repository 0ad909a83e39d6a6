/*
 * Checks the hint switches of the main window by clicking their menu items and then reading the
 * cells' err flags, the pad's possible numbers, the cells' display text or the colour actually
 * painted in a cell. Pixel colours come from drawing the board's TableLayoutPanel into a bitmap
 * and sampling inside one cell's bounds. They are compared as ARGB values with the colours in the
 * settings.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Sudoku.Tests
{
    public class HintTests
    {
        /// <summary>
        /// The colour the board paints near the left edge of a cell, where a hint's mark lies.
        /// </summary>
        static Color At(Game g, int row, int col)
        {
            TableLayoutPanel tb = Game.Field<TableLayoutPanel>(g.Board, "tb");
            Rectangle cell = Rectangle.Empty;
            // CellPaint reports each cell's bounds while the panel draws, so the handler keeps the
            // bounds of the wanted cell.
            TableLayoutCellPaintEventHandler h = (s, e) => { if (e.Row == row && e.Column == col) cell = e.CellBounds; };
            tb.CellPaint += h;
            using (Bitmap b = new Bitmap(tb.Width, tb.Height))
            {
                tb.DrawToBitmap(b, new Rectangle(0, 0, tb.Width, tb.Height));
                // Removed after one drawing, so repeated calls don't pile handlers on the panel.
                tb.CellPaint -= h;
                // Samples 9 pixels in from the cell's left edge at half its height.
                return b.GetPixel(cell.X + 9, cell.Y + cell.Height / 2);
            }
        }
        /// <summary>
        /// Read once, when the class is first used. Compared through ToArgb because a named Color
        /// and an ARGB Color with the same value are not equal.
        /// </summary>
        static readonly Color possible = Properties.Settings.Default.ColorPossibleCells;
        static readonly Color frozen = Properties.Settings.Default.ColorFrozenCells;

        [Fact]
        public void ErrorHintsMarkCells()
        {
            // Row 0 holds 1 to 8 and row 1 ends in 9, so cell (0,8) can take no number; its err
            // flag appears only once the empty-cell hint is on.
            using (Game g = new Game("123456780000000009" + new string('0', 63)))
            {
                Assert.False(g.Map[0, 8].err);
                g.Click("cbShowEmptyCellError");
                Assert.True(g.Item("cbShowEmptyCellError").Checked);
                Assert.True(g.Map[0, 8].err);
            }
            using (Game g = new Game(Game.Puzzle))
            {
                // Puzzle's (0,0) is a given 2, so a 2 at (0,1) repeats in row 0; both cells are
                // flagged only after cbShowCellErrors is clicked.
                g.Type(0, 1, Keys.D2);
                Assert.False(g.Map[0, 1].err);
                g.Click("cbShowCellErrors");
                Assert.True(g.Map[0, 0].err && g.Map[0, 1].err);
                Assert.Equal(Properties.Settings.Default.ColorErrorCell.ToArgb(), At(g, 0, 1).ToArgb());
            }
        }

        [Fact]
        public void CellHintsPaintSameFrozenAndPossibleCells()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                g.Map.Select(0, 0);
                Assert.Equal(possible.ToArgb(), At(g, 1, 3).ToArgb());
                g.Click("cbPromptSameNumbers");
                Assert.NotEqual(possible.ToArgb(), At(g, 1, 3).ToArgb());

                // (3,1) can still take a 2, (0,1) can't.
                g.Pad.Number = 2;
                g.Click("cbPromptFrozenCells");
                Assert.Equal(frozen.ToArgb(), At(g, 0, 1).ToArgb());
                Assert.NotEqual(frozen.ToArgb(), At(g, 3, 1).ToArgb());

                g.Click("cbPromptPossibleCells");
                // Turning on possible cells turns frozen cells off, so the two marks are never
                // both on.
                Assert.False(g.Item("cbPromptFrozenCells").Checked);
                Assert.Equal(possible.ToArgb(), At(g, 3, 1).ToArgb());
                Assert.NotEqual(possible.ToArgb(), At(g, 0, 1).ToArgb());
            }
        }

        [Fact]
        public void NumberHintsFillThePadAndTheMarks()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                // With cbPrompt on, (0,1) offers 3, 5, 7: row 0 lacks 1, 3, 5, 7 and its box
                // already has a 1. Clicked again, the pad offers all nine at (0,3).
                g.Click("cbPrompt");
                g.Map.Select(0, 1);
                Assert.Equal(new List<int> { 3, 5, 7 }, g.Pad.PossibleNumbers);
                g.Click("cbPrompt");
                g.Map.Select(0, 3);
                Assert.Equal(9, g.Pad.PossibleNumbers.Count);

                g.Click("cbPromptPossibleNumbers");
                Assert.Equal("3 5 7", g.Map[0, 1].DisplayText);
                // Sole numbers replaces possible numbers, and (0,1) then shows only 7 of its 3, 5,
                // 7.
                g.Click("cbPromptSoleNumbers");
                Assert.False(g.Item("cbPromptPossibleNumbers").Checked);
                Assert.Equal("7", g.Map[0, 1].DisplayText);
            }
        }
    }
}
