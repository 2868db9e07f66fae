/*
 * Checks that each button of the batch naming dialog yields its code, that closing the dialog
 * without a button yields Skip, and that the label shows the path.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BridaTixSoftware;
using NativeInterop;
using std;
using Xunit;

namespace NetPalette.Tests
{
	public class BatchNamingConflictDialogTests
	{
		[Theory]
		[InlineData("ReplaceButton", BatchNamingConflictDialogWin.Replace)]
		[InlineData("KeepBothButton", BatchNamingConflictDialogWin.KeepBoth)]
		[InlineData("SkipButton", BatchNamingConflictDialogWin.Skip)]
		[InlineData(null, BatchNamingConflictDialogWin.Skip)]
		public unsafe void TheButtonPressedIsTheResult(string button, int result)
		{
			OwnedValue* path = (OwnedValue*)Marshal.AllocHGlobal(sizeof(OwnedValue));
			IntPtr text = Marshal.StringToHGlobalAnsi("/photos/out/a.tif");
			Module1.ConstructString(path, (sbyte*)text);
			string shown = null;
			// ShowBatchNamingConflictDialog returns only after the dialog closes. A timer ticking
			// inside its message loop therefore finds the visible dialog, records the label text,
			// and clicks a button or closes the dialog.
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					Form dialog = Application.OpenForms.OfType<BatchNamingConflictDialogWin>().FirstOrDefault();
					if (dialog == null || !dialog.Visible)
						return;
					timer.Stop();
					shown = string.Join(" ", dialog.Controls.OfType<Label>().Select(label => label.Text));
					if (button == null)
						dialog.Close();
					else
						((Button)dialog.Controls.Find(button, false).Single()).PerformClick();
				};
				timer.Start();
				Assert.Equal(result, Module1.ShowBatchNamingConflictDialog(null, (NativeBuffer*)path));
			}
			Assert.Contains("/photos/out/a.tif", shown);
		}
	}
}
