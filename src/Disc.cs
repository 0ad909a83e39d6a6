/*
 * Keeps the game's files in a Sudoku folder under the user's Personal folder and creates that
 * folder on demand. Saved maps are stored one per line in savedMaps, and each user's results go in
 * <user>.results as comma-separated lines. SaveResult rewrites a user's whole results file after
 * replacing or adding one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.IO;

namespace Sudoku
{
    static class Disc
    {
        static string FolderName
        {
            get
            {
                // Every access checks for the folder and creates it if missing, so callers never
                // have to create it themselves.
                string p = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                p += System.IO.Path.DirectorySeparatorChar + "Sudoku\\";
                if (!Directory.Exists(p))
                    Directory.CreateDirectory(p);
                return p;
            }
        }

        static string MapsFileName { get { return FolderName + "savedMaps"; } }

        internal static string[] ReadMaps()
        {
            // Never returns null: when there is no file yet, the result is an empty array.
            string[] maps = null;
            if (System.IO.File.Exists(MapsFileName))
                maps = System.IO.File.ReadAllLines(MapsFileName);
            else
                maps = new string[0];
            return maps;
        }

        internal static void SaveMap(string map)
        {
            // Appends a newline so each map stays on its own line for ReadMaps.
            System.IO.File.AppendAllText(MapsFileName, map + "\n");
        }

        internal static string GetResultsFileName(string user)
        {
            user = user.Trim();
            // An empty or blank name falls back to the Windows account name after its last
            // backslash, so MACHINE\player gives player.
            if (user.Length == 0)
                user = WindowsIdentity.GetCurrent().Name.Split('\\').Last();

            return FolderName + user + ".results";
        }

        internal static List<Result> ReadResults(string user)
        {
            List<Result> rs = new List<Result>();
            string fileName = GetResultsFileName(user);
            if (System.IO.File.Exists(fileName))
            {
                string[] lines = System.IO.File.ReadAllLines(fileName);
                foreach (string line in lines)
                {
                    // Each line holds the folder index, the map index, then any number of EPrompt
                    // names; a line that does not parse throws instead of being skipped.
                    string[] sa = line.Split(',');
                    Result r = new Result();
                    r.mapsFolderIndex = Int32.Parse(sa[0]);
                    r.mapIndex = Int32.Parse(sa[1]);
                    for (int i = 2; i < sa.Length; i++)
                    {
                        EPrompt p = (EPrompt)Enum.Parse(typeof(EPrompt), sa[i]);
                        r.prompt.Add(p);
                    }
                    rs.Add(r);
                }
            }
            return rs;
        }

        internal static List<string> GetUsers()
        {
            List<string> users = new List<string>();
            string[] files = Directory.GetFiles(FolderName, "*.results");
            foreach (string n in files)
            {
                // Users are the results file names without their extension, so player.results
                // gives player.
                string u = Path.GetFileNameWithoutExtension(n);
                users.Add(u);
            }

             return users;
        }

        internal static void SaveResult(string user, Result r)
        {
            // Reads the whole file, replaces the entry for the same folder and map or appends a
            // new one, then writes everything back.
            List<Result> rs = ReadResults(user);
            int i = FindRerult(r, rs);
            if (i!= -1)
                rs[i] = r;
            else
                rs.Add(r);
            SaveResults(user, rs);
        }

        private static void SaveResults(string user, List<Result> rs)
        {
            List<string> lines = new List<string>();
            foreach (Result r in rs)
            {
                lines.Add(r.PersistText);
            }
            // Overwrites the file with one PersistText line per result.
            System.IO.File.WriteAllLines(GetResultsFileName(user), lines.ToArray());
        }

        private static int FindRerult(Result r, List<Result> rs)
        {
            for (int i = 0; i != rs.Count; i++)
            {
                Result t = rs[i];
                // Entries match on folder index and map index alone; prompts are not compared, and
                // the first match wins.
                if (t.mapsFolderIndex == r.mapsFolderIndex && t.mapIndex == r.mapIndex )
                    return i; 
            }
            return -1;
        }

    }
}
