/*
 * Keeps which of the eight hints are on, as a bool array indexed by EPrompt value. Modify changes
 * only the array. The named properties go through Set, which also calls gc.ModifyPrompt when a
 * GameControl was given. Clone copies the array, so the copy's switches change independently while
 * it shares the same gc.
 */
using System;
using System.Linq;

namespace Sudoku
{
    /// <summary>
    /// The hints of the Подсказка menu, (1) to (8) in menu order; Disc stores them by name.
    /// </summary>
    internal enum EPrompt
    {
        EmptyCellErrors,
        CellErrors,
        SameNumbers,
        FrozenCells,
        PossibleCells,
        PossibleNumbersOnDigitsPad,
        PossibleNumbers,
        SoleNumbers
    }

    /// <summary>
    /// The set of hints that are on. A board's prompt reports each change to GameControl, which
    /// keeps the hints used in the current game.
    /// </summary>
    internal class Prompt
    {
        GameControl gc;
        /// <summary>
        /// One slot per EPrompt member, indexed by its value, so the members must keep their
        /// default values 0 to 7 in order; every slot starts false.
        /// </summary>
        bool[] on = new bool[Enum.GetValues(typeof(EPrompt)).Length];

        internal Prompt()
        {
        }
        internal Prompt(EPrompt[] p)
        {
            foreach (EPrompt e in p)
                on[(int)e] = true;
        }
        internal Prompt(GameControl gc)
        {
            this.gc = gc;
        }

        /// <summary>
        /// Changes the switch without telling gc; Set calls this first and then reports the change.
        /// </summary>
        internal void Modify(EPrompt p, bool add)
        {
            on[(int)p] = add;
        }
        internal EPrompt[] All
        {
            // Lists the hints that are on, in enum order; e.g. with on[2] and on[5] set it gives
            // SameNumbers, PossibleNumbersOnDigitsPad.
            get { return Enum.GetValues(typeof(EPrompt)).Cast<EPrompt>().Where(p => on[(int)p]).ToArray(); }
        }
        internal Prompt Clone()
        {
            // MemberwiseClone makes a shallow copy that would share the array, so the array is
            // cloned; gc stays shared.
            Prompt p = (Prompt)MemberwiseClone();
            p.on = (bool[])on.Clone();
            return p;
        }

        bool Get(EPrompt p)
        {
            return on[(int)p];
        }
        void Set(EPrompt p, bool value)
        {
            Modify(p, value);
            // Prompts built by the parameterless or the array constructor have no gc and only keep
            // the switch.
            if (gc != null)
                gc.ModifyPrompt(p, value);
        }

        internal bool EmptyCellErrors { get { return Get(EPrompt.EmptyCellErrors); } set { Set(EPrompt.EmptyCellErrors, value); } }
        internal bool CellErrors { get { return Get(EPrompt.CellErrors); } set { Set(EPrompt.CellErrors, value); } }
        internal bool SameNumbers { get { return Get(EPrompt.SameNumbers); } set { Set(EPrompt.SameNumbers, value); } }
        internal bool FrozenCells { get { return Get(EPrompt.FrozenCells); } set { Set(EPrompt.FrozenCells, value); } }
        internal bool PossibleCells { get { return Get(EPrompt.PossibleCells); } set { Set(EPrompt.PossibleCells, value); } }
        internal bool PossibleNumbersOnDigitsPad { get { return Get(EPrompt.PossibleNumbersOnDigitsPad); } set { Set(EPrompt.PossibleNumbersOnDigitsPad, value); } }
        internal bool PossibleNumbers { get { return Get(EPrompt.PossibleNumbers); } set { Set(EPrompt.PossibleNumbers, value); } }
        internal bool SoleNumbers { get { return Get(EPrompt.SoleNumbers); } set { Set(EPrompt.SoleNumbers, value); } }
    }
}
