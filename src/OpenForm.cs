using System;
using System.Collections.Generic;
using System.IO;
namespace Sudoku {
	/// <summary>
	/// Chooses the map to play: the five collections that ship with the program (folders 0-4)
	/// and the user's saved maps (MapName.SavedMapFolderIndex), marking the maps that the chosen
	/// user has solved.
	/// </summary>
	internal class OpenForm : System.Windows.Forms.Form {
		System.Windows.Forms.Label label1;
		System.Windows.Forms.ComboBox cbUser;
		System.Windows.Forms.ListBox lbFolders;
		System.Windows.Forms.ListBox lbMaps;
		System.Windows.Forms.Button bnOK;
		System.Windows.Forms.Button bnCancel;
		
		static readonly string[] folderNames = { "Лёгкие", "Средние", "Трудные", "Очень трудные", "Для мастеров", "Сохранённые" };
		string[][] maps = new string[folderNames.Length][];
		GameControl gc { get { return GameControl.gc; } }
		
		/// <summary>
		/// The grid restored at start is chosen, or else the map with its givens, so MapName names
		/// it even when the dialog is not shown.
		/// </summary>
		public OpenForm() {
			InitializeComponent();
			
			for (int i = 0; i != MapName.SavedMapFolderIndex; i++) {
				using (StreamReader r = new StreamReader(typeof(OpenForm).Assembly.GetManifestResourceStream("Maps." + i)))
					maps[i] = r.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			}
			maps[MapName.SavedMapFolderIndex] = Disc.ReadMaps();
			
			foreach (string u in Disc.GetUsers())
				cbUser.Items.Add(u);
			if (!cbUser.Items.Contains(gc.User))
				cbUser.Items.Add(gc.User);
			cbUser.Text = gc.User;
			lbFolders.Items.AddRange(folderNames);
			
			string last = Properties.Settings.Default.LastMapText;
			string lastGivens = Givens(last);
			if (!SelectMap(t => t == last) && !SelectMap(t => Givens(t) == lastGivens))
				lbFolders.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Chooses the first map, in folder order, whose text matches.
		/// </summary>
		bool SelectMap(Func<string, bool> match) {
			for (int f = 0; f != maps.Length; f++) {
				for (int m = 0; m != maps[f].Length; m++) {
					if (match(maps[f][m])) {
						lbFolders.SelectedIndex = f;
						lbMaps.SelectedIndex = m;
						return true;
					}
				}
			}
			return false;
		}
		
		static string Givens(string text) {
			string fix = "", play = "", tmp = "";
			Map.SplitMaps(text, ref fix, ref play, ref tmp);
			return fix;
		}
		
		internal MapName MapName {
			get {
				if (lbMaps.SelectedIndex == -1)
					return new MapName();
				return new MapName(folderNames[lbFolders.SelectedIndex], lbFolders.SelectedIndex, lbMaps.SelectedIndex);
			}
		}
		
		internal string MapText {
			get { return lbMaps.SelectedIndex == -1 ? "" : maps[lbFolders.SelectedIndex][lbMaps.SelectedIndex]; }
		}
		
		/// <summary>
		/// Appends the text to the saved maps and names it as the last map of that folder.
		/// </summary>
		internal MapName Save(string text, MapName mapName) {
			int f = MapName.SavedMapFolderIndex;
			Disc.SaveMap(text);
			return new MapName(folderNames[f], f, maps[f].Length);
		}
		
		/// <summary>
		/// Lists the maps of the chosen folder; a map solved by the user in the box gets the hints
		/// of that game in menu numbers, e.g. "3   решена, подсказки: (3) (6)".
		/// </summary>
		void FillMaps(int select) {
			lbMaps.Items.Clear();
			int f = lbFolders.SelectedIndex;
			if (f == -1)
				return;
			List<Result> results = Disc.ReadResults(cbUser.Text);
			for (int m = 0; m != maps[f].Length; m++) {
				string s = (m + 1).ToString();
				foreach (Result r in results) {
					if (r.mapsFolderIndex == f && r.mapIndex == m) {
						s += "   решена";
						if (r.prompt.Count != 0)
							s += ", подсказки:";
						foreach (EPrompt p in r.prompt)
							s += " (" + ((int)p + 1) + ")";
					}
				}
				lbMaps.Items.Add(s);
			}
			if (select < lbMaps.Items.Count)
				lbMaps.SelectedIndex = select;
		}
		
		void lbFolders_SelectedIndexChanged(object sender, EventArgs e) {
			FillMaps(-1);
		}
		
		void cbUser_TextChanged(object sender, EventArgs e) {
			FillMaps(lbMaps.SelectedIndex);
		}
		
		/// <summary>
		/// The user is kept in any case; with no map chosen, e.g. in an empty folder, the dialog
		/// closes as cancelled and nothing is loaded.
		/// </summary>
		void bnOK_Click(object sender, EventArgs e) {
			gc.User = cbUser.Text;
			DialogResult = lbMaps.SelectedIndex == -1 ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK;
		}
		
		void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.cbUser = new System.Windows.Forms.ComboBox();
			this.lbFolders = new System.Windows.Forms.ListBox();
			this.lbMaps = new System.Windows.Forms.ListBox();
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Игрок:";
			// 
			// cbUser
			// 
			this.cbUser.Location = new System.Drawing.Point(75, 12);
			this.cbUser.Name = "cbUser";
			this.cbUser.Size = new System.Drawing.Size(373, 24);
			this.cbUser.TabIndex = 1;
			this.cbUser.TextChanged += new System.EventHandler(this.cbUser_TextChanged);
			// 
			// lbFolders
			// 
			this.lbFolders.IntegralHeight = false;
			this.lbFolders.Location = new System.Drawing.Point(12, 45);
			this.lbFolders.Name = "lbFolders";
			this.lbFolders.Size = new System.Drawing.Size(150, 240);
			this.lbFolders.TabIndex = 2;
			this.lbFolders.SelectedIndexChanged += new System.EventHandler(this.lbFolders_SelectedIndexChanged);
			// 
			// lbMaps
			// 
			this.lbMaps.IntegralHeight = false;
			this.lbMaps.Location = new System.Drawing.Point(170, 45);
			this.lbMaps.Name = "lbMaps";
			this.lbMaps.Size = new System.Drawing.Size(278, 240);
			this.lbMaps.TabIndex = 3;
			this.lbMaps.DoubleClick += new System.EventHandler(this.bnOK_Click);
			// 
			// bnOK
			// 
			this.bnOK.Location = new System.Drawing.Point(262, 293);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(90, 28);
			this.bnOK.TabIndex = 4;
			this.bnOK.Text = "OK";
			this.bnOK.UseVisualStyleBackColor = true;
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnCancel
			// 
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(358, 293);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(90, 28);
			this.bnCancel.TabIndex = 5;
			this.bnCancel.Text = "Отмена";
			this.bnCancel.UseVisualStyleBackColor = true;
			// 
			// OpenForm
			// 
			this.AcceptButton = this.bnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(460, 333);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbUser);
			this.Controls.Add(this.lbFolders);
			this.Controls.Add(this.lbMaps);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.bnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Открыть";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
