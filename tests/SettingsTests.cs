using System.Drawing;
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
            using (SettingsForm f = new SettingsForm())
            {
                int changes = 0;
                f.OnDesignChanged += () => changes++;
                f.Show();
                Game.Field<CheckBox>(f, "cbBoldFont").Checked = true;
                Assert.True(Settings.Default.BoldFont);
                Game.Field<Label>(f, "lbColor12").BackColor = Color.Blue;
                Assert.Equal(Color.Blue, Settings.Default.ColorCursor);

                Game.Field<Button>(f, "bnReset").PerformClick();
                Assert.False(Settings.Default.BoldFont);
                Assert.Equal(Color.Red, Settings.Default.ColorCursor);
                Assert.Equal(2, changes);
            }
        }
    }
}
