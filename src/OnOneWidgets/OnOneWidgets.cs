/*
 * Gives WinForms controls the widget names the palette code uses. Most classes only subclass a
 * standard control, while the scroll view, the auto-sizing tree and the collapsible view add
 * behavior. The tree reports its visible height so that a container can resize it. The collapsible
 * view toggles on its header's clicks and lets an AnimateView handler take over the resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OnOneWidgets
{
	public enum AnimationSpeed
	{
		Moderate
	}

	public class OnOneView : Panel
	{
	}

	public class OnOneGradientButton : Button
	{
	}

	public class OnOneRadioButton : RadioButton
	{
	}

	public class OnOneCheckBox : CheckBox
	{
	}

	public class OnOneImageView : PictureBox
	{
	}

	public class OnOnePopUpButton : ComboBox
	{
	}

	public class OnOneHeaderView : OnOneView
	{
		public string Title { get; set; }
	}

	public class OnOneCollapsibleHeaderView : OnOneHeaderView
	{
	}

	public class OnOneLabel : Label
	{
		public bool HasShadow { get; set; }
		public Color ShadowColor { get; set; }
		public Size ShadowOffset { get; set; }
	}

	public class OnOneScrollView : Panel
	{
		public OnOneScrollView ()
		{
			AutoScroll = true;
		}

		public Control contentView { get; set; }

		public int VerticalMaximum
		{
			get { return VerticalScroll.Maximum; }
			set { VerticalScroll.Maximum = value; }
		}

		public int VerticalMinimum
		{
			get { return VerticalScroll.Minimum; }
			set { VerticalScroll.Minimum = value; }
		}

		public int VerticalPosition
		{
			// AutoScrollPosition reports negative offsets but takes positive ones, so the getter
			// negates Y and the setter negates the current X to keep the horizontal offset. For
			// example, scrolled 40 down, Y is -40 and VerticalPosition is 40.
			get { return -AutoScrollPosition.Y; }
			set { AutoScrollPosition = new Point (-AutoScrollPosition.X, value); }
		}
	}

	// A tree as tall as its rows: ListHeight is the height of the rows that show, and ListHeightChanged tells when it changes.
	public class OnOneAutoSizeHierListView : TreeView
	{
		private int m_listHeight;

		public event EventHandler ListHeightChanged;

		public int ListHeight
		{
			// Rows under a collapsed node are not counted, even where that node's own children are
			// expanded. Three top nodes, one expanded with two children, at ItemHeight 16 give 5 *
			// 16 = 80.
			get { return CountRows (Nodes) * ItemHeight; }
		}

		private static int CountRows (TreeNodeCollection nodes)
		{
			int rows = nodes.Count;
			foreach (TreeNode node in nodes)
			{
				if (node.IsExpanded)
					rows += CountRows (node.Nodes);
			}
			return rows;
		}

		protected override void OnInvalidated (InvalidateEventArgs e)
		{
			base.OnInvalidated (e);
			int listHeight = ListHeight;
			// m_listHeight starts at 0, so the first invalidation with any rows raises the event.
			// Later invalidations raise it only when the height differs from the last one seen.
			if (listHeight != m_listHeight)
			{
				m_listHeight = listHeight;
				if (ListHeightChanged != null)
					ListHeightChanged (this, EventArgs.Empty);
			}
		}
	}

	// A pane under a header: when Expanded changes, AnimateView may animate it to its new frame, else it takes that frame at once.
	public class OnOneCollapsibleView : OnOneView
	{
		public class OnOneCollapsibleViewEventArgs : EventArgs
		{
			public OnOneCollapsibleViewEventArgs (bool viewExpanded, Rectangle newFrame)
			{
				ViewExpanded = viewExpanded;
				NewFrame = newFrame;
			}

			public bool ViewExpanded { get; private set; }
			public Rectangle NewFrame { get; private set; }
		}

		public delegate bool AnimateViewEventHandler (Object sender, OnOneCollapsibleViewEventArgs e);

		public event AnimateViewEventHandler AnimateView;

		private bool m_expanded = true;
		private int m_expandedHeight;
		private OnOneCollapsibleHeaderView m_header;

		public Control TopSubview { get; set; }
		public Control MiddleSubview { get; set; }
		public Control BottomSubview { get; set; }
		public bool IsCollapsible { get; set; }
		public AnimationSpeed ExpandAnimationSpeed { get; set; }
		public string Title { get; set; }

		public OnOneCollapsibleHeaderView Header
		{
			get { return m_header; }
			set
			{
				if (m_header != null)
					m_header.Click -= Header_Click;
				m_header = value;
				if (m_header != null)
					m_header.Click += Header_Click;
			}
		}

		public bool Expanded
		{
			get { return m_expanded; }
			set
			{
				if (value == m_expanded)
					return;
				m_expanded = value;
				// The height is saved only when collapsing and reused when expanding: a 120-high
				// view collapses to 0 and comes back at 120.
				if (!value)
					m_expandedHeight = Height;
				Rectangle newFrame = new Rectangle (Location, new Size (Width, value ? m_expandedHeight : 0));
				// A handler that returns true takes over the move and must set the frame itself.
				// With no handler, or a handler that returns false, Bounds jumps to newFrame at
				// once.
				if (AnimateView == null || !AnimateView (this, new OnOneCollapsibleViewEventArgs (value, newFrame)))
					Bounds = newFrame;
			}
		}

		private void Header_Click (Object sender, EventArgs e)
		{
			if (IsCollapsible)
				Expanded = !Expanded;
		}
	}
}
