/*
 * Shows a fixed-size dialog that names an output path already on disk and offers Replace, Keep
 * Both and Skip. The constructor reads the path's text once, for the label, and builds one button
 * per choice through AddButton. Each button's click stores that button's code in m_result and
 * closes the form. After the form has closed, GetResult gives the stored code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NativeInterop;
using std;

namespace BridaTixSoftware
{
	// Asks what a batch does with an output file that already exists.
	internal class BatchNamingConflictDialogWin : Form
	{
		internal const int Replace = 1;
		internal const int KeepBoth = 2;
		internal const int Skip = 3;

		/// <summary>
		/// Starts as Skip, so closing the form without pressing a button reports Skip.
		/// </summary>
		private int m_result = Skip;

		public unsafe BatchNamingConflictDialogWin (NativeBuffer* path)
		{
			Text = "File Already Exists";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size (420, 110);

			Label message = new Label ();
			message.Location = new Point (12, 12);
			message.Size = new Size (396, 48);
			message.Text = "A file named \"" + new string (Module1.GetStringCStr ((OwnedValue*) path)) + "\" already exists.";
			Controls.Add (message);

			// Buttons 124 wide at 12, 148 and 284 leave 12-pixel gaps and a 12-pixel right margin
			// in the 420-wide client area.
			AddButton ("ReplaceButton", "Replace", Replace, 12);
			AddButton ("KeepBothButton", "Keep Both", KeepBoth, 148);
			AddButton ("SkipButton", "Skip", Skip, 284);
		}

		private void AddButton (string name, string text, int result, int left)
		{
			Button button = new Button ();
			button.Name = name;
			button.Text = text;
			button.Location = new Point (left, 72);
			button.Size = new Size (124, 26);
			button.Click += delegate
			{
				m_result = result;
				Close ();
			};
			Controls.Add (button);
		}

		public int GetResult ()
		{
			return m_result;
		}
	}
}
