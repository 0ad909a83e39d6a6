/*
 * Loads named bitmaps from the embedded Sudoku.Properties.Resources resources through one
 * ResourceManager made on first use.
 */
using System.Drawing;
using System.Resources;

namespace Sudoku.Properties
{
    /// <summary>
    /// The pictures of Resources.resx: the program picture and the Карта menu icons.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first access and reused by every getter below.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Sudoku.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each getter asks the manager again and casts the object; a name not found gives null.
        /// </summary>
        internal static Bitmap Sudoku2 { get { return (Bitmap)ResourceManager.GetObject("Sudoku2"); } }
        internal static Bitmap undo { get { return (Bitmap)ResourceManager.GetObject("undo"); } }
        internal static Bitmap copy { get { return (Bitmap)ResourceManager.GetObject("copy"); } }
        internal static Bitmap paste { get { return (Bitmap)ResourceManager.GetObject("paste"); } }
    }
}
