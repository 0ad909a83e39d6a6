/*
 * Provides a three-tab settings dialog: twelve colour swatches and two checkboxes on the first
 * tab, a read-only help text on the second, and program information on the third. Every swatch and
 * checkbox is data-bound two ways to a property of Properties.Settings.Default, so editing a
 * control writes the setting directly. After each edit, or after a full reset, the form raises
 * OnDesignChanged so a subscriber can re-read the settings and redraw. Subscribers must attach
 * before the user edits anything, because edits made earlier raise no notification.
 */
using System;
namespace Sudoku {
	public class SettingsForm : System.Windows.Forms.Form {
		System.ComponentModel.IContainer components;
		System.Windows.Forms.TabControl tab;
		System.Windows.Forms.TabPage tabDesign;
		System.Windows.Forms.TabPage tabAbout;
		System.Windows.Forms.TabPage tabControl;
		System.Windows.Forms.TextBox textBox1;
		System.Windows.Forms.Label label1;
		/// <summary>
		/// The lbColorN labels are colour swatches whose BackColor is the colour value itself; all
		/// twelve share one click handler.
		/// </summary>
		System.Windows.Forms.Label lbColor2;
		System.Windows.Forms.Label lbColor1;
		System.Windows.Forms.Label lbColor7;
		System.Windows.Forms.Label lbColor6;
		System.Windows.Forms.Label lbColor5;
		System.Windows.Forms.Label lbColor4;
		System.Windows.Forms.Label label8;
		System.Windows.Forms.Label label9;
		System.Windows.Forms.Label label10;
		System.Windows.Forms.Label label11;
		System.Windows.Forms.Label label12;
		System.Windows.Forms.Label label13;
		System.Windows.Forms.Label label14;
		System.Windows.Forms.Label lbColor8;
		System.Windows.Forms.Label label16;
		System.Windows.Forms.Label lbColor3;
		System.Windows.Forms.Label label18;
		System.Windows.Forms.Label lbColor9;
		System.Windows.Forms.Label label20;
		System.Windows.Forms.Label lbColor10;
		System.Windows.Forms.Label label22;
		System.Windows.Forms.Label lbColor11;
		System.Windows.Forms.CheckBox cbBoldFont;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.Label lbColor12;
		System.Windows.Forms.Button bnReset;
		System.Windows.Forms.PictureBox pictureBox1;
		System.Windows.Forms.CheckBox cbTmpNumberInLine;
		
		/// <summary>
		/// Carries no arguments; a handler is expected to read the new values from
		/// Properties.Settings.Default rather than from this form.
		/// </summary>
		public event Action OnDesignChanged;
		
		/// <summary>
		/// Handlers are attached after InitializeComponent because the swatch labels do not exist
		/// until it has run.
		/// </summary>
		public SettingsForm() {
			InitializeComponent();
			
			lbColor1.Click += new EventHandler(Color_Click);
			lbColor2.Click += new EventHandler(Color_Click);
			lbColor3.Click += new EventHandler(Color_Click);
			lbColor4.Click += new EventHandler(Color_Click);
			lbColor5.Click += new EventHandler(Color_Click);
			lbColor6.Click += new EventHandler(Color_Click);
			lbColor7.Click += new EventHandler(Color_Click);
			lbColor8.Click += new EventHandler(Color_Click);
			lbColor9.Click += new EventHandler(Color_Click);
			lbColor10.Click += new EventHandler(Color_Click);
			lbColor11.Click += new EventHandler(Color_Click);
			lbColor12.Click += new EventHandler(Color_Click);
		}
		
		/// <summary>
		/// Seeds the dialog with the swatch's current colour so that Cancel or an unchanged OK
		/// leaves the user's choice intact. On OK, the binding uses OnPropertyChanged, so setting
		/// BackColor writes the setting before the event fires and handlers see the new colour.
		/// Cancel changes nothing and raises no event.
		/// </summary>
		void Color_Click(object sender, EventArgs e) {
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			
			cd.Color = (sender as System.Windows.Forms.Label).BackColor;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				(sender as System.Windows.Forms.Label).BackColor = cd.Color;
				if (OnDesignChanged != null) OnDesignChanged();
			}
			cd.Dispose();
		}
		
		void cbBoldFont_CheckedChanged(object sender, EventArgs e) {
			if (OnDesignChanged != null) OnDesignChanged();
		}
		
		/// <summary>
		/// Restores every setting to its default, not only the ones shown on this tab, then
		/// notifies subscribers so the game view is redrawn.
		/// </summary>
		void bnReset_Click(object sender, EventArgs e) {
			Properties.Settings.Default.Reset();
			if (OnDesignChanged != null) OnDesignChanged();
		}
		
		void cbTmpNumberInLine_CheckedChanged(object sender, EventArgs e) {
			if (OnDesignChanged != null) OnDesignChanged();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Each bound control first gets its value copied from the setting, then gets the binding.
		/// Layout is suspended until every control is configured, which avoids repeated relayout.
		/// </summary>
		void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			this.tab = new System.Windows.Forms.TabControl();
			this.tabDesign = new System.Windows.Forms.TabPage();
			this.cbTmpNumberInLine = new System.Windows.Forms.CheckBox();
			this.bnReset = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.lbColor12 = new System.Windows.Forms.Label();
			this.cbBoldFont = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.lbColor11 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lbColor10 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.lbColor9 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lbColor3 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lbColor8 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lbColor7 = new System.Windows.Forms.Label();
			this.lbColor6 = new System.Windows.Forms.Label();
			this.lbColor5 = new System.Windows.Forms.Label();
			this.lbColor4 = new System.Windows.Forms.Label();
			this.lbColor2 = new System.Windows.Forms.Label();
			this.lbColor1 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tabAbout = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tab.SuspendLayout();
			this.tabDesign.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabAbout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tab
			// 
			this.tab.Controls.Add(this.tabDesign);
			this.tab.Controls.Add(this.tabControl);
			this.tab.Controls.Add(this.tabAbout);
			this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab.Location = new System.Drawing.Point(0, 0);
			this.tab.Name = "tab";
			this.tab.SelectedIndex = 0;
			this.tab.Size = new System.Drawing.Size(730, 262);
			this.tab.TabIndex = 0;
			// 
			// tabDesign
			// 
			this.tabDesign.Controls.Add(this.cbTmpNumberInLine);
			this.tabDesign.Controls.Add(this.bnReset);
			this.tabDesign.Controls.Add(this.label2);
			this.tabDesign.Controls.Add(this.lbColor12);
			this.tabDesign.Controls.Add(this.cbBoldFont);
			this.tabDesign.Controls.Add(this.label22);
			this.tabDesign.Controls.Add(this.lbColor11);
			this.tabDesign.Controls.Add(this.label20);
			this.tabDesign.Controls.Add(this.lbColor10);
			this.tabDesign.Controls.Add(this.label18);
			this.tabDesign.Controls.Add(this.lbColor9);
			this.tabDesign.Controls.Add(this.label16);
			this.tabDesign.Controls.Add(this.lbColor3);
			this.tabDesign.Controls.Add(this.label14);
			this.tabDesign.Controls.Add(this.lbColor8);
			this.tabDesign.Controls.Add(this.label8);
			this.tabDesign.Controls.Add(this.label9);
			this.tabDesign.Controls.Add(this.label10);
			this.tabDesign.Controls.Add(this.label11);
			this.tabDesign.Controls.Add(this.label12);
			this.tabDesign.Controls.Add(this.label13);
			this.tabDesign.Controls.Add(this.lbColor7);
			this.tabDesign.Controls.Add(this.lbColor6);
			this.tabDesign.Controls.Add(this.lbColor5);
			this.tabDesign.Controls.Add(this.lbColor4);
			this.tabDesign.Controls.Add(this.lbColor2);
			this.tabDesign.Controls.Add(this.lbColor1);
			this.tabDesign.Location = new System.Drawing.Point(4, 25);
			this.tabDesign.Name = "tabDesign";
			this.tabDesign.Padding = new System.Windows.Forms.Padding(3);
			this.tabDesign.Size = new System.Drawing.Size(722, 233);
			this.tabDesign.TabIndex = 0;
			this.tabDesign.Text = "Оформление";
			this.tabDesign.UseVisualStyleBackColor = true;
			// 
			// cbTmpNumberInLine
			// 
			this.cbTmpNumberInLine.AutoSize = true;
			this.cbTmpNumberInLine.Checked = global::Sudoku.Properties.Settings.Default.TmpNumberInLine;
			this.cbTmpNumberInLine.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Sudoku.Properties.Settings.Default, "TmpNumberInLine", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbTmpNumberInLine.Location = new System.Drawing.Point(283, 135);
			this.cbTmpNumberInLine.Name = "cbTmpNumberInLine";
			this.cbTmpNumberInLine.Size = new System.Drawing.Size(232, 21);
			this.cbTmpNumberInLine.TabIndex = 26;
			this.cbTmpNumberInLine.Text = "Пометки располагать в строку";
			this.cbTmpNumberInLine.UseVisualStyleBackColor = true;
			this.cbTmpNumberInLine.CheckedChanged += new System.EventHandler(this.cbTmpNumberInLine_CheckedChanged);
			// 
			// bnReset
			// 
			this.bnReset.Location = new System.Drawing.Point(283, 173);
			this.bnReset.Name = "bnReset";
			this.bnReset.Size = new System.Drawing.Size(249, 29);
			this.bnReset.TabIndex = 25;
			this.bnReset.Text = "Сброс всех настроек";
			this.bnReset.UseVisualStyleBackColor = true;
			this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.SystemColors.Window;
			this.label2.Location = new System.Drawing.Point(312, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 17);
			this.label2.TabIndex = 24;
			this.label2.Text = "Курсор";
			// 
			// lbColor12
			// 
			this.lbColor12.BackColor = global::Sudoku.Properties.Settings.Default.ColorCursor;
			this.lbColor12.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorCursor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor12.Location = new System.Drawing.Point(280, 87);
			this.lbColor12.Name = "lbColor12";
			this.lbColor12.Size = new System.Drawing.Size(26, 23);
			this.lbColor12.TabIndex = 23;
			// 
			// cbBoldFont
			// 
			this.cbBoldFont.AutoSize = true;
			this.cbBoldFont.Checked = global::Sudoku.Properties.Settings.Default.BoldFont;
			this.cbBoldFont.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Sudoku.Properties.Settings.Default, "BoldFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbBoldFont.Location = new System.Drawing.Point(283, 113);
			this.cbBoldFont.Name = "cbBoldFont";
			this.cbBoldFont.Size = new System.Drawing.Size(134, 21);
			this.cbBoldFont.TabIndex = 22;
			this.cbBoldFont.Text = "Жирный шрифт";
			this.cbBoldFont.UseVisualStyleBackColor = true;
			this.cbBoldFont.CheckedChanged += new System.EventHandler(this.cbBoldFont_CheckedChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.SystemColors.Window;
			this.label22.Location = new System.Drawing.Point(312, 49);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(130, 17);
			this.label22.TabIndex = 21;
			this.label22.Text = "Ячейка с ошибкой";
			// 
			// lbColor11
			// 
			this.lbColor11.BackColor = global::Sudoku.Properties.Settings.Default.ColorErrorCell;
			this.lbColor11.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorErrorCell", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor11.Location = new System.Drawing.Point(280, 49);
			this.lbColor11.Name = "lbColor11";
			this.lbColor11.Size = new System.Drawing.Size(26, 23);
			this.lbColor11.TabIndex = 20;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.SystemColors.Window;
			this.label20.Location = new System.Drawing.Point(312, 26);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(151, 17);
			this.label20.TabIndex = 19;
			this.label20.Text = "Невозможные ячейки";
			// 
			// lbColor10
			// 
			this.lbColor10.BackColor = global::Sudoku.Properties.Settings.Default.ColorFrozenCells;
			this.lbColor10.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorFrozenCells", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor10.Location = new System.Drawing.Point(280, 26);
			this.lbColor10.Name = "lbColor10";
			this.lbColor10.Size = new System.Drawing.Size(26, 23);
			this.lbColor10.TabIndex = 18;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.SystemColors.Window;
			this.label18.Location = new System.Drawing.Point(312, 3);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(220, 17);
			this.label18.TabIndex = 17;
			this.label18.Text = "Одинаковые/возможные ячейки";
			// 
			// lbColor9
			// 
			this.lbColor9.BackColor = global::Sudoku.Properties.Settings.Default.ColorPossibleCells;
			this.lbColor9.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorPossibleCells", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor9.Location = new System.Drawing.Point(280, 3);
			this.lbColor9.Name = "lbColor9";
			this.lbColor9.Size = new System.Drawing.Size(26, 23);
			this.lbColor9.TabIndex = 16;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.SystemColors.Window;
			this.label16.Location = new System.Drawing.Point(40, 49);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(123, 17);
			this.label16.TabIndex = 15;
			this.label16.Text = "Числовая панель";
			// 
			// lbColor3
			// 
			this.lbColor3.BackColor = global::Sudoku.Properties.Settings.Default.ColorDigitsPad;
			this.lbColor3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorDigitsPad", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor3.Location = new System.Drawing.Point(8, 49);
			this.lbColor3.Name = "lbColor3";
			this.lbColor3.Size = new System.Drawing.Size(26, 23);
			this.lbColor3.TabIndex = 14;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.SystemColors.Window;
			this.label14.Location = new System.Drawing.Point(40, 179);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(189, 17);
			this.label14.TabIndex = 13;
			this.label14.Text = "Уже использованное число";
			// 
			// lbColor8
			// 
			this.lbColor8.BackColor = global::Sudoku.Properties.Settings.Default.ColorUsedNumber;
			this.lbColor8.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorUsedNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor8.Location = new System.Drawing.Point(8, 173);
			this.lbColor8.Name = "lbColor8";
			this.lbColor8.Size = new System.Drawing.Size(26, 23);
			this.lbColor8.TabIndex = 12;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.SystemColors.Window;
			this.label8.Location = new System.Drawing.Point(40, 156);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(160, 17);
			this.label8.TabIndex = 11;
			this.label8.Text = "Автоматическое число";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.SystemColors.Window;
			this.label9.Location = new System.Drawing.Point(40, 133);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 17);
			this.label9.TabIndex = 10;
			this.label9.Text = "Пометки";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.SystemColors.Window;
			this.label10.Location = new System.Drawing.Point(40, 110);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(105, 17);
			this.label10.TabIndex = 9;
			this.label10.Text = "Игровое число";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.SystemColors.Window;
			this.label11.Location = new System.Drawing.Point(40, 87);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(157, 17);
			this.label11.TabIndex = 8;
			this.label11.Text = "Фиксированное число";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.SystemColors.Window;
			this.label12.Location = new System.Drawing.Point(40, 26);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(110, 17);
			this.label12.TabIndex = 7;
			this.label12.Text = "Игровое поле 2";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.SystemColors.Window;
			this.label13.Location = new System.Drawing.Point(40, 3);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(110, 17);
			this.label13.TabIndex = 6;
			this.label13.Text = "Игровое поле 1";
			// 
			// lbColor7
			// 
			this.lbColor7.BackColor = global::Sudoku.Properties.Settings.Default.ColorAutoNumber;
			this.lbColor7.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorAutoNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor7.Location = new System.Drawing.Point(8, 156);
			this.lbColor7.Name = "lbColor7";
			this.lbColor7.Size = new System.Drawing.Size(26, 23);
			this.lbColor7.TabIndex = 5;
			// 
			// lbColor6
			// 
			this.lbColor6.BackColor = global::Sudoku.Properties.Settings.Default.ColorTmpNumber;
			this.lbColor6.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorTmpNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor6.Location = new System.Drawing.Point(8, 133);
			this.lbColor6.Name = "lbColor6";
			this.lbColor6.Size = new System.Drawing.Size(26, 23);
			this.lbColor6.TabIndex = 4;
			// 
			// lbColor5
			// 
			this.lbColor5.BackColor = global::Sudoku.Properties.Settings.Default.ColorGameNumber;
			this.lbColor5.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorGameNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor5.Location = new System.Drawing.Point(8, 110);
			this.lbColor5.Name = "lbColor5";
			this.lbColor5.Size = new System.Drawing.Size(26, 23);
			this.lbColor5.TabIndex = 3;
			// 
			// lbColor4
			// 
			this.lbColor4.BackColor = global::Sudoku.Properties.Settings.Default.ColorFixedNumber;
			this.lbColor4.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorFixedNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor4.Location = new System.Drawing.Point(8, 87);
			this.lbColor4.Name = "lbColor4";
			this.lbColor4.Size = new System.Drawing.Size(26, 23);
			this.lbColor4.TabIndex = 2;
			// 
			// lbColor2
			// 
			this.lbColor2.BackColor = global::Sudoku.Properties.Settings.Default.ColorField_2;
			this.lbColor2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorField_2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor2.Location = new System.Drawing.Point(8, 26);
			this.lbColor2.Name = "lbColor2";
			this.lbColor2.Size = new System.Drawing.Size(26, 23);
			this.lbColor2.TabIndex = 1;
			// 
			// lbColor1
			// 
			this.lbColor1.BackColor = global::Sudoku.Properties.Settings.Default.ColorField_1;
			this.lbColor1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Sudoku.Properties.Settings.Default, "ColorField_1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lbColor1.Location = new System.Drawing.Point(8, 3);
			this.lbColor1.Name = "lbColor1";
			this.lbColor1.Size = new System.Drawing.Size(26, 23);
			this.lbColor1.TabIndex = 0;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.textBox1);
			this.tabControl.Location = new System.Drawing.Point(4, 25);
			this.tabControl.Name = "tabControl";
			this.tabControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabControl.Size = new System.Drawing.Size(722, 233);
			this.tabControl.TabIndex = 2;
			this.tabControl.Text = "Управление";
			this.tabControl.UseVisualStyleBackColor = true;
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(3, 3);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(716, 227);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = resources.GetString("textBox1.Text");
			// 
			// tabAbout
			// 
			this.tabAbout.Controls.Add(this.pictureBox1);
			this.tabAbout.Controls.Add(this.label1);
			this.tabAbout.Location = new System.Drawing.Point(4, 25);
			this.tabAbout.Name = "tabAbout";
			this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
			this.tabAbout.Size = new System.Drawing.Size(722, 233);
			this.tabAbout.TabIndex = 1;
			this.tabAbout.Text = "О программе";
			this.tabAbout.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Sudoku.Properties.Resources.Sudoku2;
			this.pictureBox1.Location = new System.Drawing.Point(6, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 52);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(60, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(222, 72);
			this.label1.TabIndex = 0;
			this.label1.Text = "Судоку 1.0\r\nбесплатно, \'как есть\'\r\n(с) 2016, Ivan Petrov";
			// 
			// SettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(730, 262);
			this.Controls.Add(this.tab);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Настройки";
			this.tab.ResumeLayout(false);
			this.tabDesign.ResumeLayout(false);
			this.tabDesign.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabControl.PerformLayout();
			this.tabAbout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
