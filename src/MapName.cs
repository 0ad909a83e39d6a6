/*
 * Names a loaded map by folder name and index, and shows it together with the current user from
 * GameControl.gc. Only maps whose folder index is SavedMapFolderIndex count as editable.
 */
namespace Sudoku
{
    internal class MapName
    {
        internal string FolderName;
        internal int FolderIndex;
        internal int MapIndex;
        GameControl gc { get { return GameControl.gc; } }
        /// <summary>
        /// Example: folder "Easy" with MapIndex 2 shows "Easy 3 (user)", because the index is
        /// counted from zero and shown from one.
        /// </summary>
        public string Text { get { return FolderName + ' ' + (MapIndex + 1).ToString() + " (" + gc.User + ")"; } }
        internal const int SavedMapFolderIndex = 5;

        internal MapName()
        {
            FolderName = "";
            FolderIndex = SavedMapFolderIndex;
            // The default puts the name in the saved-map folder, which makes a new map editable,
            // with MapIndex -1.
            MapIndex = -1;
        }
        internal MapName( string FolderName, int FolderIndex, int MapIndex)
        {
            this.FolderName = FolderName;
            this.FolderIndex = FolderIndex;
            this.MapIndex = MapIndex;
        }
        internal bool IsEditable { get { return FolderIndex == SavedMapFolderIndex; } }
    };
}
