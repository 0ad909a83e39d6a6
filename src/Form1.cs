/*
 * Main window of a Sudoku game. It places a GamePadUC board and a DigitsPadUC keypad into a split
 * container and turns menu clicks into property changes on the board; ui_update then re-derives
 * every menu item's Checked and Enabled state from the board. The first instance restores and
 * saves the last map text through application settings. Duplicates are built from a parent form,
 * copy its map and prompt settings, and subscribe to the parent's OnCloseSubInstances, so they
 * close when the parent starts auto-solve, opens a file or enters design mode. Auto-solve
 * completion comes back through Invoke.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Sudoku
{
    public partial class Form1 : Form
    {
        #region red instance
        /// <summary>
        /// Shorthand for the static GameControl.gc; in this class only bnClear_Click uses it.
        /// </summary>
        GameControl gc { get { return GameControl.gc; } }
        #endregion

        #region create
        /// <summary>
        /// Each duplicate made from this form subscribes here, so raising it closes every
        /// duplicate; a closing duplicate first raises its own event, which closes duplicates of
        /// duplicates in turn.
        /// </summary>
        internal event Action OnCloseSubInstances;
        public Form1()
        {
            InitializeComponent();

            Text = Application.ProductName;

            digitsUC = new DigitsPadUC();
            // The keypad must exist before the board, because the board constructor takes it; both
            // are moved into the split panels only in Form1_Load.
            gameUC = new GamePadUC(new Map(), digitsUC);
        }

        // subinstances cstr
        public Form1(Form1 parentInstance)
            : this()
        {
            // Runs after this(), so gameUC already exists. The prompt settings are taken through
            // Clone() rather than by sharing the parent's object, and the mode is copied last,
            // after the map text is in place.
            gameUC.map.MapName = parentInstance.gameUC.map.MapName;
            gameUC.MapText = parentInstance.gameUC.MapText;
            gameUC.prompt = parentInstance.gameUC.prompt.Clone();
            gameUC.PlayMode = parentInstance.gameUC.PlayMode;

            // Titles the copy with its instance index plus one; for example, index 1 shows "2".
            Text = (gameUC.InstanceIndex + 1).ToString(); // temporary

            //отцепить дочерние формы при закрывании
            parentInstance.OnCloseSubInstances += ParentInstance_OnCloseSubInstances;
            // Removes the handler when this form closes, so a later close request from the parent
            // no longer reaches this closed form.
            FormClosed += (s, e) => parentInstance.OnCloseSubInstances -= ParentInstance_OnCloseSubInstances;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            status.Text = "";
            help.Text = "";

            //вешание обработчиков обратного вызова
            gameUC.OnStatus += Uc_OnStatus;
            gameUC.OnAutoPlayFinished += Uc_OnAutoPlayFinished;
            gameUC.OnSetFocus += Uc_OnSetFocus;
            gameUC.OnUIUpdate += GameUC_OnUIUpdate;

            // сдвигаем панели клавиатуры в SplitContainer
            gameUC.Parent = split.Panel1;
            gameUC.Dock = DockStyle.Fill;
            digitsUC.Parent = split.Panel2;
            digitsUC.Dock = DockStyle.Fill;

            // установка пользовательских свойств и подгрузка последней карты
            if (FirstInstance)
            {
                // Only the first instance restores the saved map, and it enters play mode only
                // when that map is non-empty.
                gameUC.MapText = Properties.Settings.Default.LastMapText;
                if (!gameUC.map.IsEmpty)
                    gameUC.PlayMode = true;
                
                // подгружаем "вчера разгаданную" карту
                try
                {
                    if (!gameUC.map.IsEmpty)
                    {
                        // The try/catch means any failure while reading the name leaves the
                        // default name and title instead of aborting Load.
                        OpenForm d = new OpenForm(); // присутствие объекта обеспечит подгрузку имени карты
                        gameUC.map.MapName = d.MapName;
                        Text = gameUC.map.MapName.Text;
                    }
                }
                catch (Exception) { }
            }

            // Syncs the menus with whatever state was restored above.
            ui_update();
        }
        private void GameUC_OnUIUpdate()
        {
            ui_update();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is set before auto-play is turned off because Uc_OnAutoPlayFinished checks
            // it and then skips Invoke into a form that is going away.
            gameUC.Closing = true;
            gameUC.AutoPlay = false;
        }
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shared static counter; bnClear_Click relies on it being 1 when only this window is
            // open.
            GamePadUC.InstanceCount--;

            if (FirstInstance)
            {
                // Only the first instance persists its map text, so closing a duplicate never
                // overwrites the saved map.
                Properties.Settings.Default.LastMapText = gameUC.MapText;
                Properties.Settings.Default.Save();
            }
        }
        private void CloseSubInstances()
        {
            // Without duplicates there are no subscribers and the event is null.
            if(OnCloseSubInstances != null)
                OnCloseSubInstances();
        }
        private void ParentInstance_OnCloseSubInstances()
        {
            // Closes this form's own duplicates before closing itself.
            CloseSubInstances();
            Close();
        }

        private void Uc_OnSetFocus()
        {
            Focus();
        }
        private void Uc_OnStatus(string text)
        {
            status.Text = text;
            status.Invalidate();

            // Pumps pending messages so the new text is painted even if the caller keeps the UI
            // thread busy before returning.
            Application.DoEvents();
        }
        #endregion

        #region UI enable management
        private bool FirstInstance { get { return gameUC.FirstInstance; } }

        /// <summary>
        /// Every handler that changes board state calls this afterwards. Duplicates (FirstInstance
        /// false) lose auto-play, mode, settings and the file items. During auto-play the file,
        /// mode, map and prompt menus are disabled and only Stop is enabled.
        /// </summary>
        private void ui_update()
        {
            //режим
            bnDesign.Checked = gameUC.DesignMode;
            bnDesign.Enabled = gameUC.map.MapName.IsEditable;
            bnPlay.Checked = gameUC.PlayMode;

            // чекбоксы под-системы "Сдаюсь"
            bnAuto.Enabled = gameUC.PlayMode;
            cbAnimate.Checked = gameUC.Animate;

            // чекбоксы под-системы подсказки
            cbPrompt.Checked = gameUC.prompt.PossibleNumbersOnDigitsPad;

            cbShowCellErrors.Checked = gameUC.PromptCellErrors;
            cbPromptSameNumbers.Checked = gameUC.HighlightSameNumbers;
            cbPromptFrozenCells.Checked = gameUC.HighLightFrozenCells;
            cbPromptPossibleCells.Checked = gameUC.HighLightPossibleCells;
            cbShowEmptyCellError.Checked = gameUC.PromptEmptyCellErrors;
            cbPromptPossibleNumbers.Checked = gameUC.PromptPossibleNumbers;
            cbPromptSoleNumbers.Checked = gameUC.PromptSoleNumbers;

            // Index 0 is the first cbSleep entry ("10") and 9 is the last ("1"); writing the same
            // index back from SelectedIndexChanged leaves the value unchanged.
            cbSleep.SelectedIndex = gameUC.SleepValue;

            //авто
            menuAutoPlay.Enabled = gameUC.PlayMode && FirstInstance;
            bnAuto.Enabled = gameUC.PlayMode && !gameUC.AutoPlay;
            // Stop is both visible and enabled only while the solver runs.
            bnStop.Enabled = bnStop.Visible = gameUC.AutoPlay;
            
            // меню
            menuFile.Enabled = !gameUC.AutoPlay;
            menuMode.Enabled = !gameUC.AutoPlay && FirstInstance;
            bnUndo.Enabled = gameUC.IsUndoEnabled;
            bnSettings.Enabled = FirstInstance;
            bnOpen.Enabled = FirstInstance;
            bnSave.Enabled = FirstInstance;
            bnNew.Enabled = FirstInstance;
            // Duplicating is allowed only in play mode and only when the map has no auto-filled
            // numbers.
            bnDuplicate.Enabled = gameUC.PlayMode && !gameUC.map.HasAutoNumbers;

            // карта
            menuMap.Enabled = !gameUC.AutoPlay;
            
            // подсказка
            menuPrompt.Enabled = !gameUC.AutoPlay;
        }
        #endregion

        #region main panel
        /// <summary>
        /// Duplicates are closed before solving starts, then AutoPlay starts the solve and
        /// ui_update locks the menus.
        /// </summary>
        private void bnAuto_Click_1(object sender, EventArgs e)
        {
            CloseSubInstances();
            
            status.Text = "Думаю...";
            gameUC.AutoPlay = true;

            ui_update();
        }

        /// <summary>
        /// Delegate type used by Invoke to call _OnAutoPlayFinished on the form's thread, where it
        /// re-highlights the selected number and reports success or failure.
        /// </summary>
        public delegate void OnAutoPlayFinished(bool ok);
        private void _OnAutoPlayFinished(bool ok)
        {
            bnStop.Enabled = false;
            bnAuto.Enabled = true;
            gameUC.Highlight(gameUC.map.Selected.Number);
            gameUC.Invalidate();
            status.Text = ok ? "Полюбуйтесь!" : "Не могу решить...";
            
            ui_update();
        }
        private void Uc_OnAutoPlayFinished(bool ok)
        {
            // Invoke marshals the call to the form's thread and waits for it to finish; it is
            // skipped once Closing is set.
            if(!gameUC.Closing)
                Invoke(new OnAutoPlayFinished(_OnAutoPlayFinished), ok);
        }
        private void bnStop_Click_1(object sender, EventArgs e)
        {
            gameUC.AutoPlay = false;
        }

        #endregion

        #region menu file
        private void bnOpen_Click(object sender, EventArgs e)
        {
            // Play mode is switched off before the dialog opens. Because of short-circuiting,
            // Clear() runs only after OK, and the map loads only if Clear() returns true;
            // otherwise the board stays in design mode. The dialog is disposed in every case.
            CloseSubInstances();
            gameUC.PlayMode = false;
            OpenForm o = new OpenForm();
            
            if (o.ShowDialog() == DialogResult.OK && gameUC.Clear())
            {
                gameUC.MapText = o.MapText;
                gameUC.map.MapName = o.MapName;
                Text = gameUC.map.MapName.Text;
                status.Text = "";
                gameUC.PlayMode = true;

                ui_update();
            }
            o.Dispose();
        }
        #endregion

        #region prompt

        private void cbPrompt_Click(object sender, EventArgs e)
        {
            // These items have no CheckOnClick, so each handler writes the negation of the current
            // Checked to the board, and ui_update reads the new value back.
            gameUC.prompt.PossibleNumbersOnDigitsPad = !cbPrompt.Checked;
            ui_update();
        }
        private void cbShowCellErrors_Click(object sender, EventArgs e)
        {
            gameUC.PromptCellErrors = !cbShowCellErrors.Checked;
            ui_update();
        }
        private void cbShowEmptyCellError_Click(object sender, EventArgs e)
        {
            gameUC.PromptEmptyCellErrors = !cbShowEmptyCellError.Checked;
            ui_update();
        }
        private void cbAnimate_Click(object sender, EventArgs e)
        {
            gameUC.Animate = !cbAnimate.Checked;
            // Only this handler changes cbSleep.Enabled, tying the speed list to Animate.
            cbSleep.Enabled = gameUC.Animate;
            ui_update();
        }
        #endregion

        #region menu mode

        private void rbDesign_Click_1(object sender, EventArgs e)
        {
            CloseSubInstances();
            // Entering design mode always closes duplicates first.
            gameUC.PlayMode = false;
            ui_update();
        }

        private void rbPlay_Click_1(object sender, EventArgs e)
        {
            gameUC.PlayMode = true;
            ui_update();
        }
        #endregion

        #region menu game
        private void bnClear_Click(object sender, EventArgs e)
        {
            gameUC.Clear();
            
            //готовит карту для новой игры
            if (GamePadUC.InstanceCount == 1 && gameUC.PlayMode)
                gc.BeginPlay(gameUC.prompt.All);

            ui_update();
        }

        private void cbPromptSameNumbers_Click(object sender, EventArgs e)
        {
            gameUC.HighlightSameNumbers = !cbPromptSameNumbers.Checked;
            ui_update();
        }

        private void cbPromptFrozenCells_Click(object sender, EventArgs e)
        {
            gameUC.HighLightFrozenCells = !cbPromptFrozenCells.Checked;
            ui_update();
        }

        private void cbPromptPossibleCells_Click(object sender, EventArgs e)
        {
            gameUC.HighLightPossibleCells = !cbPromptPossibleCells.Checked;
            ui_update();
        }

        private void cbPromptPossibleNumbers_Click(object sender, EventArgs e)
        {
            // Checked false means the click turns the option on. Turning on possible numbers
            // switches sole numbers off, and the next handler does the reverse; turning either one
            // off leaves the other untouched.
            if(cbPromptPossibleNumbers.Checked == false)
                gameUC.PromptSoleNumbers = false;

            gameUC.PromptPossibleNumbers = !cbPromptPossibleNumbers.Checked;
            ui_update();
        }

        private void cbPromptSoleNumbers_Click(object sender, EventArgs e)
        {
            if (cbPromptSoleNumbers.Checked == false)
                gameUC.PromptPossibleNumbers = false;

            gameUC.PromptSoleNumbers = !cbPromptSoleNumbers.Checked;
            ui_update();
        }

        private void bnDuplicate_Click(object sender, EventArgs e)
        {
            // The duplicate constructor copies this form's state, and the new form is shown
            // without blocking this one.
            Form1 instance = new Form1(this);
            instance.Show();
        }
        #endregion

        #region menu settings
        private void bnSettings_Click(object sender, EventArgs e)
        {
            SettingsForm f = new SettingsForm();
            // Settings are applied live on each OnDesignChanged while the dialog is open, once
            // more after it closes, and only then is the handler removed.
            f.OnDesignChanged += F_OnDesignChanged;
            f.ShowDialog();

            gameUC.ApplySettings();
            digitsUC.ApplySettings();

            f.OnDesignChanged -= F_OnDesignChanged;
            f.Dispose();

            ui_update();
        }

        private void F_OnDesignChanged()
        {
            gameUC.ApplySettings();
            digitsUC.ApplySettings();
        }

        #endregion

        #region menu map
        private void bnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(gameUC.MapText);
            ui_update();
        }

        private void bnPaste_Click(object sender, EventArgs e)
        {
            string text = Clipboard.GetText();
            // A false result means the clipboard text was not accepted as a map; the message then
            // shows in the help label until timerHelp clears it. Victory is checked only after a
            // successful paste.
            if (gameUC.SetMapText(text, gameUC.PlayMode))
            {
                ui_update();
                gameUC.CheckVictory();
                return;
            }

            Help = "Нет карты в буфере обмена!";
        }

        private void bnNew_Click(object sender, EventArgs e)
        {
            // Resets to an empty map in design mode with a fresh MapName; the return value of
            // Clear() is ignored here.
            Text = "";
            gameUC.PlayMode = false;
            gameUC.MapText = Map.EmptyMap;
            gameUC.Clear();
            gameUC.map.MapName = new MapName();

            ui_update();
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            string text = gameUC.MapText;
            OpenForm f = new OpenForm();
            // Save returns the name the board keeps and the title shows.
            gameUC.map.MapName = f.Save(text, gameUC.map.MapName);
            Text = gameUC.map.MapName.Text;
            ui_update();
        }

        private void bnUndo_Click(object sender, EventArgs e)
        {
            gameUC.Undo();
        }

        private void bnRedo_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region menu exit
        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void cbSleep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the list index unchanged as the board's speed value.
            gameUC.SleepValue = cbSleep.SelectedIndex;
        }
        #region resizing
        /// <summary>
        /// Height when a resize drag starts; the font-size hint appears only if the height changed
        /// and this is the first instance.
        /// </summary>
        float prevHeight;
        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
            prevHeight = Height;
            gameUC.ResizeBegin();
        }
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            gameUC.ResizeEnd();
            if (prevHeight != Height && FirstInstance)
                Help = "<Control/Strg + колесо мышки> измененить размера шрифта.";
        }
        #endregion

        #region help
        /// <summary>
        /// Each set restarts timerHelp, so every new message gets the full interval from now before
        /// it is cleared.
        /// </summary>
        private string Help
        {
            get { return help.Text; }
            set
            {
                timerHelp.Stop();
                timerHelp.Start();
                help.Text = value;
            }
        }
        private void timerHelp_Tick(object sender, EventArgs e)
        {
            // Stopping makes the timer one-shot: it clears the text once and waits for the next
            // Help set.
            timerHelp.Stop();
            help.Text = "";
        }
        #endregion
    }
}
