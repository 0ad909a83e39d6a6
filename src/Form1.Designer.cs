namespace Sudoku
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                    this.components = new System.ComponentModel.Container();
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
                    this.menuStrip1 = new System.Windows.Forms.MenuStrip();
                    this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnOpen = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnSave = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnNew = new System.Windows.Forms.ToolStripMenuItem();
                    this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                    this.bnExit = new System.Windows.Forms.ToolStripMenuItem();
                    this.menuMap = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnUndo = new System.Windows.Forms.ToolStripMenuItem();
                    this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                    this.bnCopy = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnPaste = new System.Windows.Forms.ToolStripMenuItem();
                    this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
                    this.bnClear = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnDuplicate = new System.Windows.Forms.ToolStripMenuItem();
                    this.menuMode = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnDesign = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnPlay = new System.Windows.Forms.ToolStripMenuItem();
                    this.menuPrompt = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbShowEmptyCellError = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbShowCellErrors = new System.Windows.Forms.ToolStripMenuItem();
                    this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
                    this.cbPromptSameNumbers = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbPromptFrozenCells = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbPromptPossibleCells = new System.Windows.Forms.ToolStripMenuItem();
                    this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
                    this.cbPrompt = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbPromptPossibleNumbers = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbPromptSoleNumbers = new System.Windows.Forms.ToolStripMenuItem();
                    this.menuAutoPlay = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnAuto = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbAnimate = new System.Windows.Forms.ToolStripMenuItem();
                    this.cbSleep = new System.Windows.Forms.ToolStripComboBox();
                    this.bnStop = new System.Windows.Forms.ToolStripMenuItem();
                    this.bnSettings = new System.Windows.Forms.ToolStripMenuItem();
                    this.statusStrip1 = new System.Windows.Forms.StatusStrip();
                    this.status = new System.Windows.Forms.ToolStripStatusLabel();
                    this.help = new System.Windows.Forms.ToolStripStatusLabel();
                    this.split = new System.Windows.Forms.SplitContainer();
                    this.timerHelp = new System.Windows.Forms.Timer(this.components);
                    this.menuStrip1.SuspendLayout();
                    this.statusStrip1.SuspendLayout();
                    this.split.SuspendLayout();
                    this.SuspendLayout();
                    // 
                    // menuStrip1
                    // 
                    this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
                    this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuMode,
            this.menuMap,
            this.menuPrompt,
            this.menuAutoPlay,
            this.bnStop,
            this.bnSettings});
                    this.menuStrip1.Location = new System.Drawing.Point(0, 0);
                    this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(609, 28);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bnOpen,
            this.bnSave,
            this.bnNew,
            this.toolStripSeparator2,
            this.bnExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(57, 24);
            this.menuFile.Text = "Файл";
            // 
            // bnOpen
            // 
            this.bnOpen.Image = ((System.Drawing.Image)(resources.GetObject("bnOpen.Image")));
            this.bnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnOpen.Name = "bnOpen";
            this.bnOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.bnOpen.Size = new System.Drawing.Size(208, 26);
            this.bnOpen.Text = "Открыть";
            this.bnOpen.Click += new System.EventHandler(this.bnOpen_Click);
            // 
            // bnSave
            // 
            this.bnSave.Image = ((System.Drawing.Image)(resources.GetObject("bnSave.Image")));
            this.bnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnSave.Name = "bnSave";
            this.bnSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.bnSave.Size = new System.Drawing.Size(208, 26);
            this.bnSave.Text = "Сохранить";
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // bnNew
            // 
            this.bnNew.Image = ((System.Drawing.Image)(resources.GetObject("bnNew.Image")));
            this.bnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnNew.Name = "bnNew";
            this.bnNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.bnNew.Size = new System.Drawing.Size(208, 26);
            this.bnNew.Text = "Создать";
            this.bnNew.Click += new System.EventHandler(this.bnNew_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // bnExit
            // 
            this.bnExit.Image = ((System.Drawing.Image)(resources.GetObject("bnExit.Image")));
            this.bnExit.Name = "bnExit";
            this.bnExit.Size = new System.Drawing.Size(208, 26);
            this.bnExit.Text = "Выйти";
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // menuMap
            // 
            this.menuMap.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bnUndo,
            this.toolStripSeparator1,
            this.bnCopy,
            this.bnPaste,
            this.toolStripSeparator3,
            this.bnClear,
            this.bnDuplicate});
            this.menuMap.Name = "menuMap";
            this.menuMap.Size = new System.Drawing.Size(61, 24);
            this.menuMap.Text = "Карта";
            // 
            // bnUndo
            // 
            this.bnUndo.Image = global::Sudoku.Properties.Resources.undo;
            this.bnUndo.Name = "bnUndo";
            this.bnUndo.Size = new System.Drawing.Size(181, 26);
            this.bnUndo.Text = "Отменить";
            this.bnUndo.Click += new System.EventHandler(this.bnUndo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // bnCopy
            // 
            this.bnCopy.Image = global::Sudoku.Properties.Resources.copy;
            this.bnCopy.Name = "bnCopy";
            this.bnCopy.Size = new System.Drawing.Size(181, 26);
            this.bnCopy.Text = "Копировать";
            this.bnCopy.ToolTipText = "Копировать карту в буфер обмена";
            this.bnCopy.Click += new System.EventHandler(this.bnCopy_Click);
            // 
            // bnPaste
            // 
            this.bnPaste.Image = global::Sudoku.Properties.Resources.paste;
            this.bnPaste.Name = "bnPaste";
            this.bnPaste.Size = new System.Drawing.Size(181, 26);
            this.bnPaste.Text = "Вставить";
            this.bnPaste.ToolTipText = "Вставить карту из буфера обмена";
            this.bnPaste.Click += new System.EventHandler(this.bnPaste_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(178, 6);
            // 
            // bnClear
            // 
            this.bnClear.Image = ((System.Drawing.Image)(resources.GetObject("bnClear.Image")));
            this.bnClear.Name = "bnClear";
            this.bnClear.Size = new System.Drawing.Size(181, 26);
            this.bnClear.Text = "Очистить";
            this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
            // 
            // bnDuplicate
            // 
            this.bnDuplicate.Image = global::Sudoku.Properties.Resources.Sudoku2;
            this.bnDuplicate.Name = "bnDuplicate";
            this.bnDuplicate.Size = new System.Drawing.Size(181, 26);
            this.bnDuplicate.Text = "Дублировать";
            this.bnDuplicate.ToolTipText = "Открыть карту в новом окне";
            this.bnDuplicate.Click += new System.EventHandler(this.bnDuplicate_Click);
            // 
            // menuMode
            // 
            this.menuMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bnDesign,
            this.bnPlay});
            this.menuMode.Name = "menuMode";
            this.menuMode.Size = new System.Drawing.Size(68, 24);
            this.menuMode.Text = "Режим";
            // 
            // bnDesign
            // 
            this.bnDesign.Name = "bnDesign";
            this.bnDesign.Size = new System.Drawing.Size(186, 26);
            this.bnDesign.Text = "Редактировать";
            this.bnDesign.Click += new System.EventHandler(this.rbDesign_Click_1);
            // 
            // bnPlay
            // 
            this.bnPlay.Checked = true;
            this.bnPlay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bnPlay.Name = "bnPlay";
            this.bnPlay.Size = new System.Drawing.Size(186, 26);
            this.bnPlay.Text = "Играть";
            this.bnPlay.Click += new System.EventHandler(this.rbPlay_Click_1);
            // 
            // menuPrompt
            // 
            this.menuPrompt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbShowEmptyCellError,
            this.cbShowCellErrors,
            this.toolStripSeparator6,
            this.cbPromptSameNumbers,
            this.cbPromptFrozenCells,
            this.cbPromptPossibleCells,
            this.toolStripSeparator5,
            this.cbPrompt,
            this.cbPromptPossibleNumbers,
            this.cbPromptSoleNumbers});
            this.menuPrompt.Name = "menuPrompt";
            this.menuPrompt.Size = new System.Drawing.Size(93, 24);
            this.menuPrompt.Text = "Подсказка";
            // 
            // cbShowEmptyCellError
            // 
            this.cbShowEmptyCellError.Checked = true;
            this.cbShowEmptyCellError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowEmptyCellError.Name = "cbShowEmptyCellError";
            this.cbShowEmptyCellError.Size = new System.Drawing.Size(400, 26);
            this.cbShowEmptyCellError.Text = "(1)   ошибки в пустых ячейках";
            this.cbShowEmptyCellError.Click += new System.EventHandler(this.cbShowEmptyCellError_Click);
            // 
            // cbShowCellErrors
            // 
            this.cbShowCellErrors.Checked = true;
            this.cbShowCellErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowCellErrors.Name = "cbShowCellErrors";
            this.cbShowCellErrors.Size = new System.Drawing.Size(400, 26);
            this.cbShowCellErrors.Text = "(2)   ошибки в занятых ячейках";
            this.cbShowCellErrors.Click += new System.EventHandler(this.cbShowCellErrors_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(397, 6);
            // 
            // cbPromptSameNumbers
            // 
            this.cbPromptSameNumbers.Checked = true;
            this.cbPromptSameNumbers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPromptSameNumbers.Name = "cbPromptSameNumbers";
            this.cbPromptSameNumbers.Size = new System.Drawing.Size(400, 26);
            this.cbPromptSameNumbers.Text = "(3)   одинаковые ячейки";
            this.cbPromptSameNumbers.Click += new System.EventHandler(this.cbPromptSameNumbers_Click);
            // 
            // cbPromptFrozenCells
            // 
            this.cbPromptFrozenCells.Name = "cbPromptFrozenCells";
            this.cbPromptFrozenCells.Size = new System.Drawing.Size(400, 26);
            this.cbPromptFrozenCells.Text = "(4)   невозможные ячейки";
            this.cbPromptFrozenCells.Click += new System.EventHandler(this.cbPromptFrozenCells_Click);
            // 
            // cbPromptPossibleCells
            // 
            this.cbPromptPossibleCells.Name = "cbPromptPossibleCells";
            this.cbPromptPossibleCells.Size = new System.Drawing.Size(400, 26);
            this.cbPromptPossibleCells.Text = "(5)   возможные ячейки";
            this.cbPromptPossibleCells.Click += new System.EventHandler(this.cbPromptPossibleCells_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(397, 6);
            // 
            // cbPrompt
            // 
            this.cbPrompt.Checked = true;
            this.cbPrompt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrompt.Name = "cbPrompt";
            this.cbPrompt.Size = new System.Drawing.Size(400, 26);
            this.cbPrompt.Text = "(6)   возможные значения (числовая панель)";
            this.cbPrompt.Click += new System.EventHandler(this.cbPrompt_Click);
            // 
            // cbPromptPossibleNumbers
            // 
            this.cbPromptPossibleNumbers.Name = "cbPromptPossibleNumbers";
            this.cbPromptPossibleNumbers.Size = new System.Drawing.Size(400, 26);
            this.cbPromptPossibleNumbers.Text = "(7)   возможные значения";
            this.cbPromptPossibleNumbers.Click += new System.EventHandler(this.cbPromptPossibleNumbers_Click);
            // 
            // cbPromptSoleNumbers
            // 
            this.cbPromptSoleNumbers.Name = "cbPromptSoleNumbers";
            this.cbPromptSoleNumbers.Size = new System.Drawing.Size(400, 26);
            this.cbPromptSoleNumbers.Text = "(8)   однозначные значения";
            this.cbPromptSoleNumbers.Click += new System.EventHandler(this.cbPromptSoleNumbers_Click);
            // 
            // menuAutoPlay
            // 
            this.menuAutoPlay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bnAuto,
            this.cbAnimate,
            this.cbSleep});
            this.menuAutoPlay.Name = "menuAutoPlay";
            this.menuAutoPlay.Size = new System.Drawing.Size(73, 24);
            this.menuAutoPlay.Text = "Сдаюсь";
            // 
            // bnAuto
            // 
            this.bnAuto.Image = ((System.Drawing.Image)(resources.GetObject("bnAuto.Image")));
            this.bnAuto.Name = "bnAuto";
            this.bnAuto.Size = new System.Drawing.Size(187, 26);
            this.bnAuto.Text = "Решить";
            this.bnAuto.Click += new System.EventHandler(this.bnAuto_Click_1);
            // 
            // cbAnimate
            // 
            this.cbAnimate.Name = "cbAnimate";
            this.cbAnimate.Size = new System.Drawing.Size(187, 26);
            this.cbAnimate.Text = "Анимация";
            this.cbAnimate.Click += new System.EventHandler(this.cbAnimate_Click);
            // 
            // cbSleep
            // 
            this.cbSleep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSleep.Items.AddRange(new object[] {
            "10 - очень быстро",
            "9",
            "8 - шустро",
            "7",
            "6",
            "5",
            "4",
            "3",
            "2",
            "1 - медленно"});
            this.cbSleep.Name = "cbSleep";
            this.cbSleep.Size = new System.Drawing.Size(121, 28);
            this.cbSleep.SelectedIndexChanged += new System.EventHandler(this.cbSleep_SelectedIndexChanged);
            // 
            // bnStop
            // 
            this.bnStop.BackColor = System.Drawing.SystemColors.Control;
            this.bnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bnStop.Enabled = false;
            this.bnStop.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnStop.ForeColor = System.Drawing.Color.Red;
            this.bnStop.Image = ((System.Drawing.Image)(resources.GetObject("bnStop.Image")));
            this.bnStop.Name = "bnStop";
            this.bnStop.Size = new System.Drawing.Size(32, 24);
            this.bnStop.Text = "Стоп";
            this.bnStop.Click += new System.EventHandler(this.bnStop_Click_1);
            // 
            // bnSettings
            // 
            this.bnSettings.Name = "bnSettings";
            this.bnSettings.Size = new System.Drawing.Size(30, 24);
            this.bnSettings.Text = "...";
            this.bnSettings.Click += new System.EventHandler(this.bnSettings_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.help});
            this.statusStrip1.Location = new System.Drawing.Point(0, 515);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(609, 25);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(72, 20);
            this.status.Text = "the status";
            // 
            // help
            // 
            this.help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(63, 20);
            this.help.Text = "the help";
            // 
            // split
            // 
            this.split.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split.IsSplitterFixed = true;
            this.split.Location = new System.Drawing.Point(0, 28);
            this.split.Name = "split";
            // 
            // split.Panel1
            // 
            this.split.Panel1.AutoScroll = true;
            this.split.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.split.Panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.split.Size = new System.Drawing.Size(609, 487);
            this.split.SplitterDistance = 549;
            this.split.TabIndex = 19;
            // 
            // timerHelp
            // 
            this.timerHelp.Interval = 5000;
            this.timerHelp.Tick += new System.EventHandler(this.timerHelp_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 540);
            this.Controls.Add(this.split);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 350);
            this.Name = "Form1";
            this.Text = "Судоку";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.split.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuPrompt;
        private System.Windows.Forms.ToolStripMenuItem cbPrompt;
        private System.Windows.Forms.ToolStripMenuItem cbShowCellErrors;
        private System.Windows.Forms.ToolStripMenuItem cbShowEmptyCellError;
        private System.Windows.Forms.ToolStripMenuItem menuAutoPlay;
        private System.Windows.Forms.ToolStripMenuItem bnAuto;
        private System.Windows.Forms.ToolStripMenuItem cbAnimate;
        private System.Windows.Forms.ToolStripMenuItem bnStop;
        private System.Windows.Forms.ToolStripMenuItem menuMode;
        private System.Windows.Forms.ToolStripMenuItem bnDesign;
        private System.Windows.Forms.ToolStripMenuItem bnPlay;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.ToolStripMenuItem cbPromptSameNumbers;
        private System.Windows.Forms.SplitContainer split;
        private System.Windows.Forms.ToolStripMenuItem cbPromptFrozenCells;
        private System.Windows.Forms.ToolStripMenuItem cbPromptPossibleCells;
        private System.Windows.Forms.ToolStripMenuItem cbPromptPossibleNumbers;
        private System.Windows.Forms.ToolStripMenuItem cbPromptSoleNumbers;
        private System.Windows.Forms.ToolStripMenuItem bnSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem bnNew;
        private System.Windows.Forms.ToolStripMenuItem bnOpen;
        private System.Windows.Forms.ToolStripMenuItem bnSave;
        private System.Windows.Forms.ToolStripMenuItem bnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripComboBox cbSleep;
        private System.Windows.Forms.ToolStripStatusLabel help;
        private System.Windows.Forms.Timer timerHelp;
        private System.Windows.Forms.ToolStripMenuItem menuMap;
        private System.Windows.Forms.ToolStripMenuItem bnUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem bnCopy;
        private System.Windows.Forms.ToolStripMenuItem bnPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem bnClear;
        private System.Windows.Forms.ToolStripMenuItem bnDuplicate;

        private GamePadUC gameUC;
        private DigitsPadUC digitsUC;
    }
}
