using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The board, the hints and the results share static state (GameControl.gc, the board count).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sudoku.Tests
{
    /// <summary>
    /// The main window as the program starts it, opened on a given grid, with access to its
    /// board, pad, menu items and status line.
    /// </summary>
    internal class Game : IDisposable
    {
        // An easy built-in map (Лёгкие 1) and its solution.
        internal const string Puzzle = "206004809980271604001690037104809573000040100095020400000700300700010000402006785";
        internal const string Solution = "276354819983271654541698237124869573867543192395127468659782341738415926412936785";

        internal readonly Form1 Form;

        static Game()
        {
            // With no handler Mono would close every window; an error in an event fails the test.
            Application.ThreadException += (s, e) => { throw e.Exception; };
        }

        /// <param name="lastMap">the grid saved at the last close; null keeps what is stored</param>
        internal Game(string lastMap = "")
        {
            GamePadUC.InstanceCount = 0;
            GameControl.gc = new GameControl();
            if (lastMap != null)
                Properties.Settings.Default.LastMapText = lastMap;
            Form = new Form1();
            Form.Show();
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
        internal T Get<T>(string name) { return Field<T>(Form, name); }
        internal GamePadUC Board { get { return Get<GamePadUC>("gameUC"); } }
        internal DigitsPadUC Pad { get { return Get<DigitsPadUC>("digitsUC"); } }
        internal Map Map { get { return Board.map; } }
        internal string Status { get { return Get<ToolStripStatusLabel>("status").Text; } }
        internal string Help { get { return Get<ToolStripStatusLabel>("help").Text; } }
        internal ToolStripMenuItem Item(string name) { return Get<ToolStripMenuItem>(name); }
        internal void Click(string name) { Get<ToolStripItem>(name).PerformClick(); }

        /// <summary>
        /// A key pressed while the board (or the pad) has the focus.
        /// </summary>
        internal static void Key(Control c, Keys key)
        {
            typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new PreviewKeyDownEventArgs(key) });
        }
        internal void Key(Keys key) { Key(Board, key); }
        internal void Type(int row, int col, Keys key)
        {
            Map.Select(row, col);
            Key(key);
        }

        /// <summary>
        /// Runs the window's messages until done holds.
        /// </summary>
        internal static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The play layer that fills every empty cell of Puzzle but those listed (row * 9 + col).
        /// </summary>
        internal static string SolvedBut(params int[] open)
        {
            char[] play = new char[81];
            for (int i = 0; i != 81; i++)
                play[i] = Puzzle[i] == '0' && Array.IndexOf(open, i) == -1 ? Solution[i] : '0';
            return Puzzle + "," + new string(play);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
