using System.Collections.Generic;

namespace Sudoku
{
    /// <summary>
    /// A solved map, by folder and index, with the hints used; one line of the user's results file.
    /// </summary>
    internal class Result
    {
        internal int mapsFolderIndex;
        internal int mapIndex;
        internal List<EPrompt> prompt = new List<EPrompt>();

        internal Result()
        {
        }
        internal Result(MapName mn, EPrompt[] prompts)
        {
            mapsFolderIndex = mn.FolderIndex;
            mapIndex = mn.MapIndex;
            prompt.AddRange(prompts);
        }

        /// <summary>
        /// "folderIndex,mapIndex,Hint,Hint,...", as Disc.ReadResults parses it.
        /// </summary>
        internal string PersistText
        {
            get
            {
                string s = mapsFolderIndex + "," + mapIndex;
                foreach (EPrompt p in prompt)
                    s += "," + p;
                return s;
            }
        }
    }
}
