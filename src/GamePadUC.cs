/*
 * Draws a 9×9 Sudoku grid in a table layout control and turns keyboard, mouse-wheel, click and
 * digit-pad input into number and pencil-mark changes on a shared Map. Each change goes through
 * OnNumber, which then recomputes error flags, highlights and hint marks, checks for a win and
 * pushes an undo snapshot. The board is saved and restored as text: a given layer, a play layer
 * and pencil marks, joined by Map.CombineMaps and split by Map.SplitMaps. A worker thread runs a
 * backtracking solver that writes to the map directly and marshals only its redraws through
 * Invoke. Fonts and brushes are built lazily and cached until settings or the control's size
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace Sudoku
{
    internal delegate void OnSetFocus_delegate();
    internal delegate void OnStatus_delegate(string text);
    internal delegate void OnAutoPlayFinished_delegate(bool ok);
    internal delegate void OnUIUpdate_delegate();

    public class GamePadUC : UserControl
    {
        #region Properties

        /// <summary>
        /// Shared across all instances and bumped once per construction, so each control gets the
        /// next index; the control with index 0 is the only one that starts play on the game
        /// controller and edits the font-size setting.
        /// </summary>
        internal static int InstanceCount = 0;
        internal int InstanceIndex;

        internal bool FirstInstance {
            get { return InstanceIndex == 0; }
        }

        /// <summary>
        /// Each event below is raised only when it has a subscriber; a null event is skipped.
        /// </summary>
        internal event OnSetFocus_delegate OnSetFocus = null;
        internal event OnStatus_delegate   OnStatus = null;
        internal event OnAutoPlayFinished_delegate OnAutoPlayFinished = null;
        internal event OnUIUpdate_delegate OnUIUpdate = null;

        internal Map        map;
        TB                  tb;
        DigitsPadUC         digitsPad;
        bool                playMode;

        internal Prompt     prompt;


        Thread              autoPlayThread;
        bool                autoPlayRunning = false;

        /// <summary>
        /// Cells shown with a random color and digit during the victory animation;
        /// timerVictory_Tick fills and empties this list and Tb_CellPaint reads it.
        /// </summary>
        List<Cell>          random = new List<Cell>();
        /// <summary>
        /// Table height saved by ResizeBegin, so ResizeEnd can scale the font by the ratio of new
        /// height to old height.
        /// </summary>
        float  prev_tb_height;

        /// <summary>
        /// Lazily built fonts; setting either to null makes the next paint build it again from the
        /// table font and the settings.
        /// </summary>
        Font                font;
        Font                fontTmp;
        /// <summary>
        /// Brushes cached per color role. They are passed by reference to GetBrush, so each stays
        /// null until its first paint.
        /// </summary>
        SolidBrush          brushField1 = null;
        SolidBrush          brushField2 = null;
        SolidBrush          brushTmp = null;
        SolidBrush          brushAuto = null;
        SolidBrush          brushFixed = null;
        SolidBrush          brushGame = null;
        SolidBrush          brushPossibleCells = null;
        SolidBrush          brushFrozenCells = null;
        SolidBrush          brushErrorCell = null;


        Pen                 penCursor;


		#endregion
        #region Constructor

        public GamePadUC(Map map, DigitsPadUC digitsPad)
        {
            // Reads the shared counter and then bumps it, so the first control gets 0 and the next
            // one gets 1.
            InstanceIndex = InstanceCount++;

            // The prompt options are bound to the shared game controller before the map is
            // assigned.
            prompt = new Prompt(gc);

            this.map = map;
            this.digitsPad = digitsPad;
            tb = new TB();
            this.digitsPad.Font = this.Font;
            // The table is added before InitializeComponent runs, and is docked and wired to its
            // events only after that.
            this.Controls.Add(tb);

            InitializeComponent();

            tb.Parent = this;
            tb.Dock = DockStyle.Fill;
            tb.CellPaint += Tb_CellPaint;
            tb.MouseClick += Tb_MouseClick;
            tb.MouseDoubleClick += Tb_MouseDoubleClick;
            tb.MouseMove += Tb_MouseMove;

            this.MouseWheel += Tb_MouseWheel;

            this.PreviewKeyDown += GamePadUC_PreviewKeyDown;

            digitsPad.OnKey += DigitsPad_OnKey;
            digitsPad.OnSelectionChanged += DigitsPad_OnSelectionChanged;
            digitsPad.NumberClick += DigitsPad_NumberClick;

            // Selection changes on the map update the digit pad's allowed numbers and the
            // highlights.
            map.OnSelectedChanged += Map_OnSelectedChanged;

            playMode = false;

             prompt.SameNumbers = true;

             // With these defaults each solver pause is 2 × 100 = 200 ms.
             Animate = true;
             SleepValue = 2;       
        }

        #endregion

        /// <summary>
        /// Tells listeners to refresh UI state such as whether undo is enabled; it does nothing
        /// when no one has subscribed.
        /// </summary>
        void ui_update()
        {
            if (OnUIUpdate != null) { OnUIUpdate(); }
        }

        void Invalidate()
        { 
            tb.Invalidate(); 
        }

        void DigitsPad_NumberClick()
        {
            Highlight(digitsPad.Number);
        }

        void DigitsPad_OnSelectionChanged()
        {
        }

        /// <summary>
        /// Write-only status sink: the text goes to OnStatus subscribers and is dropped when there
        /// are none.
        /// </summary>
        string status
        {
            set {
                if (OnStatus != null) { OnStatus(value); }
            }
        }

        private GameControl gc
        {
            get { return GameControl.gc; }
        }

        internal bool Closing { get; set; }


        internal bool IsUndoEnabled
        {
            get { 
                return undo.Count != 0;
            }
        }

        /// <summary>
        /// MapText snapshots taken before each play-mode change, newest last; Undo pops from the
        /// end.
        /// </summary>
        List<string> undo = new List<string>();

        /// <summary>
        /// Turning play on makes the first instance start play on the controller with the current
        /// prompt settings, then switches the map to play mode and refreshes the hint marks. The
        /// digit pad's mode is assigned on every set, even when the value is unchanged.
        /// </summary>
        internal bool PlayMode
        {
            get { 
                return playMode; 
            }
            set {
                if (playMode != value)
                {
                    if(value == false)
                    {
                        playMode = false;
                        map.Mode = MODE.Edit;
                    }
                    else
                    {
                        if (FirstInstance) { gc.BeginPlay(prompt.All); }
                        playMode = true;
                        map.Mode = MODE.Play;
                        ShowPossibleOrSoleNumbersInTmp();
                    }
                }

                digitsPad.PlayMode = value;
            }
        }

        internal bool DesignMode
        {
            get { 
                return !PlayMode; 
            }
        }

        internal bool PromptCellErrors
        {
            get { return prompt.CellErrors; }
            set {
                if (prompt.CellErrors != value)
                {
                    prompt.CellErrors = value;
                    AnalizeErrors();
                    tb.Invalidate();
                }
            }
        }

        /// <summary>
        /// When the option is turned on, cells matching the selected cell's number are marked. When
        /// it is turned off, 0 is passed and Highlight falls back to the pad number, but painting
        /// then hides highlights because this option is false.
        /// </summary>
        internal bool HighlightSameNumbers
        {
            get { return prompt.SameNumbers; }
            set {
                if (prompt.SameNumbers != value)
                {
                    prompt.SameNumbers = value;
                    Highlight(prompt.SameNumbers ? map.Selected.Number : 0);
                }
            }
        }

        /// <summary>
        /// Frozen-cell and possible-cell highlighting share the same cell frozen flags, so turning
        /// one on turns the other off before the marks are rebuilt.
        /// </summary>
        internal bool HighLightFrozenCells
        {
            get { return prompt.FrozenCells; }
            set {
                if (prompt.FrozenCells != value)
                {
                    if (value == true)
                    {
                        prompt.PossibleCells = false;
                    }

                    prompt.FrozenCells = value;
                    Highlight();
                }
            }
        }

        internal bool HighLightPossibleCells
        {
            get { return prompt.PossibleCells; }
            set {
                if (prompt.PossibleCells != value)
                {
                    if (value == true)
                    {
                        prompt.FrozenCells = false;
                    }

                    prompt.PossibleCells = value;

                    Highlight();
                }
            }
        }

        internal bool PromptEmptyCellErrors
        {
            get { return prompt.EmptyCellErrors; }
            set {
                if (prompt.EmptyCellErrors != value)
                {
                    prompt.EmptyCellErrors = value;
                    AnalizeErrors();
                    tb.Invalidate();
                }
            }
        }

        public bool PromptPossibleNumbers
        {
            get { return prompt.PossibleNumbers; }
            set {
                if (prompt.PossibleNumbers != value)
                {
                    prompt.PossibleNumbers = value;

                    if (value==true)
                    {
                        ShowPossibleOrSoleNumbersInTmp();
                    }

                    tb.Invalidate();
                }
            }
        }

        public bool PromptSoleNumbers
        {
            get { return prompt.SoleNumbers; }
            set {
                if (prompt.SoleNumbers != value)
                {
                    prompt.SoleNumbers = value;

                    if (value == true)
                    {
                        ShowPossibleOrSoleNumbersInTmp();
                    }

                    tb.Invalidate();
                }
            }
        }

        /// <summary>
        /// Possible-number hints win over sole-number hints when both are on. Nothing happens when
        /// both are off, and existing pencil marks are left as they are.
        /// </summary>
        void ShowPossibleOrSoleNumbersInTmp()
        {
            if (PromptPossibleNumbers || PromptSoleNumbers)
            {
                if (PromptPossibleNumbers)
                {
                    map.SetPossibleNumbersInTmp();
                }
                else 
                if (PromptSoleNumbers)
                {
                    map.SetSoleNumbersInTmp();
                }

                tb.Invalidate();
            }
        }

        internal bool Animate { get; set; }      
        internal int  SleepValue { get; set; }

        void GamePadUC_Load(object sender, EventArgs e)
        {

        }

        internal string MapText
        {
            get { return GetMapText(); }
            set { SetMapText(value, false); }
        }

        /// <summary>
        /// Reads an 81-character digit string in row-major order, so character r*9+c is row r,
        /// column c. For example, index 12 is row 1, column 3. A string of any other length changes
        /// nothing and returns false. A non-digit character throws from int.Parse. With skipZero,
        /// '0' leaves the cell untouched instead of clearing it.
        /// </summary>
        bool _setMapText(string value, bool skipZero)
        {
            bool ret = false;

            if (value.Length==81)
            {
                for (int r = 0; r != 9; r++)
                {
                    for (int c = 0; c != 9; c++)
                    {
                        int num = int.Parse(value.Substring(r * 9 + c, 1));

                        if (num == 0 && skipZero)
                        {
                            continue;
                        }

                        map.SetNumber(r, c, num);
                    }
                }

                ret = true;
            }

            return ret;

        }

        /// <summary>
        /// Expects 81 dot-separated segments, one per cell in row-major order, with each segment
        /// listing that cell's pencil digits. Every cell is cleared with 0 first. If the segment
        /// count is not 81, all cells are only cleared. A segment such as "27" passes 2 and then 7
        /// to SetTmpNumber.
        /// </summary>
        void _setMapTmpText(string value)
        {
            string[] arr = value.Split('.');
            bool empty = arr.Length != 81;

            for (int r=0; r!=9; r++)
            {
                for (int c = 0; c != 9; c++)
                {
                    map.SetTmpNumber(r, c, 0);
                    if (!empty)
                    {
                        string tmp = arr[r * 9 + c];

                        if (tmp.Length!=0)
                        {
                            foreach (char x in tmp)
                            {
                                int ix = int.Parse(x.ToString());
                                map.SetTmpNumber(r, c, ix);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Loads a saved board from its combined text and returns false, with nothing changed, if
        /// Map.SplitMaps rejects it. With keepDesignNumbers, the given layer of the incoming text
        /// is replaced by the given layer of the current board, so only play numbers and pencil
        /// marks are taken from the value.
        /// </summary>
        internal bool SetMapText(string value, bool keepDesignNumbers)
        {

            bool ret = false;

            string mapEdit = "";
            string mapGame = "";

            string tmpNumbers = "";

            if (Map.SplitMaps(value, ref mapEdit, ref mapGame, ref tmpNumbers))
            {
                if (keepDesignNumbers)
                {
                    string mapEdit_game = "";
                    string mapGame_game = "";
                    string tmpNumbers_game = "";
                    Map.SplitMaps(MapText, ref mapEdit_game, ref mapGame_game, ref tmpNumbers_game);

                    mapEdit = mapEdit_game;
                }

                // The given layer is written in Edit mode and the play layer in Play mode, so each
                // layer is stored under its matching mode. The play layer skips zeros so it does
                // not erase the givens just written. The mode is then restored from PlayMode.
                map.Mode = MODE.Edit;
                _setMapText(mapEdit, false);
                map.Mode = MODE.Play;
                _setMapText(mapGame, true);

                _setMapTmpText(tmpNumbers);

                map.Mode = (PlayMode) ? MODE.Play: MODE.Edit;
                 
                // Errors, highlights and hint marks all depend on the new numbers, so they are
                // rebuilt only after every layer is loaded.
                AnalizeErrors();
                Highlight(map.Selected.Number);

                ShowPossibleOrSoleNumbersInTmp();

                tb.Invalidate();

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Builds the text that SetMapText reads back. Empty and solver-filled cells write 0 to
        /// both layers, play cells write their digit to the play layer only, and the remaining
        /// cells are givens written to the given layer only. For example, a given 3 adds "3" to the
        /// given layer and "0" to the play layer.
        /// </summary>
        string GetMapText()
        {
            StringBuilder editText = new StringBuilder();
            StringBuilder playText = new StringBuilder();
            StringBuilder tmpText = new StringBuilder();

            bool first = true;

            foreach (Cell c in map)
            {
                if (c.Number == 0 || c.auto)
                {
                    editText.Append("0");
                    playText.Append("0");
                }
                else
                if (c.play)
                {
                    editText.Append("0");
                    playText.Append(c.Number.ToString());
                }
                else
                {
                    editText.Append(c.Number.ToString());
                    playText.Append("0");
                }

                // Segments are separated by dots, so 81 cells give 80 dots. Only empty cells write
                // their pencil digits; filled cells leave their segment empty.
                if (first)
                { first = false; }
                else
                { tmpText.Append("."); }

                if (c.Number == 0)
                {
                    foreach (int v in c.TmpNumbers)
                    {
                        tmpText.Append(v.ToString());
                    }
                }
            }

            return Map.CombineMaps(editText.ToString(), playText.ToString(), tmpText.ToString());
        }

        /// <summary>
        /// Restores the newest snapshot through MapText, which loads it without keeping the current
        /// givens. The snapshot is removed first, so the load itself adds no undo entry.
        /// </summary>
        internal void Undo()
        {
            if (IsUndoEnabled)
            {
                string text = undo[undo.Count-1];
                undo.RemoveAt(undo.Count-1);
                this.MapText = text;
                this.Invalidate();

                ui_update();
            }
        }

        public bool IsFull
        {
            get {
                return map.IsFull;
            }
        }

        void ResetFrozen()
        {
            foreach (Cell c in map)
            {
                if (c.frozen)
                {
                    c.frozen = false;
                    InvalidateCell(c);
                }
            }
        }

        /// <summary>
        /// Marks the empty cells that cannot take number: every empty peer, found through
        /// group_all, of each cell already holding it. For example, with 5 in row 0, every empty
        /// cell in that row, column and group becomes frozen. With invert, the marks flip among
        /// empty cells, so frozen then marks the empty cells where the number still fits. Filled
        /// cells are never frozen. A number of 0 only clears the marks.
        /// </summary>
        void SetFrocen(int number, bool invert)
        {
            ResetFrozen();

            if (number != 0)
            {
                foreach (Cell c in map)
                {
                    if (c.Number == number)
                    {
                        foreach (Cell g in c.group_all)
                        {
                            if (g.frozen == false && g.Number==0)
                            {
                                g.frozen = true;
                                InvalidateCell(g.row, g.col);
                            }
                        }
                    }
                }

                if (invert)
                {
                    foreach (Cell c in map)
                    {
                        if (c.frozen)
                        {
                            c.frozen = false;
                            InvalidateCell(c.row, c.col);
                        }
                        else
                        if(c.Number==0) 
                        {
                            c.frozen = true;
                            InvalidateCell(c.row, c.col);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must be called before ResizeEnd so the height ratio has a base.
        /// </summary>
        internal void ResizeBegin()
        {
            prev_tb_height = tb.Height;
        }

        /// <summary>
        /// Scales the table font by the height ratio. For example, a height going from 300 to 450
        /// gives 1.5, so a 12 pt font becomes 18 pt. The cached fonts are cleared so the next paint
        /// rebuilds them from the new size.
        /// </summary>
        internal void ResizeEnd()
        {
            float dh = tb.Height / prev_tb_height;

            float size = tb.Font.Size * dh;

            tb.Font = CreateFont(size, Properties.Settings.Default.BoldFont);

            font = null;

            fontTmp = null;

            Invalidate();
        }

        /// <summary>
        /// A number of 0 falls back to the digit pad's number. Only cells whose flag actually
        /// changes are redrawn. Frozen marks are then rebuilt for the same number, inverted when
        /// possible-cell highlighting is on.
        /// </summary>
        internal void Highlight(int number)
        {
            if(number==0)
            {
                number = digitsPad.Number;
            }

            foreach (Cell c in map)
            {
                if (c.Number == number && number!=0)
                {
                    if(c.highlight == false && number!=0)
                    {
                        c.highlight = true;
                        InvalidateCell(c);
                    }
                }
                else
                if (c.highlight == true)
                {
                    c.highlight = false;
                    InvalidateCell(c);
                }
            }

            SetFrocen(number, prompt.PossibleCells);
        }

        void Highlight()
        {
            Highlight(digitsPad.Number);
        }

        /// <summary>
        /// For a selected cell the pad offers only the allowed digits. A given cell offers just its
        /// own number, and all nine are offered when that prompt is off. Selecting an empty cell
        /// keeps the current highlight rather than clearing it.
        /// </summary>
        void Map_OnSelectedChanged(int row, int col)
        {
            Cell cell = map[row, col];

            if (cell.Selected)
            {
                if (prompt.PossibleNumbersOnDigitsPad)
                {
                    if (cell.fix)
                    {
                        digitsPad.PossibleNumbers = new List<int> { cell.Number };
                    }
                    else
                    {
                        digitsPad.PossibleNumbers = map.GetPossibleValues(new Pos(row, col));
                    }
                }
                else
                {
                    digitsPad.PossibleNumbers = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                }


                if (cell.Number != 0)
                {
                    Highlight(cell.Number);
                }
            }

            InvalidateCell(row, col);
        }

        /// <summary>
        /// Central entry for placing a number. It is ignored while the solver runs and, in play
        /// mode, on given cells. tmp asks for a pencil mark but has effect only in play mode.
        /// </summary>
        void OnNumber(int num, bool tmp)
        {
            if(autoPlayRunning) { return; }

            Cell cell = map.Selected;

            if (cell.fix && !DesignMode) { return; }

            // Taken before any change, so the undo entry at the end holds the board as it was
            // before this input.
            string mapUndoText = MapText;

            tmp &= PlayMode;

            if (tmp)
            {
                map.SetTmpNumber(cell.row, cell.col, num);
            }
            else
            {
                // Entering the number a cell already holds toggles it off. For example, pressing 5
                // on a cell with 5 stores 0.
                if (num == map[cell.row, cell.col].Number) { num = 0; }
                map.SetNumber(cell.row, cell.col, num);

                // A placed number can no longer be a candidate for its peers, so it is removed
                // from their pencil marks and only the changed cells are redrawn.
                if (num != 0)
                {
                    foreach (Cell c in cell.group_all)
                    {
                        if (c.Tmp)
                        {
                            if (c.RemoveTmpNumber(num))
                            {
                                InvalidateCell(c.row, c.col);
                            }
                        }
                    }
                }
            }

            if (tmp==false) { gc.OnNumber(); ShowPossibleOrSoleNumbersInTmp(); }

            // Set before the full error pass, which recomputes the flag from the cell's peers and
            // redraws the cell if the result differs.
            cell.err = true;

            AnalizeErrors();

            InvalidateCell(cell.row, cell.col);

            if (tmp == false)
            {
                Highlight(num);
            }

            CheckVictory();

            // Only play-mode changes that altered the saved text are recorded, so design edits and
            // no-op inputs leave undo unchanged.
            if(PlayMode && mapUndoText!=MapText) { undo.Add(mapUndoText); }

            ui_update();
        }

        /// <summary>
        /// A win needs a full grid with no errors and no running solver. It starts the blinking
        /// animation timer and reports the map name to the controller.
        /// </summary>
        internal void CheckVictory()
        {
            if (map.IsFull && !map.HasErrors && !gc.IsAutoPlay)
            {
                timerVictory.Enabled = true;
                gc.OnVictory(map.MapName);
            }
        }

        /// <summary>
        /// Moves along one axis only, with horizontal taking priority. InTable wraps the index, so
        /// moving left from column 0 lands on column 8.
        /// </summary>
        internal void MoveSelection(int cx, int cy)
        {
            if (cx != 0)
            {
                int c = InTable(map.Selected.col + cx);
                map.Select(map.Selected.row, c);
            }
            else
            if (cy != 0)
            {
                int r = InTable(map.Selected.row + cy);
                map.Select(r, map.Selected.col);
            }
        }

        static bool IsInTable(int ix)
        {
            return (ix >= 0 && ix <= 8);
        }

        /// <summary>
        /// Wraps a single step: -1 becomes 8 and 9 becomes 0. Values further out are not wrapped
        /// again.
        /// </summary>
        static int InTable(int c)
        {
            if(c<0) { c = 8; }
            if(c>8) { c = 0; }
            return c;
        }

        /// <summary>
        /// Shift turns a typed digit into a pencil mark and makes the arrow keys move the digit
        /// pad's selection instead of the grid's.
        /// </summary>
        void GamePadUC_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys k = e.KeyCode;
            bool sh = e.Modifiers == Keys.Shift;

            int n = utl.KeyToNumber(k);
            if (n != -1)
            {
                OnNumber(n, sh);
                return;
            }

            // Keys.Return and Keys.Enter have the same value, so this matches Enter, which enters
            // the digit pad's current number.
            if (k == (Keys.Return | Keys.Enter))
            {
                OnNumber(digitsPad.Number, sh);
                return;
            }

            if (k != Keys.Tab && utl.IsArrowKey(k))
            {
                MoveSelection(k, sh);
                return;
            }     
        }

        void MoveSelection(Keys key, bool shift)
        {
            if (key == Keys.Left)
            {
                if (shift)
                {
                    digitsPad.MoveSelection(key);
                    return;
                }
                else
                {
                    this.MoveSelection(-1, 0);
                    return;
                }
            }

            if (key == Keys.Right)
            {
                if (shift)
                {
                    digitsPad.MoveSelection(key);
                    return;
                }
                else
                {
                    this.MoveSelection(1, 0);
                    return;
                }
            }

            if (key == Keys.Up)
            {
                if (shift)
                {
                    digitsPad.MoveSelection(key);
                    return;
                }
                else
                {
                    this.MoveSelection(0, -1);
                    return;
                }
            }

            if (key == Keys.Down)
            {
                if (shift)
                {
                    digitsPad.MoveSelection(key);
                    return;
                }
                else
                {
                    this.MoveSelection(0, 1);
                    return;
                }
            }
        }

        /// <summary>
        /// Keys forwarded from the digit pad. Tab hands focus back through OnSetFocus, arrows move
        /// the grid selection with shift ignored, and Shift with a digit enters a pencil mark.
        /// </summary>
        void DigitsPad_OnKey(Keys key, Keys modifiers)
        {
            if (key == Keys.Tab)
            {
                if (OnSetFocus != null)
                {
                    OnSetFocus();
                }

                return;
            }
            else
            if (utl.IsArrowKey(key))
            {
                this.MoveSelection(key, false);
                return;
            }

            int n = utl.KeyToNumber(key);
            if (n != -1)
            {
                this.OnNumber(n, modifiers == Keys.Shift);
                return;
            }
        }

        /// <summary>
        /// The first click on a cell only selects it. A click on the already selected cell enters
        /// the pad number, as a pencil mark for the right button or with Shift held. The digit pad
        /// is shown after every click.
        /// </summary>
        void Tb_MouseClick(object sender, MouseEventArgs e)
        {
            int row = -1;
            int col = -1;
            GetCell(e.Location, ref row, ref col);

            bool DoClick = map.Selected.row == row && map.Selected.col == col;

            if(DoClick==false)
            {
                map.Select(row, col);
                InvalidateCell(row, col);
            }

            if (DoClick)
            {
                OnNumber(digitsPad.Number, (e.Button == MouseButtons.Right) || (Control.ModifierKeys==Keys.Shift));
            }

            ShowDigitsPad();
        }

        /// <summary>
        /// A point outside the grid leaves -1, and Limit clamps it to 0..8.
        /// </summary>
        void GetCell(Point p, ref int row, ref int col)
        {
        	// Scans the rows and columns by adding up their sizes and keeps the index whose span
        	// contains the point.
        	int[] heights = tb.GetRowHeights();
            int[] widths  = tb.GetColumnWidths();

            int stop_y = 0;
            int height = 0;
            for (int r = 0; r!=heights.Length; r++)
            {
                height = heights[r];
                if (p.Y >= stop_y && p.Y < (stop_y + height)) { row = r; }
                stop_y += height;
            }

                stop_y = 0;
                int width = 0;
                for (int c = 0; c != widths.Length; c++)
                {
                    width = widths[c];
                    if (p.X >= stop_y && p.X < (stop_y + width)) { col = c; }

                    stop_y += width;
                }

            row = utl.Limit(row, 0, 8);
            col = utl.Limit(col, 0, 8);
        }

        void Tb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnNumber(digitsPad.Number, (e.Button == MouseButtons.Right) || (Control.ModifierKeys == Keys.Shift));
        }

        /// <summary>
        /// Ctrl+wheel changes only the saved font-height offset, in steps of 0.5. Clearing Font
        /// makes the next paint rebuild it from the setting. Without Ctrl, the wheel cycles the pad
        /// number from 9 to 1 and back.
        /// </summary>
        void Tb_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                if (e.Delta != 0)
                {
                    if (FirstInstance)
                     {
                            try {
                            float add = Properties.Settings.Default.FontHeightAdd;

                            if (e.Delta > 0) { add += 0.5f; } else { add -= 0.5f; }

                            Properties.Settings.Default.FontHeightAdd = add;

                            Font = null;

                            Invalidate();    
                           
                        }
                        catch (Exception)
                        { 

                        }


                    }
                }

            }
            else
            {
                int n = digitsPad.Number;

                n += (e.Delta > 0) ? 1 : -1;

                if (n < 1)
                {
                    n = 9;
                }
                else
                if (n > 9)
                {
                    n = 1;
                }

                digitsPad.Number = n;
            }
        }

        /// <summary>
        /// Ensures the digit pad is placed only on its first showing; later showings keep wherever
        /// it has been moved.
        /// </summary>
        bool showDigitsPad_first=true;

        void ShowDigitsPad()
        {
            if(showDigitsPad_first)
            {
                showDigitsPad_first = false;
                // Places the pad just right of this control, converting through the parent because
                // Location is in parent coordinates.
                Point p = this.Location;
                p.X += this.Width;
                p = Parent.PointToScreen(p);
                digitsPad.Location = p;
            }
            
            digitsPad.Show();
        }

        /// <summary>
        /// Returns null instead of throwing when the font cannot be created, and callers fall back
        /// to another font.
        /// </summary>
        internal Font CreateFont(float h, bool bold)
        {
            Font F=null;

            try
            {
                F = new Font(tb.Font.FontFamily, h, (bold)? FontStyle.Bold : FontStyle.Regular);
            }
            catch (Exception) { }

            return F;
        }
  
        /// <summary>
        /// Built on first use from the table font size plus the saved height offset, in the bold
        /// setting. If creation fails, the table font is used with only the style changed. Every
        /// rebuild is also pushed to the digit pad. Setting it also clears the pencil font, since
        /// that font derives from this one.
        /// </summary>
        Font Font
        {
            get {
                if(font==null)
                {
                    float add = Properties.Settings.Default.FontHeightAdd;

                    font = CreateFont(tb.Font.Size + add, Properties.Settings.Default.BoldFont);

                    if (font == null)
                    {
                        font = new Font(tb.Font,
                                        (Properties.Settings.Default.BoldFont) ? FontStyle.Bold : FontStyle.Regular);
                    }

                    digitsPad.Font = font;
                }

                return font;
            }

            set {
                fontTmp = null;
                font = value;
            }
        }

        /// <summary>
        /// Pencil digits use the main font's family at 30% of its size; for example, 20 pt gives 6
        /// pt.
        /// </summary>
        Font FontTmp
        {
            get {
                if (fontTmp == null)
                {
                    Font f = Font;
                    fontTmp = new Font(f.FontFamily, f.Size*0.30f, FontStyle.Regular);
                }

                return fontTmp;
            }
        }

        Brush GetBrush(ref SolidBrush b, Color c)
        {
            return utl.GetBrush(ref b, c);
        }
    
        /// <summary>
        /// Drops both cached fonts so the next paint picks up changed settings; brushes are left as
        /// they are.
        /// </summary>
        internal void ApplySettings()
        {
            font = null;
            fontTmp = null;

            Invalidate(); 
        }

        /// <summary>
        /// Paints one cell in layers: the box background, an error or frozen/possible mark, the
        /// same-number mark, the focus frame, and then the digit or pencil marks. Later layers draw
        /// over earlier ones.
        /// </summary>
        void Tb_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // The background alternates by 3×3 box like a checkerboard. The centre box and the
            // four corner boxes use the first color, while the four edge-middle boxes keep false.
            // For example, row 4 column 0 and row 0 column 4 both use the second color.
            bool field_a = false;

            if (e.Row >= 3 && e.Row <= 5)
            {
                if(e.Column>=3 && e.Column<=5)
                {
                    field_a = true;
                }
            }
            else
            if (e.Column >= 3 && e.Column <= 5)
            {
                field_a = false;
            }
            else
            {
                field_a = true;
            }

            Cell cell = map[e.Row, e.Column];

            Brush field = (field_a) ? GetBrush(ref brushField1, Properties.Settings.Default.ColorField_1) : GetBrush(ref brushField2, Properties.Settings.Default.ColorField_2);

            g.FillRectangle(field, e.CellBounds);

            // An error mark replaces the frozen and highlight marks. Those marks are also hidden
            // while the solver runs.
            if (cell.err)
            {
                Mark(e, GetBrush(ref brushErrorCell, Properties.Settings.Default.ColorErrorCell));
            }
            else
            {
                if (cell.frozen && HighLightFrozenCells && AutoPlay==false)
                {
                    Mark(e, GetBrush(ref brushFrozenCells, Properties.Settings.Default.ColorFrozenCells));
                }
                else
                    if (cell.frozen && prompt.PossibleCells && AutoPlay == false)
                {
                    Mark(e, GetBrush(ref brushPossibleCells, Properties.Settings.Default.ColorPossibleCells));
                }

                if (cell.highlight && HighlightSameNumbers && AutoPlay==false)
                {
                    Mark(e, GetBrush(ref brushPossibleCells, Properties.Settings.Default.ColorPossibleCells));
                }
            }
            
            if (cell.Selected)
            {
                Rectangle r = e.CellBounds;
                utl.DrawFocus(g, r , ref penCursor);
            }


            // Color priority is pencil, then solver-filled, then given, then player number.
            Brush brush = (cell.Tmp) ? 
                          GetBrush(ref brushTmp, Properties.Settings.Default.ColorTmpNumber)
                         : (cell.auto) ? 
                            GetBrush(ref brushAuto, Properties.Settings.Default.ColorAutoNumber)
                            : (cell.fix) ? 
                                GetBrush(ref brushFixed, Properties.Settings.Default.ColorFixedNumber) 
                                : GetBrush(ref brushGame, Properties.Settings.Default.ColorGameNumber);


            if (cell.Tmp)
            {
                if (Properties.Settings.Default.TmpNumberInLine)
                {
                    string draw_text = cell.DisplayText;

                    Rectangle r2 = e.CellBounds;
                    r2.Inflate(-4, -4);
                    r2.Offset(-1, -1);
                    RectangleF rect = new RectangleF(r2.X, r2.Y, r2.Width, r2.Height);
                    StringFormat string_format = new StringFormat();
                    string_format.Alignment = StringAlignment.Near;
                    string_format.LineAlignment = StringAlignment.Near;
                    g.DrawString(draw_text, FontTmp, brush, rect, string_format);

                }
                else
                {
                    Rectangle rect = e.CellBounds;
                    rect.Inflate(-8, -4);
                    rect.Offset(-1, -1);
                    RectangleF r = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);

                    StringFormat st = new StringFormat();

                    // Each pencil digit goes to a spot in a 3×3 layout within the cell, laid out
                    // like a numeric keypad. 1–3 sit at the bottom, 4–6 in the middle and 7–9 at
                    // the top, with 1, 4 and 7 on the left. For example, 7 is drawn top-left and 5
                    // in the centre.
                    List<int> arr = cell.TmpNumbers;

                    for (int j = 0; j < arr.Count; j++)
                    {
                        int v = arr[j];

                        switch (v)
                        {
                            case 1:
                            case 2:
                            case 3:
                                st.LineAlignment = StringAlignment.Far;
                                break;
                            case 4:
                            case 5:
                            case 6:
                                st.LineAlignment = StringAlignment.Center;
                                break;
                            default:
                                st.LineAlignment = StringAlignment.Near;
                                break;
                        }

                        switch (v)
                        {
                            case 1:
                            case 4:
                            case 7:
                                st.Alignment = StringAlignment.Near;
                                break;
                            case 2:
                            case 5:
                            case 8:
                                st.Alignment = StringAlignment.Center;
                                break;
                            default:
                                st.Alignment = System.Drawing.StringAlignment.Far;
                                break;
                        }

                        g.DrawString(v.ToString(), 
                                     FontTmp,
                                     brush,
                                     r, 
                                     st);
                    }
                }

                // Pencil cells stop here, so the large digit below is drawn only for cells without
                // pencil marks.
                return;
            }


                string draw_string = cell.DisplayText;

                Rectangle rect_num = e.CellBounds;

                rect_num.Offset(0, 1);

                RectangleF r_num = new RectangleF(rect_num.X, rect_num.Y, rect_num.Width, rect_num.Height);

                StringFormat num_format = new StringFormat();
                num_format.Alignment = StringAlignment.Center;
                num_format.LineAlignment = StringAlignment.Center;
                 
                // During the victory animation, listed cells get a random colored disc and a
                // random digit each time they repaint.
                if (random.IndexOf(cell) != -1)
                {
                    Color draw_brush_color = Color.FromKnownColor((KnownColor)(utl.LimitRandom(rnd.Next(), 173) + 1));

                    using (SolidBrush b = new SolidBrush(draw_brush_color)) { Mark(e, b); }
                    draw_string = (utl.LimitRandom(rnd.Next(), 9) + 1).ToString();

                }

                g.DrawString(draw_string, Font, brush, r_num, num_format);

        }

        /// <summary>
        /// Shrinks the cell by 5 px per side and shifts it up-left by 1 px, so the disc stays
        /// inside the grid lines.
        /// </summary>
        static void Mark(TableLayoutCellPaintEventArgs e, Brush b)
        {
            Rectangle rect = e.CellBounds;
            rect.Inflate(-5, -5);
            rect.Offset(-1, -1);
            e.Graphics.FillEllipse(b, rect);
        }

        void InvalidateCell(int r, int c)
        {
            Rectangle rect = CellBounds(r, c);

            tb.Invalidate(rect);
        }

        void InvalidateCell(Cell cell)
        {
            InvalidateCell(cell.row, cell.col);
        }

        /// <summary>
        /// Origin is the sum of the sizes of the rows and columns before the cell; for example, row
        /// 2 starts at heights[0] + heights[1]. The 5 px added to each side makes an invalidation
        /// also cover the edge of the focus frame and marks.
        /// </summary>
        Rectangle CellBounds(int r, int c)
        {
            int[] heights = tb.GetRowHeights();
            int[] widths = tb.GetColumnWidths();

            Point ori = new Point();
            for(int j=0; j!=r; j++) { ori.Y += heights[j]; }

            for (int j = 0; j != c; j++) { ori.X += widths[j]; }

            Size size = new Size();

            size.Width = widths[c]   + 5;
            size.Height = heights[r] + 5;

            return new Rectangle(ori, size);
        }

        #region AutoPlay

        /// <summary>
        /// Pauses only when animation is on, for SleepValue tenths of a second; for example, 2
        /// gives 200 ms.
        /// </summary>
        void sleep()
        {
            if (Animate)
            {
                if(SleepValue != 0) { Thread.Sleep(SleepValue * 100); }
            }
        }

        /// <summary>
        /// Backtracking solver. It tries each value allowed at the position, writes it straight
        /// into the map on this thread, and clears it again if the deeper call fails. A position
        /// whose ix is -1 ends the walk and counts as solved. At depth 1 the given position is not
        /// used; the search restarts from a fresh iterator's first position at depth 0, so depth
        /// only alternates between 0 and 1.
        /// </summary>
        bool autoPlay(IterSimple it, Pos cell, int depth)
        {
            if(cell.ix == -1) { return true; }

            if (depth == 1)
            {
                return autoPlay(depth);
            }

            sleep();

            bool bret = false;

            List<int> posval = map.GetPossibleValues(cell);

            // A position with no allowed values is a dead end; it is shown briefly when animating
            // and reported as failure.
            if (posval.Count == 0)
            {
                if (Animate) { ui_invoke(() => map.Select(cell.row, cell.col)); }
                if (Animate) { ui_invoke(() => InvalidateCell(cell.row, cell.col)); }

                sleep();
            }
            else
            {
                foreach (int i in posval)
                {
                    if (Animate) { ui_invoke(() => map.Select(cell.row, cell.col)); }

                    map.SetNumber(cell.row, cell.col, i);
                    // Cleared because the value was placed by the solver and has not yet been
                    // checked against its peers.
                    map[cell.row, cell.col].err = false;

                    if (Animate) { ui_invoke(() => InvalidateCell(cell.row, cell.col)); }

                    // A stop request counts as success, so the recursion unwinds at once and keeps
                    // the numbers placed so far.
                    if (autoPlayRunning == false || autoPlay(it, it.next(cell), depth + 1))
                    {
                        bret = true;
                        break;
                    }
                    else
                    {
                        if (Animate) { ui_invoke(() => map.Select(cell.row, cell.col)); }

                        map.SetNumber(cell.row, cell.col, 0);

                        if (Animate) { ui_invoke(() => InvalidateCell(cell.row, cell.col)); }

                        sleep();
                    }
                }
            }

            return bret;
        }

        /// <summary>
        /// Starts each pass from the iterator's first position at depth 0.
        /// </summary>
        bool autoPlay(int depth)
        {
            IterSimple it = new IterSimple(map);
            Pos cell = it.first();
            return autoPlay(it, cell, 0);
        }

        /// <summary>
        /// Runs on a worker thread. It changes the map itself; whatever touches the controls is
        /// marshalled back through ui_invoke.
        /// </summary>
        void AutoPlayThreadFun()
        {
            bool result_found = autoPlay(0);
            ui_invoke(AnalizeErrors);

            // Running is cleared before the thread field, so the AutoPlay getter stays true until
            // the field is nulled.
            autoPlayRunning = false;

            map.Mode = MODE.Play;

            ui_invoke(tb.Invalidate);

            autoPlayThread = null;

            // Raised directly on the worker thread, not through Invoke, with whether the grid
            // ended up full.
            if (OnAutoPlayFinished != null) { OnAutoPlayFinished(map.IsFull); }

            ui_invoke(ThreadFinished);
        }

        /// <summary>
        /// Runs a step of the solver on the UI thread. Invoke is skipped while closing, because the
        /// control's handle may already be gone and Invoke would throw.
        /// </summary>
        void ui_invoke(Action a)
        {
            if (!Closing) { Invoke(a); }
        }

        void ThreadFinished()
        {
            tb.Cursor = Cursors.Arrow;
            ResetFrozen();
        }

        /// <summary>
        /// A stopped solver counts as running until its thread has ended, so it cannot be started
        /// again while the old run unwinds.
        /// </summary>
        internal bool AutoPlay
        {
            // Starting clears the board (all numbers in design mode, non-given numbers in play
            // mode), tells the controller, drops frozen marks and starts the worker. Stopping only
            // lowers the flag that the recursion checks; the worker then unwinds and finishes on
            // its own.
            get { return autoPlayRunning || autoPlayThread != null; }
            set
            {
                if (autoPlayRunning != value)
                {
                    if (value)
                    {
                        Clear();

                        gc.OnAutoPlay();

                        ResetFrozen();

                        autoPlayRunning = true;
                        map.Mode = MODE.Auto;

                        autoPlayThread = new Thread(AutoPlayThreadFun);
                        autoPlayThread.Start();

                    }
                    else
                    {
                        autoPlayRunning = false;
                        map.Mode = MODE.Play;
                        tb.Cursor = Cursors.Arrow;
                    }
                    
                }
            }
        }

        #endregion

        void GetCellPositions(List<Pos> ret)
        {
            foreach (Cell c in map)
            {
                ret.Add(new Pos(c.row, c.col));
            }
        }

        /// <summary>
        /// Marks the cell and every peer holding the same non-zero number. Duplicates count only
        /// when cell-error prompting is on or the grid is full. Peers are only ever set here, never
        /// cleared; each peer's own flag is settled when its own pass runs. With no conflict and
        /// empty-cell prompting on, a cell with no allowed values is also an error.
        /// </summary>
        void _AnalizeErrors(Pos cell)
        {
            bool PROMPT = PromptCellErrors || map.IsFull;

            bool det = false;

            int number = map[cell.row, cell.col].Number;

            List<Pos> Around = new List<Pos>();

            map.GetAllOf(cell, true, Around);

            foreach (Pos p in Around)
            {
                int test = map[p.row, p.col].Number;

                if ((number == test && number != 0) && PROMPT)
                {
                    if (map[p.row, p.col].err == false)
                    {
                        map[p.row, p.col].err = true;
                        InvalidateCell(p.row, p.col);
                    }

                    det = true;
                }
            }

            if (det == false && PromptEmptyCellErrors)
            {
                if (map.GetPossibleValues(cell).Count == 0) { det = true; }
            }

            // Only a change in the flag triggers a redraw.
            if (map[cell.row, cell.col].err != det)
            {
                map[cell.row, cell.col].err = det;
                InvalidateCell(cell.row, cell.col);
            }
        }

        /// <summary>
        /// Runs the check for all 81 cells. Because a duplicate marks both cells, every conflicting
        /// pair still ends flagged whichever cell is checked first.
        /// </summary>
        internal void AnalizeErrors()
        {
            List<Pos> Cells = new List<Pos>();
            GetCellPositions(Cells);

            foreach (Pos p in Cells)
            {
                _AnalizeErrors(p);
            }
        }

        /// <summary>
        /// In design mode every number is cleared; in play mode the givens stay. Pencil marks, undo
        /// history and the status line are always cleared, and then errors, highlights and hints
        /// are rebuilt.
        /// </summary>
        internal bool Clear()
        {
            foreach (Cell c in map)
            {
                if (DesignMode)
                {
                    map.SetNumber(c.row, c.col, 0);
                }
                else
                if (c.fix == false)
                {
                    map.SetNumber(c.row, c.col, 0);
                }

                if (c.Tmp)
                {
                    map.SetTmpNumber(c.row, c.col, 0);
                }
            }

            undo.Clear();
            AnalizeErrors();
            Highlight();
            ShowPossibleOrSoleNumbersInTmp();

            tb.Invalidate();

            status = "";

            return true;
        }

        internal void ClearTmpNumbers()
        {
            foreach (Cell c in map)
            {
                if (c.Tmp)
                {
                    map.SetTmpNumber(c.row, c.col, 0);
                }
            }

            tb.Invalidate();
        }

        /// <summary>
        /// The stored point moves only after the pointer has gone more than 15 px on either axis
        /// since the last update.
        /// </summary>
        private void Tb_MouseMove(object sender, MouseEventArgs e)
        {
            if (System.Math.Abs(mousePos.X - e.Location.X) > 15 ||
                   System.Math.Abs(mousePos.Y - e.Location.Y) > 15)
            {
                mousePos = e.Location;
            }
        }

        Point       mousePos = new Point();
        Random      rnd = new Random();

        private void timerToolTip_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs every 20 ms, keeping its tick count in the timer's Tag. The status switches between
        /// asterisks and the message every 16 ticks, since iter &amp; 16 flips then; ticks 1–15
        /// show asterisks and 16–31 the message. Each tick toggles seven random cells in the
        /// animation list. Cells are added only in the first 256 ticks, so after that the list
        /// drains, and at 512 ticks it is emptied.
        /// </summary>
        private void timerVictory_Tick(object sender, EventArgs e)
        {
            if (timerVictory.Tag == null) { timerVictory.Tag = 0; }

            int iter = (int)timerVictory.Tag + 1;

            bool blink = ((iter & 16) == 0);

            status = (blink) ? "* * * * * *" : "Победа!";

            int max_iter = 512;

            if (iter < max_iter)
            {
                for (int i = 0; i < 7; i++)
                {
                    int ix = utl.LimitRandom(rnd.Next(), 9);
                    int iy = utl.LimitRandom(rnd.Next(), 9);
                    Cell c = map[ix, iy];

                    if (random.IndexOf(c) == -1)
                    {
                        if (iter < max_iter/2)
                        {
                            random.Add(c);
                        }
                    }
                    else
                    {
                        random.Remove(c);
                    }

                    InvalidateCell(c);
                }
            }
            else
            {
                random.Clear();
            }

            // An empty list ends the animation, resetting the count, stopping the timer and
            // clearing the status.
            if (random.Count == 0)
            {
                iter = 0;
                timerVictory.Enabled = false;
                status = "";
                Invalidate();
            }

            timerVictory.Tag = iter;
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private System.Windows.Forms.Timer timerToolTip;
        private System.Windows.Forms.Timer timerVictory;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Creates the two timers with their intervals: 500 ms for the tooltip timer and 20 ms for
        /// the victory timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timerToolTip = new System.Windows.Forms.Timer(this.components);
            this.timerVictory = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerToolTip
            // 
            this.timerToolTip.Interval = 500;
            this.timerToolTip.Tick += new System.EventHandler(this.timerToolTip_Tick);
            // 
            // timerVictory
            // 
            this.timerVictory.Interval = 20;
            this.timerVictory.Tick += new System.EventHandler(this.timerVictory_Tick);
            // 
            // GamePadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GamePadUC";
            this.Size = new System.Drawing.Size(250, 250);
            this.Load += new System.EventHandler(this.GamePadUC_Load);
            this.ResumeLayout(false);

        }
        
        #endregion
        #endregion

    }
}
