namespace ZenmeVan
{
	partial class PELTEVELMainPalette
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				try
				{
					uninit ();
				}
				finally
				{
					base.Dispose (true);
				}
			}
			else
			{
				base.Dispose (false);
			}
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (PELTEVELMainPalette));
			this.bottomBackgroundView = new OnOneWidgets.OnOneView ();
			this.ApplyPresetButton = new OnOneWidgets.OnOneGradientButton ();
			this.OpenButton = new OnOneWidgets.OnOneGradientButton ();
			this.CancelButton = new OnOneWidgets.OnOneGradientButton ();
			this.LogoBox = new System.Windows.Forms.PictureBox ();
			this.PresetsHeaderView = new OnOneWidgets.OnOneHeaderView ();
			this.PresetsHeaderText = new OnOneWidgets.OnOneLabel ();
			this.PresetScrollView = new OnOneWidgets.OnOneScrollView ();
			this.PresetList = new OnOneWidgets.OnOneAutoSizeHierListView ();
			this.DescriptionBottomView = new OnOneWidgets.OnOneView ();
			this.OptionsPane = new OnOneWidgets.OnOneCollapsibleView ();
			this.OptionsBottomView = new OnOneWidgets.OnOneView ();
			this.EditAsSmartObjectRadioButton = new OnOneWidgets.OnOneRadioButton ();
			this.FileFormatComboBoxNative = new System.Windows.Forms.ComboBox ();
			this.EditOriginalRadioButton = new OnOneWidgets.OnOneRadioButton ();
			this.EditCopyWithAdjRadioButton = new OnOneWidgets.OnOneRadioButton ();
			this.FileFormatLabel = new OnOneWidgets.OnOneLabel ();
			this.EditWithComboBoxNative = new System.Windows.Forms.ComboBox ();
			this.ColorSpaceLabel = new OnOneWidgets.OnOneLabel ();
			this.BitDepthComboBoxNative = new System.Windows.Forms.ComboBox ();
			this.BitDepthLabel = new OnOneWidgets.OnOneLabel ();
			this.ColorSpaceComboBoxNative = new System.Windows.Forms.ComboBox ();
			this.EditWithAppLabel = new OnOneWidgets.OnOneLabel ();
			this.StackWithOrigCheckBox = new OnOneWidgets.OnOneCheckBox ();
			this.OptionsHeaderView = new OnOneWidgets.OnOneCollapsibleHeaderView ();
			this.OptionsHeaderLabel = new OnOneWidgets.OnOneLabel ();
			this.DescriptionPane = new OnOneWidgets.OnOneCollapsibleView ();
			this.PresetPreviewView = new System.Windows.Forms.Panel ();
			this.PresetImageView = new OnOneWidgets.OnOneImageView ();
			this.NoPreviewText = new OnOneWidgets.OnOneLabel ();
			this.PresetDescriptionTextView = new OnOneWidgets.OnOneView ();
			this.DescriptionTextBox = new OnOneWidgets.OnOneLabel ();
			this.DescriptionHeaderView = new OnOneWidgets.OnOneCollapsibleHeaderView ();
			this.DescriptionHeaderLabel = new OnOneWidgets.OnOneLabel ();
			this.onOneView1 = new OnOneWidgets.OnOneView ();
			this.HelpButton = new System.Windows.Forms.Button ();
			this.SearchField = new System.Windows.Forms.TextBox ();
			this.bottomBackgroundView.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.LogoBox)).BeginInit ();
			this.PresetsHeaderView.SuspendLayout ();
			this.PresetScrollView.SuspendLayout ();
			this.OptionsPane.SuspendLayout ();
			this.OptionsBottomView.SuspendLayout ();
			this.OptionsHeaderView.SuspendLayout ();
			this.DescriptionPane.SuspendLayout ();
			this.PresetPreviewView.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.PresetImageView)).BeginInit ();
			this.PresetDescriptionTextView.SuspendLayout ();
			this.DescriptionHeaderView.SuspendLayout ();
			this.onOneView1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// bottomBackgroundView
			// 
			this.bottomBackgroundView.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
			this.bottomBackgroundView.Controls.Add (this.ApplyPresetButton);
			this.bottomBackgroundView.Controls.Add (this.OpenButton);
			this.bottomBackgroundView.Controls.Add (this.CancelButton);
			this.bottomBackgroundView.Controls.Add (this.LogoBox);
			resources.ApplyResources (this.bottomBackgroundView, "bottomBackgroundView");
			this.bottomBackgroundView.Name = "bottomBackgroundView";
			this.bottomBackgroundView.Paint += new System.Windows.Forms.PaintEventHandler (this.bottomBackgroundView_Paint);
			// 
			// ApplyPresetButton
			// 
			resources.ApplyResources (this.ApplyPresetButton, "ApplyPresetButton");
			this.ApplyPresetButton.Name = "ApplyPresetButton";
			this.ApplyPresetButton.UseVisualStyleBackColor = true;
			this.ApplyPresetButton.Click += new System.EventHandler (this.ApplyPresetButton_Click);
			// 
			// OpenButton
			// 
			resources.ApplyResources (this.OpenButton, "OpenButton");
			this.OpenButton.Name = "OpenButton";
			this.OpenButton.UseVisualStyleBackColor = true;
			this.OpenButton.Click += new System.EventHandler (this.OpenButton_Click);
			// 
			// CancelButton
			// 
			resources.ApplyResources (this.CancelButton, "CancelButton");
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler (this.CancelButton_Click);
			// 
			// LogoBox
			// 
			this.LogoBox.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
			resources.ApplyResources (this.LogoBox, "LogoBox");
			this.LogoBox.Name = "LogoBox";
			this.LogoBox.TabStop = false;
			this.LogoBox.Click += new System.EventHandler (this.LogoBox_Click);
			// 
			// PresetsHeaderView
			// 
			this.PresetsHeaderView.Controls.Add (this.PresetsHeaderText);
			resources.ApplyResources (this.PresetsHeaderView, "PresetsHeaderView");
			this.PresetsHeaderView.Name = "PresetsHeaderView";
			this.PresetsHeaderView.Title = "%Presets%";
			// 
			// PresetsHeaderText
			// 
			this.PresetsHeaderText.BackColor = System.Drawing.Color.Transparent;
			this.PresetsHeaderText.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.PresetsHeaderText.HasShadow = false;
			resources.ApplyResources (this.PresetsHeaderText, "PresetsHeaderText");
			this.PresetsHeaderText.Name = "PresetsHeaderText";
			this.PresetsHeaderText.ShadowColor = System.Drawing.Color.Black;
			this.PresetsHeaderText.ShadowOffset = new System.Drawing.Size (2, 2);
			this.PresetsHeaderText.Click += new System.EventHandler (this.onOneLabel2_Click);

			// 
			// PresetScrollView
			// 
			this.PresetScrollView.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
			this.PresetScrollView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PresetScrollView.contentView = null;
			this.PresetScrollView.Controls.Add(this.PresetList);
			this.PresetScrollView.Controls.Add(this.DescriptionBottomView);
			resources.ApplyResources(this.PresetScrollView, "PresetScrollView");
			this.PresetScrollView.Name = "PresetScrollView";
			this.PresetScrollView.VerticalMaximum = 0;
			this.PresetScrollView.VerticalMinimum = 0;
			this.PresetScrollView.VerticalPosition = 0;
			// 
			// PresetList
			// 
			this.PresetList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
			this.PresetList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.PresetList.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PresetList.FullRowSelect = true;
			this.PresetList.HideSelection = false;
			resources.ApplyResources(this.PresetList, "PresetList");
			this.PresetList.MinimumSize = new System.Drawing.Size(260, 200);
			this.PresetList.Name = "PresetList";
			this.PresetList.Scrollable = false;
			this.PresetList.ListHeightChanged += new System.EventHandler(this.PresetList_ListHeightChanged);
			// 
			// DescriptionBottomView
			// 
			resources.ApplyResources(this.DescriptionBottomView, "DescriptionBottomView");
			this.DescriptionBottomView.Name = "DescriptionBottomView";
			// 
			// OptionsPane
			// 
			this.OptionsPane.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
			this.OptionsPane.BottomSubview = this.OptionsBottomView;
			this.OptionsPane.Controls.Add(this.OptionsBottomView);
			this.OptionsPane.ExpandAnimationSpeed = OnOneWidgets.AnimationSpeed.Moderate;
			this.OptionsPane.Expanded = true;
			this.OptionsPane.Header = this.OptionsHeaderView;
			this.OptionsPane.IsCollapsible = false;
			resources.ApplyResources(this.OptionsPane, "OptionsPane");
			this.OptionsPane.MiddleSubview = null;
			this.OptionsPane.Name = "OptionsPane";
			this.OptionsPane.Title = "%Options%";
			this.OptionsPane.TopSubview = null;
			// 
			// OptionsBottomView
			// 
			resources.ApplyResources(this.OptionsBottomView, "OptionsBottomView");
			this.OptionsBottomView.Controls.Add(this.EditAsSmartObjectRadioButton);
			this.OptionsBottomView.Controls.Add(this.FileFormatComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.EditOriginalRadioButton);
			this.OptionsBottomView.Controls.Add(this.EditCopyWithAdjRadioButton);
			this.OptionsBottomView.Controls.Add(this.FileFormatLabel);
			this.OptionsBottomView.Controls.Add(this.EditWithComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.ColorSpaceLabel);
			this.OptionsBottomView.Controls.Add(this.BitDepthComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.BitDepthLabel);
			this.OptionsBottomView.Controls.Add(this.ColorSpaceComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.EditWithAppLabel);
			this.OptionsBottomView.Controls.Add(this.StackWithOrigCheckBox);
			this.OptionsBottomView.Name = "OptionsBottomView";
			this.OptionsBottomView.Paint += new System.Windows.Forms.PaintEventHandler(this.OptionsBottomView_Paint);
			// 
			// EditAsSmartObjectRadioButton
			// 
			resources.ApplyResources(this.EditAsSmartObjectRadioButton, "EditAsSmartObjectRadioButton");
			this.EditAsSmartObjectRadioButton.Name = "EditAsSmartObjectRadioButton";
			this.EditAsSmartObjectRadioButton.TabStop = true;
			this.EditAsSmartObjectRadioButton.UseVisualStyleBackColor = true;
			// 
			// FileFormatComboBoxNative
			// 
			this.FileFormatComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FileFormatComboBoxNative.FormattingEnabled = true;
			this.FileFormatComboBoxNative.Items.AddRange(new object[] {
            resources.GetString("FileFormatComboBoxNative.Items"),
            resources.GetString("FileFormatComboBoxNative.Items1"),
            resources.GetString("FileFormatComboBoxNative.Items2")});
			resources.ApplyResources(this.FileFormatComboBoxNative, "FileFormatComboBoxNative");
			this.FileFormatComboBoxNative.Name = "FileFormatComboBoxNative";
			this.FileFormatComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.FileFormatComboBox_SelectedIndexChanged);
			// 
			// EditOriginalRadioButton
			// 
			resources.ApplyResources(this.EditOriginalRadioButton, "EditOriginalRadioButton");
			this.EditOriginalRadioButton.Name = "EditOriginalRadioButton";
			this.EditOriginalRadioButton.TabStop = true;
			this.EditOriginalRadioButton.UseVisualStyleBackColor = true;
			this.EditOriginalRadioButton.CheckedChanged += new System.EventHandler(this.EditModeRadioButton_CheckedChanged);
			// 
			// EditCopyWithAdjRadioButton
			// 
			resources.ApplyResources(this.EditCopyWithAdjRadioButton, "EditCopyWithAdjRadioButton");
			this.EditCopyWithAdjRadioButton.Name = "EditCopyWithAdjRadioButton";
			this.EditCopyWithAdjRadioButton.TabStop = true;
			this.EditCopyWithAdjRadioButton.UseVisualStyleBackColor = true;
			this.EditCopyWithAdjRadioButton.CheckedChanged += new System.EventHandler(this.EditModeRadioButton_CheckedChanged);
			// 
			// FileFormatLabel
			// 
			this.FileFormatLabel.BackColor = System.Drawing.Color.Transparent;
			this.FileFormatLabel.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.FileFormatLabel.HasShadow = false;
			resources.ApplyResources(this.FileFormatLabel, "FileFormatLabel");
			this.FileFormatLabel.Name = "FileFormatLabel";
			this.FileFormatLabel.ShadowColor = System.Drawing.Color.Black;
			this.FileFormatLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			
			// 
			// EditWithComboBoxNative
			// 
			this.EditWithComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.EditWithComboBoxNative.FormattingEnabled = true;
			this.EditWithComboBoxNative.Items.AddRange(new object[] {
            resources.GetString("EditWithComboBoxNative.Items"),
            resources.GetString("EditWithComboBoxNative.Items1")});
			resources.ApplyResources(this.EditWithComboBoxNative, "EditWithComboBoxNative");
			this.EditWithComboBoxNative.Name = "EditWithComboBoxNative";
			this.EditWithComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.EditWithComboBox_SelectedIndexChanged);
			// 
			// ColorSpaceLabel
			// 
			this.ColorSpaceLabel.BackColor = System.Drawing.Color.Transparent;
			this.ColorSpaceLabel.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.ColorSpaceLabel.HasShadow = false;
			resources.ApplyResources(this.ColorSpaceLabel, "ColorSpaceLabel");
			this.ColorSpaceLabel.Name = "ColorSpaceLabel";
			this.ColorSpaceLabel.ShadowColor = System.Drawing.Color.Black;
			this.ColorSpaceLabel.ShadowOffset = new System.Drawing.Size(2, 2);

			// 
			// BitDepthComboBoxNative
			// 
			this.BitDepthComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BitDepthComboBoxNative.FormattingEnabled = true;
			this.BitDepthComboBoxNative.Items.AddRange(new object[] {
            resources.GetString("BitDepthComboBoxNative.Items"),
            resources.GetString("BitDepthComboBoxNative.Items1")});
			resources.ApplyResources(this.BitDepthComboBoxNative, "BitDepthComboBoxNative");
			this.BitDepthComboBoxNative.Name = "BitDepthComboBoxNative";
			this.BitDepthComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.BitDepthComboBox_SelectedIndexChanged);
			// 
			// BitDepthLabel
			// 
			this.BitDepthLabel.BackColor = System.Drawing.Color.Transparent;
			this.BitDepthLabel.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.BitDepthLabel.HasShadow = false;
			resources.ApplyResources(this.BitDepthLabel, "BitDepthLabel");
			this.BitDepthLabel.Name = "BitDepthLabel";
			this.BitDepthLabel.ShadowColor = System.Drawing.Color.Black;
			this.BitDepthLabel.ShadowOffset = new System.Drawing.Size(2, 2);

			// 
			// ColorSpaceComboBoxNative
			// 
			this.ColorSpaceComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ColorSpaceComboBoxNative.FormattingEnabled = true;
			this.ColorSpaceComboBoxNative.Items.AddRange(new object[] {
            resources.GetString("ColorSpaceComboBoxNative.Items"),
            resources.GetString("ColorSpaceComboBoxNative.Items1"),
            resources.GetString("ColorSpaceComboBoxNative.Items2")});
			resources.ApplyResources(this.ColorSpaceComboBoxNative, "ColorSpaceComboBoxNative");
			this.ColorSpaceComboBoxNative.Name = "ColorSpaceComboBoxNative";
			this.ColorSpaceComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.ColorSpaceComboBox_SelectedIndexChanged);
			// 
			// EditWithAppLabel
			// 
			this.EditWithAppLabel.BackColor = System.Drawing.Color.Transparent;
			this.EditWithAppLabel.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.EditWithAppLabel.HasShadow = false;
			resources.ApplyResources(this.EditWithAppLabel, "EditWithAppLabel");
			this.EditWithAppLabel.Name = "EditWithAppLabel";
			this.EditWithAppLabel.ShadowColor = System.Drawing.Color.Black;
			this.EditWithAppLabel.ShadowOffset = new System.Drawing.Size(2, 2);

			// 
			// StackWithOrigCheckBox
			// 
			resources.ApplyResources(this.StackWithOrigCheckBox, "StackWithOrigCheckBox");
			this.StackWithOrigCheckBox.Name = "StackWithOrigCheckBox";
			this.StackWithOrigCheckBox.UseVisualStyleBackColor = true;
			this.StackWithOrigCheckBox.CheckedChanged += new System.EventHandler(this.StackWithOrigCheckBox_CheckedChanged);
			// 
			// OptionsHeaderView
			// 
			this.OptionsHeaderView.Controls.Add (this.OptionsHeaderLabel);
			resources.ApplyResources (this.OptionsHeaderView, "OptionsHeaderView");
			this.OptionsHeaderView.Name = "OptionsHeaderView";
			this.OptionsHeaderView.Title = "%Options%";
			// 
			// OptionsHeaderLabel
			// 
			this.OptionsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.OptionsHeaderLabel.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.OptionsHeaderLabel.HasShadow = false;
			resources.ApplyResources (this.OptionsHeaderLabel, "OptionsHeaderLabel");
			this.OptionsHeaderLabel.Name = "OptionsHeaderLabel";
			this.OptionsHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.OptionsHeaderLabel.ShadowOffset = new System.Drawing.Size (2, 2);
			this.OptionsHeaderLabel.Click += new System.EventHandler (this.OptionsHeaderLabel_Click);
			// 
			// DescriptionPane
			// 
			this.DescriptionPane.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
			this.DescriptionPane.BottomSubview = this.DescriptionBottomView;
			this.DescriptionPane.Controls.Add (this.PresetPreviewView);
			this.DescriptionPane.Controls.Add (this.PresetDescriptionTextView);
			this.DescriptionPane.ExpandAnimationSpeed = OnOneWidgets.AnimationSpeed.Moderate;
			this.DescriptionPane.Expanded = true;
			this.DescriptionPane.Header = this.DescriptionHeaderView;
			this.DescriptionPane.IsCollapsible = false;
			resources.ApplyResources (this.DescriptionPane, "DescriptionPane");
			this.DescriptionPane.MiddleSubview = null;
			this.DescriptionPane.Name = "DescriptionPane";
			this.DescriptionPane.Title = "%Description%";
			this.DescriptionPane.TopSubview = null;
			this.DescriptionPane.Paint += new System.Windows.Forms.PaintEventHandler (this.DescriptionPane_Paint);
			// 
			// PresetPreviewView
			// 
			resources.ApplyResources (this.PresetPreviewView, "PresetPreviewView");
			this.PresetPreviewView.Controls.Add (this.PresetImageView);
			this.PresetPreviewView.Controls.Add (this.NoPreviewText);
			this.PresetPreviewView.Name = "PresetPreviewView";
			// 
			// PresetImageView
			// 
			resources.ApplyResources (this.PresetImageView, "PresetImageView");
			this.PresetImageView.Name = "PresetImageView";
			this.PresetImageView.TabStop = false;
			this.PresetImageView.Click += new System.EventHandler (this.PresetImageView_Click);
			// 
			// NoPreviewText
			// 
			this.NoPreviewText.BackColor = System.Drawing.Color.Transparent;
			this.NoPreviewText.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.NoPreviewText.HasShadow = false;
			resources.ApplyResources (this.NoPreviewText, "NoPreviewText");
			this.NoPreviewText.Name = "NoPreviewText";
			this.NoPreviewText.ShadowColor = System.Drawing.Color.Black;
			this.NoPreviewText.ShadowOffset = new System.Drawing.Size (2, 2);
			this.NoPreviewText.Click += new System.EventHandler (this.onOneLabel1_Click);
			// 
			// PresetDescriptionTextView
			// 
			this.PresetDescriptionTextView.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
			this.PresetDescriptionTextView.Controls.Add (this.DescriptionTextBox);
			resources.ApplyResources (this.PresetDescriptionTextView, "PresetDescriptionTextView");
			this.PresetDescriptionTextView.Name = "PresetDescriptionTextView";
			// 
			// DescriptionTextBox
			// 
			this.DescriptionTextBox.BackColor = System.Drawing.Color.Transparent;
			this.DescriptionTextBox.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.DescriptionTextBox.HasShadow = false;
			resources.ApplyResources (this.DescriptionTextBox, "DescriptionTextBox");
			this.DescriptionTextBox.Name = "DescriptionTextBox";
			this.DescriptionTextBox.ShadowColor = System.Drawing.Color.Black;
			this.DescriptionTextBox.ShadowOffset = new System.Drawing.Size (2, 2);
			// 
			// DescriptionHeaderView
			// 
			this.DescriptionHeaderView.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
			this.DescriptionHeaderView.Controls.Add (this.DescriptionHeaderLabel);
			resources.ApplyResources (this.DescriptionHeaderView, "DescriptionHeaderView");
			this.DescriptionHeaderView.Name = "DescriptionHeaderView";
			this.DescriptionHeaderView.Title = "%Description%";
			this.DescriptionHeaderView.Paint += new System.Windows.Forms.PaintEventHandler (this.DescriptionHeaderView_Paint);
			// 
			// DescriptionHeaderLabel
			// 
			this.DescriptionHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.DescriptionHeaderLabel.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.DescriptionHeaderLabel.HasShadow = false;
			resources.ApplyResources (this.DescriptionHeaderLabel, "DescriptionHeaderLabel");
			this.DescriptionHeaderLabel.Name = "DescriptionHeaderLabel";
			this.DescriptionHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.DescriptionHeaderLabel.ShadowOffset = new System.Drawing.Size (2, 2);
			this.DescriptionHeaderLabel.Click += new System.EventHandler (this.DescriptionHeaderLabel_Click);
			// 
			// onOneView1
			// 
			this.onOneView1.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
			this.onOneView1.Controls.Add (this.HelpButton);
			this.onOneView1.Controls.Add (this.SearchField);
			resources.ApplyResources (this.onOneView1, "onOneView1");
			this.onOneView1.Name = "onOneView1";
			// 
			// HelpButton
			// 
			this.HelpButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb (((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
			this.HelpButton.FlatAppearance.BorderSize = 0;
			this.HelpButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
			this.HelpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
			resources.ApplyResources (this.HelpButton, "HelpButton");
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.UseVisualStyleBackColor = true;
			this.HelpButton.MouseDown += new System.Windows.Forms.MouseEventHandler (this.HelpButton_MouseDown);
			this.HelpButton.MouseUp += new System.Windows.Forms.MouseEventHandler (this.HelpButton_MouseUp);
			// 
			// SearchField
			// 
			resources.ApplyResources (this.SearchField, "SearchField");
			this.SearchField.Name = "SearchField";
			this.SearchField.TextChanged += new System.EventHandler (this.SearchField_TextChanged);
			// 
			// PELTEVELMainPalette
			// 
			resources.ApplyResources (this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.PresetsHeaderView);
			this.Controls.Add (this.DescriptionPane);
			this.Controls.Add (this.OptionsHeaderView);
			this.Controls.Add (this.bottomBackgroundView);
			this.Controls.Add(this.DescriptionHeaderView);
			this.Controls.Add(this.PresetScrollView);
			this.Controls.Add(this.OptionsPane);
			this.Controls.Add (this.onOneView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PELTEVELMainPalette";
			this.TopMost = true;
			this.Load += new System.EventHandler (this.PELTEVELMainPalette_Load);
			this.Shown += new System.EventHandler (this.PELTEVELMainPalette_Shown);
			this.bottomBackgroundView.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.LogoBox)).EndInit ();
			this.PresetsHeaderView.ResumeLayout (false);
			this.PresetScrollView.ResumeLayout (false);
			this.OptionsPane.ResumeLayout (false);
			this.OptionsBottomView.ResumeLayout (false);
			this.OptionsHeaderView.ResumeLayout (false);
			this.DescriptionPane.ResumeLayout (false);
			this.PresetPreviewView.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.PresetImageView)).EndInit ();
			this.PresetDescriptionTextView.ResumeLayout (false);
			this.DescriptionHeaderView.ResumeLayout (false);
			this.onOneView1.ResumeLayout (false);
			this.onOneView1.PerformLayout ();
			this.ResumeLayout (false);
		}
		#endregion
		private System.Windows.Forms.PictureBox LogoBox;
		private System.Windows.Forms.Button HelpButton;
		public OnOneWidgets.OnOneCollapsibleView DescriptionPane;
		public System.Windows.Forms.ComboBox ColorSpaceComboBoxNative;
		public System.Windows.Forms.ComboBox BitDepthComboBoxNative;
		public System.Windows.Forms.ComboBox EditWithComboBoxNative;
		private System.Windows.Forms.ComboBox FileFormatComboBoxNative;
		public System.Windows.Forms.TextBox SearchField;
		public OnOneWidgets.OnOneAutoSizeHierListView PresetList;
		public OnOneWidgets.OnOneRadioButton EditOriginalRadioButton;
		public OnOneWidgets.OnOneRadioButton EditCopyWithAdjRadioButton;
		public OnOneWidgets.OnOneLabel FileFormatLabel;
		public OnOneWidgets.OnOneLabel ColorSpaceLabel;
		public OnOneWidgets.OnOneLabel BitDepthLabel;
		public OnOneWidgets.OnOneLabel EditWithAppLabel;
		public OnOneWidgets.OnOneCheckBox StackWithOrigCheckBox;
		public OnOneWidgets.OnOneGradientButton ApplyPresetButton;
		public OnOneWidgets.OnOneGradientButton OpenButton;
		public OnOneWidgets.OnOneGradientButton CancelButton;
		public OnOneWidgets.OnOnePopUpButton FileFormatComboBox;
		public OnOneWidgets.OnOnePopUpButton ColorSpaceComboBox;
		public OnOneWidgets.OnOnePopUpButton BitDepthComboBox;
		private OnOneWidgets.OnOneHeaderView PresetsHeaderView;
		private OnOneWidgets.OnOneLabel PresetsHeaderText;
		private OnOneWidgets.OnOneScrollView PresetScrollView;
		private OnOneWidgets.OnOneView bottomBackgroundView;
		public OnOneWidgets.OnOneView OptionsBottomView;
		public OnOneWidgets.OnOneRadioButton EditAsSmartObjectRadioButton;
		public OnOneWidgets.OnOneCollapsibleHeaderView DescriptionHeaderView;
		private OnOneWidgets.OnOneView DescriptionBottomView;
		private OnOneWidgets.OnOneLabel DescriptionHeaderLabel;
		private OnOneWidgets.OnOneCollapsibleView OptionsPane;
		public OnOneWidgets.OnOnePopUpButton EditWithComboBox;
		public System.Windows.Forms.Panel PresetPreviewView;
		public OnOneWidgets.OnOneImageView PresetImageView;
		public OnOneWidgets.OnOneLabel NoPreviewText;
		public OnOneWidgets.OnOneView PresetDescriptionTextView;
		public OnOneWidgets.OnOneLabel DescriptionTextBox;
		private OnOneWidgets.OnOneCollapsibleHeaderView OptionsHeaderView;
		private OnOneWidgets.OnOneLabel OptionsHeaderLabel;
		private System.Drawing.Image ListExpandedImage; 
		private System.Drawing.Image ListCollapsedImage;
		private OnOneWidgets.OnOneView onOneView1;
    }
}
