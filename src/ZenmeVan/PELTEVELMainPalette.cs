/*
 * A native handler drives this tool-window palette, and every user action reaches it through
 * SendMessage as a PaletteMessage code plus one long argument. Load passes a GCHandle to the form,
 * Shown applies default control choices and then sends Shown, and each control change sends its
 * new value. SendMessage dereferences m_pHandler, so SetEventHandler has to run before the form is
 * loaded or any handler fires. The form also owner-draws the preset tree and animates its two
 * collapsible panes in 24-pixel steps while resizing the window to match.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using OnOneWidgets;
using OnOneUtilities;

namespace ZenmeVan
{
	public partial class PELTEVELMainPalette : System.Windows.Forms.Form
	{
		/// <summary>
		/// Native handler pointer set by SetEventHandler; every SendMessage call goes through it.
		/// </summary>
		private unsafe OnOneMessageHandler* m_pHandler;
		private unsafe ZenmeVanModel* m_pModel;
		/// <summary>
		/// Created first in InitializeCustomComponent, because GetHelpButtonImage and the list
		/// glyph images are read from it.
		/// </summary>
		private ResourceManager m_miscResources;

		/// <summary>
		/// If either initializer throws, the base form is disposed before rethrowing; that call
		/// bypasses this class's Dispose override, so uninit does not run.
		/// </summary>
		public PELTEVELMainPalette ()
		{
			try
			{
				InitializeComponent ();
				InitializeCustomComponent ();
			}
			catch
			{
				base.Dispose (true);
				throw;
			}
		}

		private void uninit ()
		{
		}

		private void InitializeCustomComponent ()
		{
			m_miscResources = new ResourceManager ("ZenmeVan.MiscResources", typeof (PELTEVELMainPalette).Assembly);
			HelpButton.Image = GetHelpButtonImage (false);
			ListExpandedImage = (Image) m_miscResources.GetObject ("List-Expanded");
			ListCollapsedImage = (Image) m_miscResources.GetObject ("List-Collapsed");
			// OwnerDrawAll makes DrawTreeNode paint the whole row, including background, expand
			// glyph and text.
			PresetList.DrawMode = TreeViewDrawMode.OwnerDrawAll;
			PresetList.DrawNode += new DrawTreeNodeEventHandler (DrawTreeNode);
			PresetList.AfterSelect += new TreeViewEventHandler (PresetList_AfterSelect);
			DescriptionPane.AnimateView += new OnOneCollapsibleView.AnimateViewEventHandler (AnimateDescriptionPane);
			OptionsPane.AnimateView += new OnOneCollapsibleView.AnimateViewEventHandler (AnimateOptionsPane);
		}

		/// <summary>
		/// Casts the handler's HandleMessage member to a function pointer taking the handler, the
		/// message as an int, the long argument and a double that is always 0.0 here; no caller in
		/// this class uses the returned long.
		/// </summary>
		private unsafe long SendMessage (PaletteMessage message, long longParam)
		{
			delegate*<OnOneMessageHandler*, int, long, double, long> handleMessage = (delegate*<OnOneMessageHandler*, int, long, double, long>) m_pHandler->HandleMessage;
			return handleMessage (m_pHandler, (int) message, longParam, 0.0);
		}
		#region MANDATORY CODE NOT TO TOUCH!
		unsafe public void SetEventHandler(OnOneMessageHandler* pHandler)
		{
			m_pHandler = pHandler;
		}
		#region ANIMATION FUNCTIONS

		/// <summary>
		/// Answers AnimateView for the description pane: returns false for any other sender,
		/// otherwise steps the height toward e.NewFrame.Height and returns true even when no step
		/// was needed.
		/// </summary>
		private bool AnimateDescriptionPane (Object sender, OnOneCollapsibleView.OnOneCollapsibleViewEventArgs e)
		{
			if (sender != DescriptionPane)
				return false;

			bool collapsing = !e.ViewExpanded;

			if (collapsing)
			{
				int finalHeight = e.NewFrame.Height;
				
				if (DescriptionPane.Height > finalHeight)
				{
					do
					{
						int theHeightChange;

						// The last step is clamped so the pane lands exactly on the target; for
						// example 100 toward 30 goes 76, 52, then a 22-pixel step to 30.
						if (DescriptionPane.Height - 24 < finalHeight)
							theHeightChange = DescriptionPane.Height - finalHeight;
						else
							theHeightChange = 24;
						int newDescriptionPaneHeight = DescriptionPane.Height - theHeightChange;
						DescriptionPane.Height = newDescriptionPaneHeight;

						// The options pane is shifted by the same amount so it stays directly
						// below the resized description pane.
						Rectangle newOptionsPaneSize = OptionsPane.Bounds;
						Point theLoc = new Point (newOptionsPaneSize.X, newOptionsPaneSize.Top - theHeightChange);
						newOptionsPaneSize.Location = theLoc;

						OptionsPane.Bounds = newOptionsPaneSize;
						
						// Update repaints at once, because the loop runs on the UI thread and no
						// messages are pumped between steps.
						OptionsPane.Invalidate ();
						OptionsPane.Update ();

						// The window shrinks by each step as well, so the total form height
						// follows the pane.
						int newWindowHeight = this.Height - theHeightChange;
						this.Height = newWindowHeight;

						// Sleep blocks the UI thread for each step; the whole animation runs
						// synchronously inside the event.
						Thread.Sleep (5);
					} while (DescriptionPane.Height > finalHeight);
				}
			}
			else
			{
				int finalHeight = e.NewFrame.Height;
				if (DescriptionPane.Height < finalHeight)
				{
					// Expanding
					do
					{
						int theHeightChange;

						if (DescriptionPane.Height + 24 > finalHeight)
							theHeightChange = finalHeight - DescriptionPane.Height;
						else
							theHeightChange = 24;
						int newDescriptionPaneHeight = DescriptionPane.Height + theHeightChange;
						DescriptionPane.Height = newDescriptionPaneHeight;

						Rectangle newOptionsPaneSize = OptionsPane.Bounds;
						Point theLoc = new Point (newOptionsPaneSize.X, newOptionsPaneSize.Top + theHeightChange);
						newOptionsPaneSize.Location = theLoc;

						OptionsPane.Bounds = newOptionsPaneSize;

						OptionsPane.Invalidate ();
						OptionsPane.Update ();

						int newWindowHeight = this.Height + theHeightChange;
						this.Height = newWindowHeight;

						Thread.Sleep (5);
					} while (DescriptionPane.Height < finalHeight);
				}
			}

			return true;
		}

		/// <summary>
		/// Same stepping as AnimateDescriptionPane, but nothing sits below this pane, so only the
		/// pane and the window height change.
		/// </summary>
		private bool AnimateOptionsPane (Object sender, OnOneCollapsibleView.OnOneCollapsibleViewEventArgs e)
		{
			if (sender != OptionsPane)
				return false;

			bool collapsing = !e.ViewExpanded;

			if (collapsing)
			{
				int finalHeight = e.NewFrame.Height;
				if (OptionsPane.Height > finalHeight)
				{
					do
					{
						int theHeightChange;

						if (OptionsPane.Height - 24 < finalHeight)
							theHeightChange = OptionsPane.Height - finalHeight;
						else
							theHeightChange = 24;
						int newOptionsPaneHeight = OptionsPane.Height - theHeightChange;
						OptionsPane.Height = newOptionsPaneHeight;
						
						int newWindowHeight = this.Height - theHeightChange;
						this.Height = newWindowHeight;

						Thread.Sleep (5);
					} while (OptionsPane.Height > finalHeight);
				}
			}
			else
			{
				int finalHeight = e.NewFrame.Height;
				if (OptionsPane.Height < finalHeight)
				{
					// Expanding
					do
					{
						int theHeightChange;

						if (OptionsPane.Height + 24 > finalHeight)
							theHeightChange = finalHeight - OptionsPane.Height;
						else
							theHeightChange = 24;
						int newOptionsPaneHeight = OptionsPane.Height + theHeightChange;
						OptionsPane.Height = newOptionsPaneHeight;

						int newWindowHeight = this.Height + theHeightChange;
						this.Height = newWindowHeight;

						Thread.Sleep (5);
					} while (OptionsPane.Height < finalHeight);
				}
			}

			return true;
		}
		#endregion
		/// <summary>
		/// Picks the pressed or released help image; the image is null if the resource key is
		/// missing.
		/// </summary>
		private Image GetHelpButtonImage (bool bSelected)
		{
			if (bSelected)
				return (Image) m_miscResources.GetObject ("HelpButton-Down");
			return (Image) m_miscResources.GetObject ("HelpButton-Up");
		}

		private void DrawTreeNode (Object sender, DrawTreeNodeEventArgs e)
		{
			TreeNode node = e.Node;

			// With no expanded image, both sizes stay 0, so no glyph space is reserved and text
			// starts right after the indent.
			int imageWidth = 0;
			if (ListExpandedImage != null)
			{
				imageWidth = ListExpandedImage.Width;
			}
			int imageHeight = 0;
			if (null != ListExpandedImage)
			{
				imageHeight = ListExpandedImage.Height;
			}

			Color nodeColor;
			Color textColor;
			bool shadow;
			
			// Selected rows get a lighter background, black text and no shadow; the others use the
			// palette's dark grey scheme.
			if (node.IsSelected)
			{
				nodeColor = Color.FromArgb(142, 142, 142);
				textColor = Color.Black;
				shadow = false;
			}
			else
			{
				nodeColor = Color.FromArgb(78, 78, 78);
				textColor = Color.FromArgb(175, 175, 175);
				shadow = true;
			}

			SolidBrush nodeColorBrush = new SolidBrush (nodeColor);
			SolidBrush textColorBrush = new SolidBrush (textColor);

			e.Graphics.FillRectangle (nodeColorBrush, e.Bounds);

			//PRINT THE BOTTOM LINE
			Point startPoint = new Point (e.Bounds.X, e.Bounds.Height + e.Bounds.Y - 1);
			Point endPoint = new Point (e.Bounds.Width + e.Bounds.X, e.Bounds.Height + e.Bounds.Y - 1);
			// Very faint separator (alpha 32) along the bottom pixel row of each node, drawn
			// antialiased and then the old mode is restored.
			Pen aPen = new Pen (Color.FromArgb (32, 142, 142, 142), 0.2f);
			SmoothingMode oldSmoothingMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.DrawLine (aPen, startPoint, endPoint);
			aPen.Dispose ();
			e.Graphics.SmoothingMode = oldSmoothingMode;
			
			Rectangle imageRect = e.Bounds;

			// A glyph is drawn for nodes with children or checked nodes; the rectangle keeps the
			// row's X, so glyphs are not indented by level.
			if (node.GetNodeCount (false) > 0  || node.Checked)
			{
				//Resize the rect
				imageRect.Width = imageWidth;
				imageRect.Height = imageHeight;

				// Centers the glyph vertically; a 20-pixel row with a 12-pixel image gives an
				// offset of 4.
				int offset = (e.Bounds.Height - imageRect.Height) / 2;
				imageRect.Y += offset;

				if (node.IsExpanded && ListExpandedImage != null)
				{
                    e.Graphics.DrawImage(ListExpandedImage, imageRect);
				}
				else
				{
                    if (ListCollapsedImage != null)
                    {
                        e.Graphics.DrawImage(ListCollapsedImage, imageRect);
                    }
				}
			}

			//Setup the text rect
			Rectangle textRect = e.Bounds;
			// Text starts after the level indent, the glyph width and 2 pixels; with Indent 19,
			// Level 1 and a 12-pixel glyph that is 33 pixels in, and the width shrinks by the same
			// amount.
			int indentOffset = node.TreeView.Indent * node.Level;
			textRect.X += indentOffset + imageWidth + 2;
			int textRemove = -2 - (node.TreeView.Indent * node.Level) - imageWidth;
			textRect.Width += textRemove;
			// Row height comes from the measured text, then it is centered in the row bounds like
			// the glyph.
			SizeF theSize = e.Graphics.MeasureString(node.Text, node.TreeView.Font);
			textRect.Height = (int)theSize.Height;
			int offsetv = (e.Bounds.Height - textRect.Height) / 2;
			textRect.Y += offsetv;
			
			// Unselected rows first draw the text in black one pixel down and right to form a
			// shadow.
			if(shadow)
			{
				Color shadowColor = Color.FromArgb(0, 0, 0);
				Rectangle shadowRect = textRect;
				shadowRect.X += 1;
				shadowRect.Y += 1;
				RectangleF shadowTextRect = (RectangleF)shadowRect;
				using (SolidBrush shadowBrush = new SolidBrush (shadowColor))
					e.Graphics.DrawString(node.Text, node.TreeView.Font, shadowBrush, shadowTextRect);
			}
			
			RectangleF textRectF = (RectangleF)textRect;
			e.Graphics.DrawString(node.Text, node.TreeView.Font, textColorBrush, textRectF);

			if (nodeColorBrush != null)
				nodeColorBrush.Dispose ();
			if (textColorBrush != null)
				textColorBrush.Dispose ();
		}

		/// <summary>
		/// Grows or shrinks the list by the difference between its reported ListHeight and its
		/// current height; a ListHeight of 350 against a height of 300 gives a delta of 50.
		/// </summary>
		private void PresetList_ListHeightChanged (object sender, EventArgs e)
		{
			Size oldSize = new Size (PresetList.Width, PresetList.Height);
			int delta = PresetList.ListHeight - oldSize.Height;

			Rectangle contentRect = PresetScrollView.ClientRectangle;
			Rectangle newContentViewSize = PresetScrollView.ClientRectangle;
			Size newContentScrollViewSize = new Size (newContentViewSize.Width, contentRect.Height + delta);

			Rectangle treeRect = PresetList.ClientRectangle;
			PresetList.Height = treeRect.Height + delta;
		}

		/// <summary>
		/// Restores the released image that HelpButton_MouseDown swapped out.
		/// </summary>
		private void HelpButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			HelpButton.Image = GetHelpButtonImage (false);
		}
		#endregion

		private void LogoBox_Click (object sender, System.EventArgs e)
		{
		}
		private void OptionsBottomView_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		private void DescriptionHeaderView_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		private void onOneLabel1_Click (object sender, System.EventArgs e)
		{
		}

		private void DescriptionPane_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}

		private void onOneLabel2_Click (object sender, System.EventArgs e)
		{
		}
		private void DescriptionHeaderLabel_Click (object sender, System.EventArgs e)
		{
		}

		private void PresetImageView_Click (object sender, System.EventArgs e)
		{
			
		}

		private void bottomBackgroundView_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}
        private void OptionsHeaderLabel_Click(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// A GCHandle to the form is passed as the argument, which keeps the form reachable from
		/// the handle the native side receives.
		/// </summary>
		private void PELTEVELMainPalette_Load (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.Load, (long) GCHandle.ToIntPtr (GCHandle.Alloc (this)));
		}

		/// <summary>
		/// Setting these defaults raises the SelectedIndexChanged and CheckedChanged handlers when
		/// a value actually changes, so those messages can arrive before Shown.
		/// </summary>
		private void PELTEVELMainPalette_Shown (object sender, EventArgs e)
		{
			EditWithComboBoxNative.SelectedIndex = 0;
			FileFormatComboBoxNative.SelectedIndex = 0;
			ColorSpaceComboBoxNative.SelectedIndex = 0;
			BitDepthComboBoxNative.SelectedIndex = 0;
			EditCopyWithAdjRadioButton.Checked = true;
			SendMessage (PaletteMessage.Shown, 0);
		}

		private void SearchField_TextChanged (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.SearchChanged, 0);
		}

		private void PresetList_AfterSelect (object sender, TreeViewEventArgs e)
		{
			// Node tags must hold a boxed IntPtr; the unboxing cast throws for null or any other
			// type.
			SendMessage (PaletteMessage.PresetSelected, (long) (IntPtr) e.Node.Tag);
		}

		private void EditWithComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.EditWithChanged, EditWithComboBoxNative.SelectedIndex);
		}

		private void EditModeRadioButton_CheckedChanged (object sender, EventArgs e)
		{
			// Encodes the edit mode as 0 for original, 1 for copy with adjustments, 2 when neither
			// is checked; switching buttons can raise this twice, each time with the state at that
			// moment.
			SendMessage (PaletteMessage.EditModeChanged, EditOriginalRadioButton.Checked ? 0 : EditCopyWithAdjRadioButton.Checked ? 1 : 2);
		}

		private void FileFormatComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.FileFormatChanged, FileFormatComboBoxNative.SelectedIndex);
		}

		private void ColorSpaceComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.ColorSpaceChanged, ColorSpaceComboBoxNative.SelectedIndex);
		}

		private void BitDepthComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.BitDepthChanged, BitDepthComboBoxNative.SelectedIndex);
		}

		private void StackWithOrigCheckBox_CheckedChanged (object sender, EventArgs e)
		{
			// Sends 1 when checked and 0 otherwise.
			SendMessage (PaletteMessage.StackWithOriginalChanged, StackWithOrigCheckBox.Checked ? 1 : 0);
		}

		private void ApplyPresetButton_Click (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.ApplyPreset, 0);
		}

		private void OpenButton_Click (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.Open, 0);
		}

		private void CancelButton_Click (object sender, EventArgs e)
		{
			SendMessage (PaletteMessage.Cancel, 0);
		}

		/// <summary>
		/// Shows the pressed image before sending Help; MouseUp swaps it back.
		/// </summary>
		private void HelpButton_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			HelpButton.Image = GetHelpButtonImage (true);
			SendMessage (PaletteMessage.Help, 0);
		}
    }
}
