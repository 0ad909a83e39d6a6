/*
 * Plays the main window through simulated keys, clicks and the mouse wheel, and checks the map,
 * the pad and the status line. It covers editing givens, numbers and pencil marks with undo,
 * moving the selection, scaling the font on resize, a win with its recorded hints, the solver and
 * Stop, the clipboard, a duplicate window and restoring the grid at the next start. Tests that
 * wait for the solver pump messages through Game.WaitFor until the status line changes.
 */
using System.Windows.Forms;
using Xunit;

namespace Sudoku.Tests
{
    public class PlayTests
    {
        [Fact]
        public void EditModeDigitsBecomeGivensAndNewEmptiesTheBoard()
        {
            // An empty last grid starts in edit mode, where entered digits become givens.
            using (Game g = new Game())
            {
                Assert.False(g.Board.PlayMode);
                g.Type(0, 0, Keys.D5);
                g.Map.Select(0, 1);
                // Up and then Enter on the pad leave a 6 as a given in (0,1), one above the 5
                // typed before.
                Game.Key(g.Pad, Keys.Up);
                Game.Key(g.Pad, Keys.Enter);
                Assert.True(g.Map[0, 0].Number == 5 && g.Map[0, 0].fix);
                Assert.True(g.Map[0, 1].Number == 6 && g.Map[0, 1].fix);

                g.Click("bnNew");
                Assert.True(g.Map.IsEmpty);
            }
        }

        [Fact]
        public void PlayModeKeepsGivensTogglesNumbersAndMarksAndUndoes()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                Assert.True(g.Board.PlayMode);
                // (0,0) is a given 2 in Puzzle, so typing 5 there leaves it unchanged.
                g.Type(0, 0, Keys.D5);
                Assert.Equal(2, g.Map[0, 0].Number);

                g.Type(0, 1, Keys.D7);
                Assert.True(g.Map[0, 1].play);
                // Typing the played digit again clears the cell.
                g.Key(Keys.D7);
                Assert.Equal(0, g.Map[0, 1].Number);

                // Shift with a digit adds a pencil mark instead of playing the number.
                g.Key(Keys.D3 | Keys.Shift);
                g.Key(Keys.D5 | Keys.Shift);
                Assert.Equal("3 5", g.Map[0, 1].DisplayText);
                // Playing 3 at (0,3), in the same row, removes the 3 mark from (0,1).
                g.Type(0, 3, Keys.D3);
                Assert.Equal("5", g.Map[0, 1].DisplayText);

                // One undo takes back the 3 and also brings back the mark it removed.
                g.Click("bnUndo");
                Assert.Equal(0, g.Map[0, 3].Number);
                Assert.Equal("3 5", g.Map[0, 1].DisplayText);
            }
        }

        [Fact]
        public void KeysAndWheelMoveTheBoardAndThePad()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                // Left from (0,0) goes to (0,8), and Down then goes to (1,8).
                g.Type(0, 0, Keys.Left);
                g.Key(Keys.Down);
                Assert.True(g.Map.Selected.row == 1 && g.Map.Selected.col == 8);
                // Shift+Up on the board changes the pad's number, to 6 here; Shift+Down on the pad
                // moves the board's selection down one row.
                g.Key(Keys.Up | Keys.Shift);
                Assert.Equal(6, g.Pad.Number);
                Game.Key(g.Pad, Keys.Down | Keys.Shift);
                Assert.Equal(2, g.Map.Selected.row);
                Game.Key(g.Pad, Keys.Up);
                Assert.Equal(7, g.Pad.Number);

                // Calls the protected OnMouseWheel with delta -120, one notch down, which lowers
                // the pad number from 7 to 6.
                typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(g.Board, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
                Assert.Equal(6, g.Pad.Number);

                // Numpad digits play like top-row digits, and Delete clears the played number.
                g.Type(0, 1, Keys.NumPad7);
                Assert.Equal(7, g.Map[0, 1].Number);
                g.Key(Keys.Delete);
                Assert.Equal(0, g.Map[0, 1].Number);
            }
        }

        [Fact]
        public void ResizingScalesTheBoardFont()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                Control tb = Game.Field<Control>(g.Board, "tb");
                float size = tb.Font.Size;
                // The board reads the new size between ResizeBegin and ResizeEnd, so the font is
                // checked after ResizeEnd.
                g.Board.ResizeBegin();
                g.Form.Height += 200;
                g.Board.ResizeEnd();
                Assert.True(tb.Font.Size > size);
            }
        }

        [Fact]
        public void ShiftEnterOnThePadEntersAMark()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                g.Map.Select(0, 1);
                // Shift+Enter on the pad enters its number, 5 here, as a mark, and plain Enter
                // plays the same number.
                Game.Key(g.Pad, Keys.Enter | Keys.Shift);
                Assert.True(g.Map[0, 1].HasTmpNumber(5));
                Assert.Equal(0, g.Map[0, 1].Number);

                Game.Key(g.Pad, Keys.Enter);
                Assert.Equal(5, g.Map[0, 1].Number);
            }
        }

        [Fact]
        public void CorrectBoardWinsAndRecordsTheHintsOfTheGame()
        {
            string user = "test-" + System.Guid.NewGuid().ToString("N");
            // Only (0,1) is open, and its solution is 7.
            using (Game g = new Game(Game.SolvedBut(1)))
            {
                GameControl.gc.User = user;
                // Off before the first number: not counted. On during the game, then off: once
                // numbers are played a hint stays counted.
                g.Click("cbPromptSameNumbers");
                g.Type(0, 1, Keys.D1);
                g.Click("cbPrompt");
                g.Click("cbPrompt");
                // Two clicks leave cbPrompt off, and the earlier click has turned
                // cbPromptSameNumbers off.
                Assert.False(g.Item("cbPrompt").Checked);
                Assert.False(g.Item("cbPromptSameNumbers").Checked);

                // 7 replaces the wrong 1 and completes the board; the two further 7s clear and
                // replay the winning cell, which must not record a second result.
                g.Type(0, 1, Keys.D7);
                Game.WaitFor(() => g.Status == "Победа!");
                g.Key(Keys.D7);
                g.Key(Keys.D7);

                Result r = Assert.Single(Disc.ReadResults(user));
                // Folder 0, map 0, with only the pad hint; SameNumbers was off before the first
                // number, so it is not listed.
                Assert.Equal("0,0,PossibleNumbersOnDigitsPad", r.PersistText);
            }
        }

        [Fact]
        public void SolverSolvesOrGivesUp()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                g.Click("cbAnimate");
                g.Click("bnAuto");
                Game.WaitFor(() => g.Status != "");
                Assert.Equal("Полюбуйтесь!", g.Status);
                // auto is set on cells the solver filled.
                Assert.True(g.Map.IsFull && !g.Map.HasErrors && g.Map[0, 1].auto);

                // The last cell of the first row can take no number.
                g.Board.MapText = "123456780000000009" + new string('0', 63);
                // The solver gives up on the grid whose cell (0,8) can take no number.
                g.Click("bnAuto");
                Game.WaitFor(() => g.Status != "");
                Assert.Equal("Не могу решить...", g.Status);
            }
        }

        [Fact]
        public void StopEndsTheSolver()
        {
            using (Game g = new Game(Game.Puzzle))
            {
                bool offThread = false;
                // Records whether any selection change came off the window's thread; the solver's
                // moves must reach handlers on the UI thread.
                g.Map.OnSelectedChanged += (r, c) => offThread |= g.Board.InvokeRequired;
                g.Get<ToolStripComboBox>("cbSleep").SelectedIndex = 9;
                g.Click("bnAuto");
                Assert.True(g.Item("bnStop").Visible);
                Game.WaitFor(() => g.Map[0, 1].Number != 0);
                // Stop is clicked once the solver has played its first cell, while cells are still
                // left.
                g.Click("bnStop");
                // Решить waits until the stopped solver has ended.
                g.Click("cbAnimate");
                Assert.False(g.Item("bnAuto").Enabled);
                Game.WaitFor(() => g.Status != "");
                Assert.False(offThread);
                // A stopped solver reports that it cannot solve and leaves the board unfinished.
                Assert.Equal("Не могу решить...", g.Status);
                Assert.False(g.Map.IsFull);
                Assert.False(g.Item("bnStop").Visible);
            }
        }

        [Fact]
        public void CopyAndPasteGoThroughTheClipboard()
        {
            // Cells 1 and 3 of row 0 are open, so (0,4) holds a played number that bnClear
            // removes.
            using (Game g = new Game(Game.SolvedBut(1, 3)))
            {
                string text = g.Board.MapText;
                g.Click("bnCopy");
                g.Click("bnClear");
                Assert.Equal(0, g.Map[0, 4].Number);
                g.Click("bnPaste");
                Assert.Equal(text, g.Board.MapText);

                // Neither text is a whole map: one is five digits, the other has a five-digit
                // second layer. Both pastes leave the board unchanged and set the help line.
                Clipboard.SetText("12345");
                g.Click("bnPaste");
                Clipboard.SetText(Game.Puzzle + ",12345");
                g.Click("bnPaste");
                Assert.Equal(text, g.Board.MapText);
                Assert.Equal("Нет карты в буфере обмена!", g.Help);
            }
        }

        [Fact]
        public void DuplicateOpensASecondWindowWithTheSameMap()
        {
            using (Game g = new Game(Game.SolvedBut(1)))
            {
                g.Click("bnDuplicate");
                // The duplicate is the last window in OpenForms.
                Form1 copy = (Form1)Application.OpenForms[Application.OpenForms.Count - 1];
                Assert.NotSame(g.Form, copy);
                GamePadUC board = Game.Field<GamePadUC>(copy, "gameUC");
                Assert.Equal(g.Board.MapText, board.MapText);
                Assert.True(board.PlayMode);
                // Closed here because Game.Dispose closes only its own window.
                copy.Close();
            }
        }

        [Fact]
        public void ClosingSavesTheGridAndTheNextStartPlaysIt()
        {
            string text;
            using (Game g = new Game(Game.Puzzle))
            {
                g.Type(0, 1, Keys.D7);
                text = g.Board.MapText;
            }
            // Reload reads back the stored settings, so the next start sees what closing the first
            // window saved.
            Properties.Settings.Default.Reload();
            using (Game g = new Game(null))
            {
                Assert.Equal(text, g.Board.MapText);
                Assert.True(g.Board.PlayMode);
                // The played grid is not a built-in text but has the givens of Лёгкие 1, so it is
                // named after that map.
                Assert.StartsWith("Лёгкие 1 (", g.Form.Text);
            }
        }
    }
}
