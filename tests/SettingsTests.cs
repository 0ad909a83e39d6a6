/*
 * Checks that the settings dialog writes its bold-font and cursor-color edits into the saved
 * settings and that its reset button restores the defaults, while each design-change event is
 * counted and also handed to the game form's private handler so the board redraws.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Sudoku.Properties;
using Xunit;

namespace Sudoku.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsDialogChangesAndResetsTheLook()
        {
            // Starts from defaults so settings saved by earlier runs cannot skew the asserts.
            Settings.Default.Reset();
            using (Game g = new Game(Game.Puzzle))
            using (SettingsForm f = new SettingsForm())
            {
                int changes = 0;
                f.OnDesignChanged += () => changes++;
                // Reflection is needed because the handler is non-public.
                f.OnDesignChanged += () => g.Form.GetType().GetMethod("F_OnDesignChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g.Form, null);
                f.Show();
                Game.Field<CheckBox>(f, "cbBoldFont").Checked = true;
                Assert.True(Settings.Default.BoldFont);
                // The pad may paint before the board has made the new font.
                using (Bitmap b = new Bitmap(g.Pad.Width, g.Pad.Height))
                    g.Pad.Controls[0].DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                Game.Field<Label>(f, "lbColor12").BackColor = Color.Blue;
                Assert.Equal(Color.Blue, Settings.Default.ColorCursor);

                Game.Field<Button>(f, "bnReset").PerformClick();
                Assert.False(Settings.Default.BoldFont);
                Assert.Equal(Color.Red, Settings.Default.ColorCursor);
                // Expects exactly two design-change events across the three edits.
                Assert.Equal(2, changes);
            }
        }
    }
}
