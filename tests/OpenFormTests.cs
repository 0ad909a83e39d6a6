/*
 * Tests the map chooser alongside a running main window: every built-in map loads and the solver
 * finishes it without errors, and solved maps show their hints for the chosen user. OK with no map
 * chosen cancels, and a saved board is appended to the saved folder and named again at the next
 * start. The form's private controls are reached by reflection through Game.Field.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Sudoku.Tests
{
    public class OpenFormTests
    {
        [Fact]
        public void BuiltInMapsAreValidAndSolvable()
        {
            OpenForm o = new OpenForm();
            ListBox folders = Game.Field<ListBox>(o, "lbFolders");
            ListBox maps = Game.Field<ListBox>(o, "lbMaps");
            // Five built-in folders plus the saved one.
            Assert.Equal(6, folders.Items.Count);
            using (Game g = new Game(Game.Puzzle))
            {
                g.Click("cbAnimate");
                for (int f = 0; f != MapName.SavedMapFolderIndex; f++)
                {
                    folders.SelectedIndex = f;
                    Assert.True(maps.Items.Count >= 3);
                    for (int m = 0; m != maps.Items.Count; m++)
                    {
                        maps.SelectedIndex = m;
                        // A false return means the board refused the map text, which fails the
                        // test for that map.
                        Assert.True(g.Board.SetMapText(o.MapText, false));
                        g.Click("bnAuto");
                        // The status stays empty while the solver runs, so the wait ends on its
                        // report, which must be the success message.
                        Game.WaitFor(() => g.Status != "");
                        Assert.Equal("Полюбуйтесь!", g.Status);
                        Assert.False(g.Map.HasErrors);
                    }
                }
            }
        }

        [Fact]
        public void OpenMarksSolvedMapsAndTakesTheChoice()
        {
            // A fresh user name gives a results list holding only the result saved below.
            string user = "test-" + Guid.NewGuid().ToString("N");
            // Folder 1, map 2, with hints SameNumbers (value 2) and PossibleNumbersOnDigitsPad
            // (value 5), shows as line "3" with (3) (6).
            Disc.SaveResult(user, new Result(new MapName("", 1, 2), new[] { EPrompt.SameNumbers, EPrompt.PossibleNumbersOnDigitsPad }));
            using (OpenForm o = new OpenForm())
            {
                ListBox folders = Game.Field<ListBox>(o, "lbFolders");
                ListBox maps = Game.Field<ListBox>(o, "lbMaps");
                Button ok = Game.Field<Button>(o, "bnOK");
                o.Show();
                // Set before the folder, so FillMaps, run on the folder change, reads this user's
                // results.
                Game.Field<ComboBox>(o, "cbUser").Text = user;
                folders.SelectedIndex = 1;
                Assert.Equal("2", maps.Items[1]);
                Assert.Equal("3   решена, подсказки: (3) (6)", maps.Items[2]);

                // The folder change left no map selected, so OK gives Cancel.
                ok.PerformClick();
                Assert.Equal(DialogResult.Cancel, o.DialogResult);
                maps.SelectedIndex = 2;
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, o.DialogResult);
                Assert.Equal(user, GameControl.gc.User);
                // Folder name, the 1-based map number and the user in brackets.
                Assert.Equal("Средние 3 (" + user + ")", o.MapName.Text);
                Assert.Equal(81, o.MapText.Length);
            }
        }

        [Fact]
        public void SaveAddsTheBoardToTheSavedMapsAndTheNextStartNamesIt()
        {
            // The new board will take index count and show as number count + 1.
            int count = Disc.ReadMaps().Length;
            // Random pencil marks make this board differ from any saved before.
            Random random = new Random();
            string[] marks = new string[81];
            for (int i = 0; i != 81; i++)
                marks[i] = Game.Puzzle[i] == '0' ? random.Next(1, 10).ToString() : "";
            string text;
            // Givens, an empty play layer and the dot-joined marks, separated by commas.
            using (Game g = new Game(Game.Puzzle + "," + new string('0', 81) + "," + string.Join(".", marks)))
            {
                // bnDesign is disabled for this board and enabled once it is saved.
                Assert.False(g.Item("bnDesign").Enabled);
                text = g.Board.MapText;
                g.Click("bnSave");
                Assert.StartsWith("Сохранённые " + (count + 1) + " (", g.Form.Text);
                Assert.True(g.Item("bnDesign").Enabled);
            }

            // A new OpenForm reads the saved maps from disc again, so the board is found at index
            // count.
            OpenForm o = new OpenForm();
            Game.Field<ListBox>(o, "lbFolders").SelectedIndex = MapName.SavedMapFolderIndex;
            Game.Field<ListBox>(o, "lbMaps").SelectedIndex = count;
            Assert.Equal(text, o.MapText);
            // null keeps the LastMapText written when the first window closed, so this start names
            // the saved map.
            using (Game g = new Game(null))
                Assert.StartsWith("Сохранённые " + (count + 1) + " (", g.Form.Text);
        }
    }
}
