using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenmeVan;

namespace NetPalette.Tests
{
	public class PaletteTests
	{
		/// <summary>
		/// This is the folder of shipped presets beside the test binaries, and the apply test
		/// builds its expected preset path from it.
		/// </summary>
		private static readonly string Presets = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Presets");

		// Starts the program as a user does, works its palette with drive once it shows (message boxes are answered),
		// closes it if drive left it open, and gives the Photoshop stand-in's log: null where nothing was launched.
		private static string Run(Action<PELTEVELMainPalette> drive, bool photoshopFound, params string[] files)
		{
			string log = ModuleTests.NewLog();
			// A null value removes the variable, which is how a test makes Photoshop not found.
			Environment.SetEnvironmentVariable("PHOTOSHOP_PATH", photoshopFound ? ModuleTests.Photoshop : null);
			Exception failure = null;
			// Both are WinForms timers, so they tick on the UI thread inside the message loop that
			// Main runs and can touch the forms directly.
			using (Timer driver = new Timer { Interval = 100 })
			using (Timer answerer = new Timer { Interval = 100 })
			{
				driver.Tick += delegate
				{
					PELTEVELMainPalette palette = Application.OpenForms.OfType<PELTEVELMainPalette>().FirstOrDefault();
					if (palette == null || !palette.Visible)
						return;
					// The timer is stopped before drive runs, so a later tick during a slow action
					// cannot drive the palette a second time.
					driver.Stop();
					try
					{
						drive(palette);
					}
					catch (Exception exception)
					{
						// The exception is kept rather than thrown, so the palette still closes
						// and Main returns; it is rethrown once the loop has ended.
						failure = exception;
					}
					// The action may already have closed the palette itself, as the cancel test
					// does.
					if (!palette.IsDisposed)
						palette.Close();
				};
				answerer.Tick += delegate
				{
					// ToArray copies the list first, because closing a form changes
					// Application.OpenForms while it is being walked.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !(form is PELTEVELMainPalette)).ToArray())
						form.Close();
				};
				driver.Start();
				answerer.Start();
				Program.Main(files);
			}
			if (failure != null)
				throw new Exception("driving the palette failed", failure);
			return File.Exists(log) ? File.ReadAllText(log) : null;
		}

		private static string[] Tree(PELTEVELMainPalette palette)
		{
			// This gives one string per category, such as "Portrait: Glow Noir", so a whole tree
			// compares as a plain array.
			return palette.PresetList.Nodes.Cast<TreeNode>().Select(category => category.Text + ": " + string.Join(" ", category.Nodes.Cast<TreeNode>().Select(preset => preset.Text))).ToArray();
		}

		private static void Select(PELTEVELMainPalette palette, string category, string preset)
		{
			// Single throws unless exactly one category and one preset match, so a missing or
			// repeated name fails the test.
			palette.PresetList.SelectedNode = palette.PresetList.Nodes.Cast<TreeNode>().Single(node => node.Text == category).Nodes.Cast<TreeNode>().Single(node => node.Text == preset);
		}

		[Fact]
		public void TheTreeHoldsTheShippedPresetsUnderTheirCategories()
		{
			string[] tree = null;
			Run(palette => tree = Tree(palette), true);
			Assert.Equal(new[] { "Landscape: Dusk Vivid", "Portrait: Glow Noir" }, tree);
		}

		[Fact]
		public void ASearchNarrowsTheTreeAndClearingItRestoresIt()
		{
			string[] narrowed = null, restored = null;
			Run(palette =>
			{
				palette.SearchField.Text = "NO";
				narrowed = Tree(palette);
				palette.SearchField.Text = "";
				restored = Tree(palette);
			}, true);
			// The upper-case "NO" still keeps Noir, so the filter ignores case, and a category
			// with no match drops out entirely.
			Assert.Equal(new[] { "Portrait: Noir" }, narrowed);
			Assert.Equal(new[] { "Landscape: Dusk Vivid", "Portrait: Glow Noir" }, restored);
		}

		[Fact]
		public void SelectingAPresetShowsItsDescriptionAndItsPreviewOrNoPreview()
		{
			Run(palette =>
			{
				Select(palette, "Landscape", "Vivid");
				Assert.Equal("Deepens colour and contrast for bright daylight scenes.", palette.DescriptionTextBox.Text);
				System.Drawing.Image preview = palette.PresetImageView.Image;
				Assert.NotNull(preview);
				Assert.False(palette.NoPreviewText.Visible);

				Select(palette, "Landscape", "Dusk");
				Assert.Equal("Warms the light and lifts the shadows of an evening sky.", palette.DescriptionTextBox.Text);
				Assert.Null(palette.PresetImageView.Image);
				// A disposed System.Drawing image throws ArgumentException on Width, so this
				// checks that the old preview was disposed when the selection changed.
				Assert.Throws<ArgumentException>(() => preview.Width);
				Assert.True(palette.NoPreviewText.Visible);
			}, true);
		}

		[Fact]
		public void OpenLaunchesPhotoshopWithTheOptionsAndTheFiles()
		{
			string log = Run(palette =>
			{
				palette.EditWithComboBoxNative.SelectedIndex = 1;
				palette.EditOriginalRadioButton.Checked = true;
				palette.ColorSpaceComboBoxNative.SelectedIndex = 2;
				palette.BitDepthComboBoxNative.SelectedIndex = 1;
				palette.StackWithOrigCheckBox.Checked = true;
				palette.OpenButton.PerformClick();
			}, true, "a.tif", "b.tif");
			// The Original radio button shows as editMode=0, and fileFormat keeps its default of
			// 0.
			Assert.Equal("-editWith=1 -editMode=0 -fileFormat=0 -colorSpace=2 -bitDepth=1 -stackWithOriginal=1 a.tif b.tif\n", log);
		}

		[Fact]
		public void ApplyPresetAddsTheSelectedPresetsFile()
		{
			string log = Run(palette =>
			{
				palette.EditAsSmartObjectRadioButton.Checked = true;
				Select(palette, "Portrait", "Noir");
				palette.ApplyPresetButton.PerformClick();
			}, true, "a.tif");
			// The smart object choice shows as editMode=2, and the preset's file comes before the
			// input files.
			Assert.Equal("-editWith=0 -editMode=2 -fileFormat=0 -colorSpace=0 -bitDepth=0 -stackWithOriginal=0 " + Path.Combine(Presets, "Portrait", "Noir.preset") + " a.tif\n", log);
		}

		[Fact]
		public void ApplyPresetWithoutASelectionAndCancelLaunchNothing()
		{
			bool stayedOpen = false;
			string log = Run(palette =>
			{
				palette.ApplyPresetButton.PerformClick();
				// Visibility is read before Cancel, because Cancel closes the palette.
				stayedOpen = palette.Visible;
				palette.CancelButton.PerformClick();
			}, true, "a.tif");
			Assert.True(stayedOpen);
			Assert.Null(log);
		}

		[Fact]
		public void OpenLaunchesNothingWherePhotoshopIsNotFound()
		{
			// Passing false clears the Photoshop path, so the click must leave no log.
			Assert.Null(Run(palette => palette.OpenButton.PerformClick(), false, "a.tif"));
		}
	}
}
