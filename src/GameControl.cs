using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security.Principal;

namespace Sudoku
{
	class GameControl
	{
		private Prompt prompt = new Prompt();
		internal Prompt PromptClone() { return prompt.Clone(); }
		private bool canRemovePrompts = true;
		private bool autoPlay = false;
		internal bool IsAutoPlay { get { return autoPlay; } }

		internal void BeginPlay(EPrompt[] prompt)
		{
			// Starting a game replaces the hint set; hints can be taken off until the first number.
			this.prompt = new Prompt(prompt);
			canRemovePrompts = true;
			autoPlay = false;
		}

		internal void OnNumber()
		{
			canRemovePrompts = false;
		}

		internal void OnAutoPlay()
		{
			autoPlay = true;
		}

		internal void ModifyPrompt(EPrompt p, bool add)
		{
			// Additions are always accepted; removals only while canRemovePrompts holds, which
			// OnNumber clears until the next BeginPlay.
			if (canRemovePrompts || add)
			{
				prompt.Modify(p, add);
			}
		}

		internal String User
		{
			get
			{
				String user = Sudoku.Properties.Settings.Default.LastUser;
				if (user.Length == 0)
				{	//Default to windows login, use what comes after DOMAIN\
					// Last() also covers a name with no backslash, returning the whole login.
					user = WindowsIdentity.GetCurrent().Name.Split('\\').Last();
				}
				return user;
			}
			set
			{
				Sudoku.Properties.Settings.Default.LastUser = value;
			}
		}

		internal void OnVictory(MapName mn)
		{
			// Records the hints in effect at victory, so a computer-solved game is saved like any
			// other.
			Disc.SaveResult(User, new Result(mn, prompt.All));
		}
		
		internal static GameControl gc = new GameControl();
	}
}
