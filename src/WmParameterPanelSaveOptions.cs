/*
 * Builds a Windows Forms panel of save options, the output filename and the output colour depth,
 * and keeps it in step with the shared WmSaveOptionsModelBindings.Instance. CreateControls
 * allocates the controls, one of two font-specific methods places them, and the constructor then
 * hooks events, lays the panel out and forces the unique-filename mode, hiding the naming-mode
 * chooser. Text reaches the model through data bindings and KeyUp handlers, the browse dialogs
 * write OutputFilename or SchemeDirectory, and the colour radios map to depths 0, 8 or 16.
 * AddDataBindings and RemoveDataBindings form a pair; the first also subscribes the model event
 * that refreshes the example-filename tooltips.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;


partial class WmParameterPanelSaveOptions : WmParameterPanel
{
	/// <summary>
	/// Holds the unique-name controls. LayoutCorrectlyForSaveOptions moves it to the naming-mode
	/// group's location and makes it visible, so in practice it is the first group the user sees.
	/// </summary>
	private System.Windows.Forms.GroupBox saveOptions_UniqueName_OutputFilenameGroupBox;
	private System.Windows.Forms.Button saveOptions_UniqueName_OutputFilenameBrowseButton;
	/// <summary>
	/// Shows the full output path through its Text binding to OutputFilename; the user cannot type
	/// here and changes the value only through the Browse button beside it.
	/// </summary>
	private System.Windows.Forms.Label saveOptions_UniqueName_OutputFilenameLabel;
	private System.Windows.Forms.Label saveOptions_UniqueName_OutputFilenameTitleLabel;
	private System.Windows.Forms.Label saveOptions_UniqueName_OutputDirectoryTitleLabel;

	/// <summary>
	/// Prefix/suffix scheme group; its designed top (424 large, 392 small) is never moved, and it
	/// lies below the panel heights of 248 or 192 that LayoutCorrectlyForSaveOptions sets.
	/// </summary>
	private System.Windows.Forms.GroupBox saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox;
	private System.Windows.Forms.Button saveOptions_PrefixSuffix_OutputDirectoryBrowseButton;
	/// <summary>
	/// Declared as a plain TextBox but created in CreateControls as a
	/// WmTextBoxWithValidatedKeyPress, and restricted to the filename type in
	/// SetUpControlValidation.
	/// </summary>
	private System.Windows.Forms.TextBox saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox;
	private System.Windows.Forms.Label saveOptions_PrefixSuffix_OutputDirectoryTitleLabel;
	private System.Windows.Forms.TextBox saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox;

	/// <summary>
	/// Numbered scheme group; like the prefix/suffix group its designed top (304 large, 280 small)
	/// is left unchanged by the layout code and falls below the panel's final height.
	/// </summary>
	private System.Windows.Forms.GroupBox saveOptions_SchemeName_Numbered_OutputFilenameGroupBox;
	private System.Windows.Forms.Button saveOptions_Numbered_OutputDirectoryBrowseButton;
	/// <summary>
	/// Receives the numbered base filename; its text reaches the model both through the Text
	/// binding and through FilenameTextBox_KeyUp on every released key.
	/// </summary>
	private System.Windows.Forms.TextBox saveOptions_NumberedName_OutputFilenameTextBox;
	private System.Windows.Forms.Label saveOptions_NumberedName_OutputFilenameTitleLabel;
	private System.Windows.Forms.Label saveOptions_Numbered_OutputDirectoryTitleLabel;

	private System.Windows.Forms.GroupBox saveOptions_OutputColourDepthGroupBox;
	/// <summary>
	/// The designer marks this radio checked, and AddDataBindings later replaces that choice with
	/// whatever depth the model holds.
	/// </summary>
	private System.Windows.Forms.RadioButton saveOptions_OutputColourDepth_MatchSourceButton;
	private System.Windows.Forms.RadioButton saveOptions_OutputColourDepth_8BitRadioButton;
	private System.Windows.Forms.GroupBox saveOptions_NamingModeGroupBox;
	/// <summary>
	/// This Panel gives the numbered and prefix/suffix radios a container of their own, so Windows
	/// Forms makes them mutually exclusive with each other but independent of the two top-level
	/// naming radios.
	/// </summary>
	private System.Windows.Forms.Panel saveOptions_NamingMode_SchemeModeChoiceGroupBox;
	private System.Windows.Forms.RadioButton saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton;
	private System.Windows.Forms.RadioButton saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton;
	/// <summary>
	/// Paired with the unique-name radio inside the naming-mode group box; checking one of the two
	/// unchecks the other because they share that parent.
	/// </summary>
	private System.Windows.Forms.RadioButton saveOptions_NamingMode_SchemeNameRadioButton;
	/// <summary>
	/// Checked by SetCorrectRadioButtons during construction, which hides its group box afterwards,
	/// so the user normally never sees or changes it.
	/// </summary>
	private System.Windows.Forms.RadioButton saveOptions_NamingMode_UniqueNameRadioButton;
	/// <summary>
	/// The three example labels carry no useful text of their own; SetExampleFilenameTooltipText
	/// attaches the current OutputFilename to each as a tooltip.
	/// </summary>
	private System.Windows.Forms.Label saveOptions_UniqueName_ExampleOutputLabel;
	private System.Windows.Forms.Label saveOptions_Numbered_ExampleOutputLabel;
	private System.Windows.Forms.Label saveOptions_PrefixSuffix_ExampleOutputLabel;
	private System.Windows.Forms.Label saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel;
	private System.Windows.Forms.Label saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel;
	private System.Windows.Forms.Label saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel;
	/// <summary>
	/// Its Text is bound to OutputFilenameWithoutPath, so it shows the bare file name the prefix
	/// and suffix produce; the designer gives it no text.
	/// </summary>
	private System.Windows.Forms.Label saveOptions_PrefixSuffix_OutputEgFilenameLabel;
	private System.Windows.Forms.RadioButton saveOptions_OutputColourDepth_16bitRadioButton;

	/// <summary>
	/// Owns the tooltip created in InitializeExampleFilenameTooltip, so disposing this container in
	/// Dispose disposes the tooltip as well.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private ToolTip saveOptionsExampleFilenameTooltip;		// tooltip for displaying the filename that would be written as output

	/// <summary>
	/// Slots of the tab order array; a control's value is its tab index.
	/// </summary>
	private enum ControlXibForControlsForTabOrdering
	{
		/// <summary>
		/// Each member's value is its slot in the array built by
		/// GetOrderedArrayOfControlsForTabOrdering, where slot 0 holds the naming-mode group box.
		/// </summary>
		kNamingModeGroupBox								= 0,
		kUniqueName_OutputFilenameBrowseButton			= 1,
		kNumberedName_OutputFilenameTextBox				= 2,
		kNumbered_OutputDirectoryBrowseButton			= 3,
		kPrefixSuffix_OutputFilenamePrefixTextBox		= 4,
		kPrefixSuffix_OutputFilenameSuffixTextBox		= 5,
		kPrefixSuffix_OutputDirectoryBrowseButton		= 6,
		kOutputColourDepthGroupBox						= 7,
		/// <summary>
		/// kSum is not a control but the count of slots and serves as the array length; a new
		/// control needs a new member placed before it and kSum raised by one.
		/// </summary>
		kSum											= 8
	};

	// OutputBitDepth values: the two fixed depths in bits, and 0 for keeping the source's depth.
	private const int kMatchSourceBitDepth = 0;
	/// <summary>
	/// These values are both stored in the model's OutputBitDepth and used as case labels in
	/// GetRadioButtonForBitDepth, which is why they are constants.
	/// </summary>
	private const int k8BitDepth = 8;
	private const int k16BitDepth = 16;



	/// <summary>
	/// The flag goes straight to the base panel; the rest of the constructor depends on the
	/// controls that the base construction and InitializeComponent have made ready.
	/// </summary>
	public WmParameterPanelSaveOptions(bool useSmallFonts)
		: base(useSmallFonts)
	{
		// Runs before initialSize is read and before any handlers are attached, so property
		// changes made inside it raise no events into this panel's handlers.
		InitializeComponent();

		// Captured after InitializeComponent but before LayoutCorrectlyForSaveOptions changes the
		// height, so it records the size as it stood before this panel's own resizing.
		this.initialSize = this.Size;
		// Attaches every click, CheckedChanged and KeyUp handler; it must run before
		// SetCorrectRadioButtons, whose change to the unique radio is meant to reach
		// FilenameModeRadio_Checked.
		DoOneTimeInitialisation();

		// Inherited or declared elsewhere; it runs before the layout pass so controls are enabled
		// or disabled before they are shown.
		InitiallyEnableOrDisableControls();
		// Forces unique-filename mode in the model, moves the unique and colour-depth groups into
		// place and sets the panel height to 192 or 248.
		LayoutCorrectlyForSaveOptions();

		// set the initial filename mode
		SetCorrectRadioButtons();
	}


	/// <summary>
	/// Standard Dispose pattern: managed components are released only when disposing is true, and
	/// the base class always gets the call.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
			{
				// Disposing the container also disposes the example-filename tooltip, because that
				// tooltip was constructed with this container.
				components.Dispose();
			}
		}

		// Called after the local cleanup so the base class can release its own controls and
		// resources last.
		base.Dispose( disposing );
	}



	/// <summary>
	/// Places and captions the controls for normal-sized fonts; CreateControls must already have
	/// run, because this method dereferences every control field and the components container.
	/// </summary>
	protected override void InitializeComponentLargeFonts()
	{
		// Creates the tooltip first because it needs the components container, and sets the
		// example tooltips from the current model filename before layout is resumed.
		this.InitializeExampleFilenameTooltip();

		// Each container's layout is suspended while children are added and moved, so Windows
		// Forms does not recompute positions after every single property change.
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.SuspendLayout();
		this.saveOptions_NamingModeGroupBox.SuspendLayout();
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.SuspendLayout();
		this.saveOptions_OutputColourDepthGroupBox.SuspendLayout();
		this.saveOptions_UniqueName_OutputFilenameGroupBox.SuspendLayout();
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.SuspendLayout();

		// Paired with the ResumeLayout(false) at the end of the method; calls in between only
		// record positions and sizes.
		this.SuspendLayout();		// suspends layout of top-level control		
			

		// 
		// Form Controls
		// Add first so that their X coords get initialised before any controls in this panel
		// can have their KeyUp handlers called
		// 
		this.Controls.Add( this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox );
		this.Controls.Add( this.saveOptions_NamingModeGroupBox );
		this.Controls.Add( this.saveOptions_OutputColourDepthGroupBox );
		this.Controls.Add( this.saveOptions_UniqueName_OutputFilenameGroupBox );
		// In Windows Forms the first control added sits highest in the z-order, so this Add order
		// decides which group draws on top where groups overlap.
		this.Controls.Add( this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox );


		// 
		// saveOptions_SchemeName_Numbered_OutputFilenameGroupBox
		// 
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_Numbered_OutputDirectoryBrowseButton );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_NumberedName_OutputFilenameTextBox );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_NumberedName_OutputFilenameTitleLabel );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_Numbered_OutputDirectoryTitleLabel );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_Numbered_ExampleOutputLabel );
		// Designed position only; nothing in this class moves this group, so at y 304 it sits
		// below the 248-pixel panel height set later.
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Location = new System.Drawing.Point( 8, 304 );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Name = "saveOptions_SchemeName_Numbered_OutputFilenameGroupBox";
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Size = new System.Drawing.Size( 248, 112 );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.TabIndex = 12;
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.TabStop = false;
		// Group box captions are not focusable, which is why TabStop is false on each of these
		// groups.
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Text = "Output filename (using numbered sequence)";

		// 
		// saveOptions_Numbered_OutputDirectoryBrowseButton
		// 
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Location = new System.Drawing.Point( 168, 56 );
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Name = "saveOptions_Numbered_OutputDirectoryBrowseButton";
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Size = new System.Drawing.Size( 64, 20 );
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.TabIndex = 1;
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Text = "Browse";

		// 
		// saveOptions_NumberedName_OutputFilenameTextBox
		// 
		this.saveOptions_NumberedName_OutputFilenameTextBox.Location = new System.Drawing.Point( 88, 24 );
		this.saveOptions_NumberedName_OutputFilenameTextBox.Name = "saveOptions_NumberedName_OutputFilenameTextBox";
		this.saveOptions_NumberedName_OutputFilenameTextBox.Size = new System.Drawing.Size( 152, 20 );
		this.saveOptions_NumberedName_OutputFilenameTextBox.TabIndex = 0;
		// Starts empty; once AddDataBindings runs, the NumberedBaseFilename binding supplies the
		// text.
		this.saveOptions_NumberedName_OutputFilenameTextBox.Text = "";

		// 
		// saveOptions_NumberedName_OutputFilenameTitleLabel
		// 
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Location = new System.Drawing.Point( 8, 26 );
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Name = "saveOptions_NumberedName_OutputFilenameTitleLabel";
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Size = new System.Drawing.Size( 80, 16 );
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.TabIndex = 2;
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Text = "Base filename:";

		// 
		// saveOptions_Numbered_OutputDirectoryTitleLabel
		// 
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Location = new System.Drawing.Point( 8, 58 );
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Name = "saveOptions_Numbered_OutputDirectoryTitleLabel";
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Size = new System.Drawing.Size( 144, 16 );
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.TabIndex = 4;
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Text = "Choose an output directory:";


		// 
		// saveOptions_NamingModeGroupBox
		// 
		this.saveOptions_NamingModeGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeModeChoiceGroupBox );
		this.saveOptions_NamingModeGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeNameRadioButton );
		this.saveOptions_NamingModeGroupBox.Controls.Add( this.saveOptions_NamingMode_UniqueNameRadioButton );
		// LayoutCorrectlyForSaveOptions copies this location onto the unique-name group, which
		// takes this spot once the naming group is hidden.
		this.saveOptions_NamingModeGroupBox.Location = new System.Drawing.Point( 8, 8 );
		this.saveOptions_NamingModeGroupBox.Name = "saveOptions_NamingModeGroupBox";
		this.saveOptions_NamingModeGroupBox.Size = new System.Drawing.Size( 248, 160 );
		this.saveOptions_NamingModeGroupBox.TabIndex = 11;
		this.saveOptions_NamingModeGroupBox.TabStop = false;
		this.saveOptions_NamingModeGroupBox.Text = "Would you like to:";


		// 
		// saveOptions_NamingMode_SchemeModeChoiceGroupBox
		// 
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton );
		// Indented under the scheme radio so the two scheme sub-choices read as options of that
		// radio.
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Location = new System.Drawing.Point( 24, 80 );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Name = "saveOptions_NamingMode_SchemeModeChoiceGroupBox";
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Size = new System.Drawing.Size( 216, 72 );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.TabIndex = 2;

		// 
		// saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton
		// 
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Location = new System.Drawing.Point( 8, 8 );
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Name = "saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton";
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Size = new System.Drawing.Size( 200, 16 );
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.TabIndex = 0;
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Text = "Generate numbered filenames";

		// 
		// saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton
		// 
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Location = new System.Drawing.Point( 8, 32 );
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Name = "saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton";
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Size = new System.Drawing.Size( 200, 32 );
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.TabIndex = 0;
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Text = "Add an optional prefix and/or suffix to the existing filename";

		// 
		// saveOptions_NamingMode_SchemeNameRadioButton
		// 
		this.saveOptions_NamingMode_SchemeNameRadioButton.Location = new System.Drawing.Point( 16, 48 );
		this.saveOptions_NamingMode_SchemeNameRadioButton.Name = "saveOptions_NamingMode_SchemeNameRadioButton";
		this.saveOptions_NamingMode_SchemeNameRadioButton.Size = new System.Drawing.Size( 216, 32 );
		this.saveOptions_NamingMode_SchemeNameRadioButton.TabIndex = 1;
		this.saveOptions_NamingMode_SchemeNameRadioButton.Text = "Automatically generate a filename based on a set of rules you can define";

		// 
		// saveOptions_NamingMode_UniqueNameRadioButton
		// 
		this.saveOptions_NamingMode_UniqueNameRadioButton.Location = new System.Drawing.Point( 16, 24 );
		this.saveOptions_NamingMode_UniqueNameRadioButton.Name = "saveOptions_NamingMode_UniqueNameRadioButton";
		this.saveOptions_NamingMode_UniqueNameRadioButton.Size = new System.Drawing.Size( 216, 16 );
		this.saveOptions_NamingMode_UniqueNameRadioButton.TabIndex = 0;
		this.saveOptions_NamingMode_UniqueNameRadioButton.Text = "Provide an output filename yourself";


		// 
		// saveOptions_OutputColourDepthGroupBox
		// 
		this.saveOptions_OutputColourDepthGroupBox.Controls.Add( this.saveOptions_OutputColourDepth_MatchSourceButton );
		this.saveOptions_OutputColourDepthGroupBox.Controls.Add( this.saveOptions_OutputColourDepth_8BitRadioButton );
		this.saveOptions_OutputColourDepthGroupBox.Controls.Add( this.saveOptions_OutputColourDepth_16bitRadioButton );
		// This y of 592 is replaced by 124 in LayoutCorrectlyForSaveOptions, placing the group 4
		// pixels under the 112-pixel unique group that starts at y 8.
		this.saveOptions_OutputColourDepthGroupBox.Location = new System.Drawing.Point( 8, 592 );
		this.saveOptions_OutputColourDepthGroupBox.Name = "saveOptions_OutputColourDepthGroupBox";
		this.saveOptions_OutputColourDepthGroupBox.Size = new System.Drawing.Size( 248, 72 );
		this.saveOptions_OutputColourDepthGroupBox.TabIndex = 9;
		this.saveOptions_OutputColourDepthGroupBox.TabStop = false;
		this.saveOptions_OutputColourDepthGroupBox.Text = "Output colour depth";

		// 
		// saveOptions_OutputColourDepth_MatchSourceButton
		// 
		this.saveOptions_OutputColourDepth_MatchSourceButton.Checked = true;
		this.saveOptions_OutputColourDepth_MatchSourceButton.Location = new System.Drawing.Point( 24, 24 );
		this.saveOptions_OutputColourDepth_MatchSourceButton.Name = "saveOptions_OutputColourDepth_MatchSourceButton";
		this.saveOptions_OutputColourDepth_MatchSourceButton.Size = new System.Drawing.Size( 176, 16 );
		this.saveOptions_OutputColourDepth_MatchSourceButton.TabIndex = 1;
		this.saveOptions_OutputColourDepth_MatchSourceButton.TabStop = true;
		this.saveOptions_OutputColourDepth_MatchSourceButton.Text = "Match source image";
		// 
		// saveOptions_OutputColourDepth_8BitRadioButton
		// 
		this.saveOptions_OutputColourDepth_8BitRadioButton.Location = new System.Drawing.Point( 24, 48 );
		this.saveOptions_OutputColourDepth_8BitRadioButton.Name = "saveOptions_OutputColourDepth_8BitRadioButton";
		this.saveOptions_OutputColourDepth_8BitRadioButton.Size = new System.Drawing.Size( 56, 16 );
		this.saveOptions_OutputColourDepth_8BitRadioButton.TabIndex = 0;
		this.saveOptions_OutputColourDepth_8BitRadioButton.Text = "8 bit";
		// 
		// saveOptions_OutputColourDepth_16bitRadioButton
		// 
		this.saveOptions_OutputColourDepth_16bitRadioButton.Location = new System.Drawing.Point( 144, 48 );
		this.saveOptions_OutputColourDepth_16bitRadioButton.Name = "saveOptions_OutputColourDepth_16bitRadioButton";
		this.saveOptions_OutputColourDepth_16bitRadioButton.Size = new System.Drawing.Size( 56, 16 );
		this.saveOptions_OutputColourDepth_16bitRadioButton.TabIndex = 0;
		this.saveOptions_OutputColourDepth_16bitRadioButton.Text = "16 bit";


		// 
		// saveOptions_UniqueName_OutputFilenameGroupBox
		// 
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_ExampleOutputLabel );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputDirectoryTitleLabel );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputFilenameTitleLabel );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputFilenameBrowseButton );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputFilenameLabel );
		// Designed at y 176 but moved to (8, 8) by the layout pass once the naming-mode group is
		// hidden.
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Location = new System.Drawing.Point( 8, 176 );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Name = "saveOptions_UniqueName_OutputFilenameGroupBox";
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Size = new System.Drawing.Size( 248, 112 );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.TabIndex = 8;
		this.saveOptions_UniqueName_OutputFilenameGroupBox.TabStop = false;
		// SetCorrectRadioButtons replaces this caption with the shorter "Output filename".
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Text = "Output filename (using unique name)";
		
		// 
		// saveOptions_UniqueName_OutputDirectoryTitleLabel
		// 
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Location = new System.Drawing.Point( 8, 56 );
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Name = "saveOptions_UniqueName_OutputDirectoryTitleLabel";
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Size = new System.Drawing.Size( 144, 16 );
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.TabIndex = 4;
		// The large-font caption reads "Choose an output filename:", while the small-font version
		// at the same role reads "Choose a filename:".
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Text = "Choose an output filename:";

		// 
		// saveOptions_UniqueName_OutputFilenameTitleLabel
		// 
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Location = new System.Drawing.Point( 8, 26 );
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Name = "saveOptions_UniqueName_OutputFilenameTitleLabel";
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Size = new System.Drawing.Size( 56, 16 );
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.TabIndex = 2;
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Text = "Filename:";

		// 
		// saveOptions_UniqueName_OutputFilenameBrowseButton
		// 
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Location = new System.Drawing.Point( 168, 54 );
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Name = "saveOptions_UniqueName_OutputFilenameBrowseButton";
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Size = new System.Drawing.Size( 64, 20 );
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.TabIndex = 1;
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Text = "Browse";

		// 
		// saveOptions_UniqueName_OutputFilenameLabel
		// 
		this.saveOptions_UniqueName_OutputFilenameLabel.Location = new System.Drawing.Point( 72, 24 );
		this.saveOptions_UniqueName_OutputFilenameLabel.Name = "saveOptions_UniqueName_OutputFilenameLabel";
		// Given 40 pixels of height so a long bound path can wrap over more than one line of this
		// fixed-size label.
		this.saveOptions_UniqueName_OutputFilenameLabel.Size = new System.Drawing.Size( 168, 40 );
		this.saveOptions_UniqueName_OutputFilenameLabel.TabIndex = 0;
		// Empty until the OutputFilename binding is added in AddDataBindings.
		this.saveOptions_UniqueName_OutputFilenameLabel.Text = "";

		// 
		// saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox
		// 
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputEgFilenameLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_ExampleOutputLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Location = new System.Drawing.Point( 8, 424 );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Name = "saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox";
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Size = new System.Drawing.Size( 248, 160 );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.TabIndex = 8;
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.TabStop = false;
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Text = "Output filename (using prefix and/or suffix)";

		// 
		// saveOptions_PrefixSuffix_OutputDirectoryBrowseButton
		// 
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Location = new System.Drawing.Point( 168, 104 );
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Name = "saveOptions_PrefixSuffix_OutputDirectoryBrowseButton";
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Size = new System.Drawing.Size( 64, 20 );
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.TabIndex = 1;
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Text = "Browse";

		// 
		// saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox
		// 
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Location = new System.Drawing.Point( 120, 22 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Name = "saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox";
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Size = new System.Drawing.Size( 120, 20 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.TabIndex = 0;
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Text = "";

		// 
		// saveOptions_PrefixSuffix_OutputDirectoryTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Location = new System.Drawing.Point( 8, 104 );
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Name = "saveOptions_PrefixSuffix_OutputDirectoryTitleLabel";
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Size = new System.Drawing.Size( 144, 16 );
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.TabIndex = 4;
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Text = "Choose an output directory:";

		// 
		// saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox
		// 
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Location = new System.Drawing.Point( 120, 46 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Name = "saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox";
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Size = new System.Drawing.Size( 120, 20 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.TabIndex = 0;
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Text = "";

		// 
		// saveOptions_UniqueName_ExampleOutputLabel
		//
		this.saveOptions_UniqueName_ExampleOutputLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, ( (System.Drawing.FontStyle)( (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline) ) ), System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
		// A dark grey built from equal red, green and blue values; the three-argument FromArgb
		// gives full opacity.
		this.saveOptions_UniqueName_ExampleOutputLabel.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ) );
		this.saveOptions_UniqueName_ExampleOutputLabel.Location = new System.Drawing.Point( 8, 88 );
		this.saveOptions_UniqueName_ExampleOutputLabel.Name = "saveOptions_UniqueName_ExampleOutputLabel";
		this.saveOptions_UniqueName_ExampleOutputLabel.Size = new System.Drawing.Size( 224, 16 );
		this.saveOptions_UniqueName_ExampleOutputLabel.TabIndex = 5;
		// Hint text only; the actual output name appears in the tooltip set by
		// SetExampleFilenameTooltipText.
		this.saveOptions_UniqueName_ExampleOutputLabel.Text = "Hold mouse over here for output name";

		// 
		// saveOptions_Numbered_ExampleOutputLabel
		// 
		this.saveOptions_Numbered_ExampleOutputLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, ( (System.Drawing.FontStyle)( ( (System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline) ) ) ), System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
		this.saveOptions_Numbered_ExampleOutputLabel.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ) );
		this.saveOptions_Numbered_ExampleOutputLabel.Location = new System.Drawing.Point( 8, 88 );
		this.saveOptions_Numbered_ExampleOutputLabel.Name = "saveOptions_Numbered_ExampleOutputLabel";
		this.saveOptions_Numbered_ExampleOutputLabel.Size = new System.Drawing.Size( 232, 16 );
		this.saveOptions_Numbered_ExampleOutputLabel.TabIndex = 5;
		this.saveOptions_Numbered_ExampleOutputLabel.Text = "Hold mouse over here for example output";

		// 
		// saveOptions_PrefixSuffix_ExampleOutputLabel
		// 
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, ( (System.Drawing.FontStyle)( ( (System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline) ) ) ), System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ) );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Location = new System.Drawing.Point( 8, 136 );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Name = "saveOptions_PrefixSuffix_ExampleOutputLabel";
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Size = new System.Drawing.Size( 232, 16 );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.TabIndex = 5;
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Text = "Hold mouse over here for example output";

		// 
		// saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Location = new System.Drawing.Point( 8, 24 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Name = "saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel";
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Size = new System.Drawing.Size( 88, 16 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.TabIndex = 6;
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Text = "Filename prefix:";

		// 
		// saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Location = new System.Drawing.Point( 8, 48 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Name = "saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel";
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Size = new System.Drawing.Size( 88, 16 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.TabIndex = 6;
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Text = "Filename suffix:";

		// 
		// saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Location = new System.Drawing.Point( 24, 80 );
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Name = "saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel";
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Size = new System.Drawing.Size( 32, 16 );
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.TabIndex = 7;
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Text = "E.g.";

		// 
		// saveOptions_PrefixSuffix_OutputEgFilenameLabel
		// 
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.Location = new System.Drawing.Point( 64, 80 );
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.Name = "saveOptions_PrefixSuffix_OutputEgFilenameLabel";
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.Size = new System.Drawing.Size( 176, 16 );
		// No Text is set here; the OutputFilenameWithoutPath binding fills it.
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.TabIndex = 8;


		// 
		// WmParameterPanelSaveOptions
		// 
		this.Location = new System.Drawing.Point( 8, 8 );
		// The panel is named saveOptionsPanel rather than after its class; that name is also used
		// in the small-font version.
		this.Name = "saveOptionsPanel";
		// Height 248 is the same value LayoutCorrectlyForSaveOptions sets for normal fonts, so the
		// later resize keeps it unchanged.
		this.Size = new System.Drawing.Size( 264, 248 );
		this.TabIndex = 9;


		// ResumeLayout(false) lifts the suspension without forcing an immediate layout; the
		// constructor's layout pass with ResumeLayout(true) performs the pending work.
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.ResumeLayout( false );
		this.saveOptions_NamingModeGroupBox.ResumeLayout( false );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.ResumeLayout( false );
		this.saveOptions_OutputColourDepthGroupBox.ResumeLayout( false );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.ResumeLayout( false );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.ResumeLayout( false );

		// resumes layout of top-level control
		this.ResumeLayout( false );
	}


	/// <summary>
	/// Same structure and controls as the large-font variant, with tighter positions and heights
	/// and a 6.75-point panel font; CreateControls must have run first here too.
	/// </summary>
	protected override void InitializeComponentSmallFonts()
	{
		// As in the large-font method, the tooltip must exist before any example label can be
		// given its filename tooltip.
		this.InitializeExampleFilenameTooltip();

		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.SuspendLayout();
		this.saveOptions_NamingModeGroupBox.SuspendLayout();
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.SuspendLayout();
		this.saveOptions_OutputColourDepthGroupBox.SuspendLayout();
		this.saveOptions_UniqueName_OutputFilenameGroupBox.SuspendLayout();
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.SuspendLayout();

		// Matched by the ResumeLayout(false) at the end of this method.
		this.SuspendLayout();		// suspends layout of top-level control

		// 
		// Form Controls
		// Add first so that their X coords get initialised before any controls in this panel
		// can have their KeyUp handlers called
		// 
		this.Controls.Add( this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox );
		this.Controls.Add( this.saveOptions_NamingModeGroupBox );
		this.Controls.Add( this.saveOptions_OutputColourDepthGroupBox );
		this.Controls.Add( this.saveOptions_UniqueName_OutputFilenameGroupBox );
		this.Controls.Add( this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox );

		// 
		// saveOptions_SchemeName_Numbered_OutputFilenameGroupBox
		// 
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_Numbered_OutputDirectoryBrowseButton );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_NumberedName_OutputFilenameTextBox );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_NumberedName_OutputFilenameTitleLabel );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_Numbered_OutputDirectoryTitleLabel );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Controls.Add( this.saveOptions_Numbered_ExampleOutputLabel );
		// Designed at y 280; the layout pass leaves it there, below the 192-pixel small-font panel
		// height.
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Location = new System.Drawing.Point( 8, 280 );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Name = "saveOptions_SchemeName_Numbered_OutputFilenameGroupBox";
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Size = new System.Drawing.Size( 248, 104 );
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.TabIndex = 12;
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.TabStop = false;
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.Text = "Output filename (using numbered sequence)";

		// 
		// saveOptions_Numbered_OutputDirectoryBrowseButton
		// 
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Location = new System.Drawing.Point( 168, 56 );
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Name = "saveOptions_Numbered_OutputDirectoryBrowseButton";
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Size = new System.Drawing.Size( 64, 20 );
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.TabIndex = 1;
		this.saveOptions_Numbered_OutputDirectoryBrowseButton.Text = "Browse";

		// 
		// saveOptions_NumberedName_OutputFilenameTextBox
		// 
		this.saveOptions_NumberedName_OutputFilenameTextBox.Location = new System.Drawing.Point( 88, 24 );
		this.saveOptions_NumberedName_OutputFilenameTextBox.Name = "saveOptions_NumberedName_OutputFilenameTextBox";
		// Height 18 instead of 20 in the large-font layout; a single-line TextBox sizes its height
		// from its font, so this value mainly records the intent.
		this.saveOptions_NumberedName_OutputFilenameTextBox.Size = new System.Drawing.Size( 152, 18 );
		this.saveOptions_NumberedName_OutputFilenameTextBox.TabIndex = 0;
		this.saveOptions_NumberedName_OutputFilenameTextBox.Text = "";

		// 
		// saveOptions_NumberedName_OutputFilenameTitleLabel
		// 
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Location = new System.Drawing.Point( 8, 26 );
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Name = "saveOptions_NumberedName_OutputFilenameTitleLabel";
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Size = new System.Drawing.Size( 80, 16 );
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.TabIndex = 2;
		this.saveOptions_NumberedName_OutputFilenameTitleLabel.Text = "Base filename:";

		// 
		// saveOptions_Numbered_OutputDirectoryTitleLabel
		// 
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Location = new System.Drawing.Point( 8, 56 );
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Name = "saveOptions_Numbered_OutputDirectoryTitleLabel";
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Size = new System.Drawing.Size( 144, 16 );
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.TabIndex = 4;
		this.saveOptions_Numbered_OutputDirectoryTitleLabel.Text = "Choose an output directory:";

		// 
		// saveOptions_Numbered_ExampleOutputLabel
		// 
		this.saveOptions_Numbered_ExampleOutputLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, ( (System.Drawing.FontStyle)( ( (System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline) ) ) ), System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
		this.saveOptions_Numbered_ExampleOutputLabel.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ) );
		// Moved up to y 80, and the group itself is 104 pixels high, compared with y 88 and 112 in
		// the large-font layout.
		this.saveOptions_Numbered_ExampleOutputLabel.Location = new System.Drawing.Point( 8, 80 );
		this.saveOptions_Numbered_ExampleOutputLabel.Name = "saveOptions_Numbered_ExampleOutputLabel";
		this.saveOptions_Numbered_ExampleOutputLabel.Size = new System.Drawing.Size( 232, 16 );
		this.saveOptions_Numbered_ExampleOutputLabel.TabIndex = 5;
		this.saveOptions_Numbered_ExampleOutputLabel.Text = "Hold mouse over here for example output";


		// 
		// saveOptions_NamingModeGroupBox
		// 
		this.saveOptions_NamingModeGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeModeChoiceGroupBox );
		this.saveOptions_NamingModeGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeNameRadioButton );
		this.saveOptions_NamingModeGroupBox.Controls.Add( this.saveOptions_NamingMode_UniqueNameRadioButton );
		this.saveOptions_NamingModeGroupBox.Location = new System.Drawing.Point( 8, 8 );
		this.saveOptions_NamingModeGroupBox.Name = "saveOptions_NamingModeGroupBox";
		// Eight pixels shorter than the large-font version, matching the shorter 64-pixel
		// scheme-choice panel inside it.
		this.saveOptions_NamingModeGroupBox.Size = new System.Drawing.Size( 248, 152 );
		this.saveOptions_NamingModeGroupBox.TabIndex = 11;
		this.saveOptions_NamingModeGroupBox.TabStop = false;
		this.saveOptions_NamingModeGroupBox.Text = "Would you like to:";

		// 
		// saveOptions_NamingMode_SchemeModeChoiceGroupBox
		// 
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Controls.Add( this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Location = new System.Drawing.Point( 24, 80 );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Name = "saveOptions_NamingMode_SchemeModeChoiceGroupBox";
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.Size = new System.Drawing.Size( 216, 64 );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.TabIndex = 2;

		// 
		// saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton
		// 
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Location = new System.Drawing.Point( 8, 8 );
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Name = "saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton";
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Size = new System.Drawing.Size( 200, 16 );
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.TabIndex = 0;
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.Text = "Generate numbered filenames";

		// 
		// saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton
		// 
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Location = new System.Drawing.Point( 8, 24 );
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Name = "saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton";
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Size = new System.Drawing.Size( 200, 32 );
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.TabIndex = 0;
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.Text = "Add an optional prefix and/or suffix to the existing filename";

		// 
		// saveOptions_NamingMode_SchemeNameRadioButton
		// 
		this.saveOptions_NamingMode_SchemeNameRadioButton.Location = new System.Drawing.Point( 16, 48 );
		this.saveOptions_NamingMode_SchemeNameRadioButton.Name = "saveOptions_NamingMode_SchemeNameRadioButton";
		this.saveOptions_NamingMode_SchemeNameRadioButton.Size = new System.Drawing.Size( 216, 24 );
		this.saveOptions_NamingMode_SchemeNameRadioButton.TabIndex = 1;
		this.saveOptions_NamingMode_SchemeNameRadioButton.Text = "Automatically generate a filename based on a set of rules you can define";

		// 
		// saveOptions_NamingMode_UniqueNameRadioButton
		// 
		this.saveOptions_NamingMode_UniqueNameRadioButton.Location = new System.Drawing.Point( 16, 24 );
		this.saveOptions_NamingMode_UniqueNameRadioButton.Name = "saveOptions_NamingMode_UniqueNameRadioButton";
		this.saveOptions_NamingMode_UniqueNameRadioButton.Size = new System.Drawing.Size( 216, 16 );
		this.saveOptions_NamingMode_UniqueNameRadioButton.TabIndex = 0;
		this.saveOptions_NamingMode_UniqueNameRadioButton.Text = "Provide an output filename yourself";


		// 
		// saveOptions_OutputColourDepthGroupBox
		// 
		this.saveOptions_OutputColourDepthGroupBox.Controls.Add( this.saveOptions_OutputColourDepth_MatchSourceButton );
		this.saveOptions_OutputColourDepthGroupBox.Controls.Add( this.saveOptions_OutputColourDepth_8BitRadioButton );
		this.saveOptions_OutputColourDepthGroupBox.Controls.Add( this.saveOptions_OutputColourDepth_16bitRadioButton );
		// Replaced by y 116 in LayoutCorrectlyForSaveOptions: the unique group at y 8 is 104 high,
		// ending at 112, leaving a 4-pixel gap.
		this.saveOptions_OutputColourDepthGroupBox.Location = new System.Drawing.Point( 8, 544 );
		this.saveOptions_OutputColourDepthGroupBox.Name = "saveOptions_OutputColourDepthGroupBox";
		this.saveOptions_OutputColourDepthGroupBox.Size = new System.Drawing.Size( 248, 64 );
		this.saveOptions_OutputColourDepthGroupBox.TabIndex = 9;
		this.saveOptions_OutputColourDepthGroupBox.TabStop = false;
		this.saveOptions_OutputColourDepthGroupBox.Text = "Output colour depth";

		// 
		// saveOptions_OutputColourDepth_MatchSourceButton
		// 
		this.saveOptions_OutputColourDepth_MatchSourceButton.Checked = true;
		// Radios sit at y 18 and 40 instead of 24 and 48 so all three fit in the 64-pixel group.
		this.saveOptions_OutputColourDepth_MatchSourceButton.Location = new System.Drawing.Point( 24, 18 );
		this.saveOptions_OutputColourDepth_MatchSourceButton.Name = "saveOptions_OutputColourDepth_MatchSourceButton";
		this.saveOptions_OutputColourDepth_MatchSourceButton.Size = new System.Drawing.Size( 176, 16 );
		this.saveOptions_OutputColourDepth_MatchSourceButton.TabIndex = 1;
		this.saveOptions_OutputColourDepth_MatchSourceButton.TabStop = true;
		this.saveOptions_OutputColourDepth_MatchSourceButton.Text = "Match source image";
		// 
		// saveOptions_OutputColourDepth_8BitRadioButton
		// 
		this.saveOptions_OutputColourDepth_8BitRadioButton.Location = new System.Drawing.Point( 24, 40 );
		this.saveOptions_OutputColourDepth_8BitRadioButton.Name = "saveOptions_OutputColourDepth_8BitRadioButton";
		this.saveOptions_OutputColourDepth_8BitRadioButton.Size = new System.Drawing.Size( 56, 16 );
		this.saveOptions_OutputColourDepth_8BitRadioButton.TabIndex = 0;
		this.saveOptions_OutputColourDepth_8BitRadioButton.Text = "8 bit";
		// 
		// saveOptions_OutputColourDepth_16bitRadioButton
		// 
		this.saveOptions_OutputColourDepth_16bitRadioButton.Location = new System.Drawing.Point( 144, 40 );
		this.saveOptions_OutputColourDepth_16bitRadioButton.Name = "saveOptions_OutputColourDepth_16bitRadioButton";
		this.saveOptions_OutputColourDepth_16bitRadioButton.Size = new System.Drawing.Size( 56, 16 );
		this.saveOptions_OutputColourDepth_16bitRadioButton.TabIndex = 0;
		this.saveOptions_OutputColourDepth_16bitRadioButton.Text = "16 bit";


		// 
		// saveOptions_UniqueName_OutputFilenameGroupBox
		// 
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputFilenameLabel );
		// Children are added in a different order here than in the large-font method, which
		// changes only their z-order within the group.
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_ExampleOutputLabel );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputDirectoryTitleLabel );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputFilenameTitleLabel );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Controls.Add( this.saveOptions_UniqueName_OutputFilenameBrowseButton );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Location = new System.Drawing.Point( 8, 168 );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Name = "saveOptions_UniqueName_OutputFilenameGroupBox";
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Size = new System.Drawing.Size( 248, 104 );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.TabIndex = 8;
		this.saveOptions_UniqueName_OutputFilenameGroupBox.TabStop = false;
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Text = "Output filename (using unique name)";

		// 
		// saveOptions_UniqueName_OutputFilenameLabel
		// 
		this.saveOptions_UniqueName_OutputFilenameLabel.Location = new System.Drawing.Point( 72, 26 );
		this.saveOptions_UniqueName_OutputFilenameLabel.Name = "saveOptions_UniqueName_OutputFilenameLabel";
		this.saveOptions_UniqueName_OutputFilenameLabel.Size = new System.Drawing.Size( 168, 30 );
		// TabIndex 6 here versus 0 in the large-font method, and no Text is assigned; the binding
		// supplies the path either way.
		this.saveOptions_UniqueName_OutputFilenameLabel.TabIndex = 6;

		// 
		// saveOptions_UniqueName_ExampleOutputLabel
		// 
		this.saveOptions_UniqueName_ExampleOutputLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, ( (System.Drawing.FontStyle)( (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline) ) ), System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
		this.saveOptions_UniqueName_ExampleOutputLabel.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ) );
		this.saveOptions_UniqueName_ExampleOutputLabel.Location = new System.Drawing.Point( 8, 80 );
		this.saveOptions_UniqueName_ExampleOutputLabel.Name = "saveOptions_UniqueName_ExampleOutputLabel";
		this.saveOptions_UniqueName_ExampleOutputLabel.Size = new System.Drawing.Size( 224, 16 );
		this.saveOptions_UniqueName_ExampleOutputLabel.TabIndex = 5;
		this.saveOptions_UniqueName_ExampleOutputLabel.Text = "Hold mouse over here for output name";

		// 
		// saveOptions_UniqueName_OutputDirectoryTitleLabel
		// 
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Location = new System.Drawing.Point( 32, 56 );
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Name = "saveOptions_UniqueName_OutputDirectoryTitleLabel";
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Size = new System.Drawing.Size( 112, 16 );
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.TabIndex = 4;
		// Shorter caption and narrower label than the large-font version, placed further right at
		// x 32.
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel.Text = "Choose a filename:";

		// 
		// saveOptions_UniqueName_OutputFilenameTitleLabel
		// 
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Location = new System.Drawing.Point( 8, 26 );
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Name = "saveOptions_UniqueName_OutputFilenameTitleLabel";
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Size = new System.Drawing.Size( 56, 16 );
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.TabIndex = 2;
		this.saveOptions_UniqueName_OutputFilenameTitleLabel.Text = "Filename:";

		// 
		// saveOptions_UniqueName_OutputFilenameBrowseButton
		// 
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Location = new System.Drawing.Point( 168, 54 );
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Name = "saveOptions_UniqueName_OutputFilenameBrowseButton";
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Size = new System.Drawing.Size( 64, 20 );
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.TabIndex = 1;
		this.saveOptions_UniqueName_OutputFilenameBrowseButton.Text = "Browse";

		// 
		// saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox
		// 
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputEgFilenameLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_ExampleOutputLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Controls.Add( this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Location = new System.Drawing.Point( 8, 392 );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Name = "saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox";
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Size = new System.Drawing.Size( 248, 144 );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.TabIndex = 8;
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.TabStop = false;
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.Text = "Output filename (using prefix and/or suffix)";

		// 
		// saveOptions_PrefixSuffix_OutputEgFilenameLabel
		// 
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.Location = new System.Drawing.Point( 64, 72 );
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.Name = "saveOptions_PrefixSuffix_OutputEgFilenameLabel";
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.Size = new System.Drawing.Size( 176, 16 );
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel.TabIndex = 8;

		// 
		// saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Location = new System.Drawing.Point( 24, 72 );
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Name = "saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel";
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Size = new System.Drawing.Size( 32, 16 );
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.TabIndex = 7;
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel.Text = "E.g.";

		// 
		// saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Location = new System.Drawing.Point( 8, 24 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Name = "saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel";
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Size = new System.Drawing.Size( 88, 16 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.TabIndex = 6;
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel.Text = "Filename prefix:";

		// 
		// saveOptions_PrefixSuffix_OutputDirectoryBrowseButton
		// 
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Location = new System.Drawing.Point( 168, 96 );
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Name = "saveOptions_PrefixSuffix_OutputDirectoryBrowseButton";
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Size = new System.Drawing.Size( 64, 20 );
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.TabIndex = 1;
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Text = "Browse";

		// 
		// saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox
		// 
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Location = new System.Drawing.Point( 120, 22 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Name = "saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox";
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Size = new System.Drawing.Size( 120, 18 );
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.TabIndex = 0;
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Text = "";

		// 
		// saveOptions_PrefixSuffix_OutputDirectoryTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Location = new System.Drawing.Point( 8, 96 );
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Name = "saveOptions_PrefixSuffix_OutputDirectoryTitleLabel";
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Size = new System.Drawing.Size( 144, 16 );
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.TabIndex = 4;
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel.Text = "Choose an output directory:";

		// 
		// saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox
		// 
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Location = new System.Drawing.Point( 120, 46 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Name = "saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox";
		// Height 36 differs from the prefix box; as a single-line TextBox it still takes its
		// height from its font.
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Size = new System.Drawing.Size( 120, 36 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.TabIndex = 0;
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Text = "";

		// 
		// saveOptions_PrefixSuffix_ExampleOutputLabel
		// 
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, ( (System.Drawing.FontStyle)( ( (System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline) ) ) ), System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ), ( (System.Byte)( 56 ) ) );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Location = new System.Drawing.Point( 8, 120 );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Name = "saveOptions_PrefixSuffix_ExampleOutputLabel";
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Size = new System.Drawing.Size( 232, 16 );
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.TabIndex = 5;
		this.saveOptions_PrefixSuffix_ExampleOutputLabel.Text = "Hold mouse over here for example output";

		// 
		// saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Location = new System.Drawing.Point( 8, 48 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Name = "saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel";
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Size = new System.Drawing.Size( 88, 16 );
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.TabIndex = 6;
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel.Text = "Filename suffix:";

		// 
		// saveOptionsPanel
		// 
		this.Location = new System.Drawing.Point( 8, 8 );
		// Children without a font of their own take this 6.75-point panel font, which is how the
		// whole small layout shrinks; the example labels set their own bold, underlined 6.75-point
		// font.
		this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
		this.Name = "saveOptionsPanel";
		// Matches the 192-pixel height that LayoutCorrectlyForSaveOptions sets for smaller fonts.
		this.Size = new System.Drawing.Size( 264, 192 );
		this.TabIndex = 9;


		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox.ResumeLayout( false );
		this.saveOptions_NamingModeGroupBox.ResumeLayout( false );
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox.ResumeLayout( false );
		this.saveOptions_OutputColourDepthGroupBox.ResumeLayout( false );
		this.saveOptions_UniqueName_OutputFilenameGroupBox.ResumeLayout( false );
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox.ResumeLayout( false );

		// resumes layout of top-level control
		this.ResumeLayout( false );
	}


	/// <summary>
	/// Only allocates the controls and the components container; the font-specific methods place
	/// them. The three text boxes are WmTextBoxWithValidatedKeyPress instances sharing
	/// validationErrorIndicator, so that indicator must exist before this runs.
	/// </summary>
	protected override void CreateControls()
	{
		// required for Windows Form Designer support
		this.components = new System.ComponentModel.Container();

		// 
		// saveOptions_SchemeName_Numbered_OutputFilenameGroupBox
		// 
		this.saveOptions_SchemeName_Numbered_OutputFilenameGroupBox = new System.Windows.Forms.GroupBox();

		// 
		// saveOptions_Numbered_OutputDirectoryBrowseButton
		// 
		this.saveOptions_Numbered_OutputDirectoryBrowseButton = new System.Windows.Forms.Button();

		// 
		// saveOptions_NumberedName_OutputFilenameTextBox
		// 
		this.saveOptions_NumberedName_OutputFilenameTextBox = new WmTextBoxWithValidatedKeyPress( validationErrorIndicator );

		// 
		// saveOptions_NumberedName_OutputFilenameTitleLabel
		// 
		this.saveOptions_NumberedName_OutputFilenameTitleLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_Numbered_OutputDirectoryTitleLabel
		// 
		this.saveOptions_Numbered_OutputDirectoryTitleLabel = new System.Windows.Forms.Label();


		// 
		// saveOptions_NamingModeGroupBox
		// 
		this.saveOptions_NamingModeGroupBox = new System.Windows.Forms.GroupBox();

		// 
		// saveOptions_NamingMode_SchemeModeChoiceGroupBox
		// 
		this.saveOptions_NamingMode_SchemeModeChoiceGroupBox = new System.Windows.Forms.Panel();

		// 
		// saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton
		// 
		this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton = new System.Windows.Forms.RadioButton();

		// 
		// saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton
		// 
		this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton = new System.Windows.Forms.RadioButton();

		// 
		// saveOptions_NamingMode_SchemeNameRadioButton
		// 
		this.saveOptions_NamingMode_SchemeNameRadioButton = new System.Windows.Forms.RadioButton();

		// 
		// saveOptions_NamingMode_UniqueNameRadioButton
		// 
		this.saveOptions_NamingMode_UniqueNameRadioButton = new System.Windows.Forms.RadioButton();


		// 
		// saveOptions_OutputColourDepthGroupBox
		// 
		this.saveOptions_OutputColourDepthGroupBox = new System.Windows.Forms.GroupBox();

		// 
		// saveOptions_OutputColourDepth_MatchSourceButton
		// 
		this.saveOptions_OutputColourDepth_MatchSourceButton = new System.Windows.Forms.RadioButton();
			// 
		// saveOptions_OutputColourDepth_8BitRadioButton
		// 
		this.saveOptions_OutputColourDepth_8BitRadioButton = new System.Windows.Forms.RadioButton();
		// 
		// saveOptions_OutputColourDepth_16bitRadioButton
		// 
		this.saveOptions_OutputColourDepth_16bitRadioButton = new System.Windows.Forms.RadioButton();


		// 
		// saveOptions_UniqueName_OutputFilenameGroupBox
		// 
		this.saveOptions_UniqueName_OutputFilenameGroupBox = new System.Windows.Forms.GroupBox();

		// 
		// saveOptions_UniqueName_OutputDirectoryTitleLabel
		// 
		this.saveOptions_UniqueName_OutputDirectoryTitleLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_UniqueName_OutputFilenameTitleLabel
		// 
		this.saveOptions_UniqueName_OutputFilenameTitleLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_UniqueName_OutputFilenameBrowseButton
		// 
		this.saveOptions_UniqueName_OutputFilenameBrowseButton = new System.Windows.Forms.Button();

		// 
		// saveOptions_UniqueName_OutputFilenameLabel
		// 
		this.saveOptions_UniqueName_OutputFilenameLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox
		// 
		this.saveOptions_SchemeName_PrefixSuffix_OutputFilenameGroupBox = new System.Windows.Forms.GroupBox();

		// 
		// saveOptions_PrefixSuffix_OutputDirectoryBrowseButton
		// 
		this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton = new System.Windows.Forms.Button();

		// 
		// saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox
		// 
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox = new WmTextBoxWithValidatedKeyPress( validationErrorIndicator );

		// 
		// saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox
		// 
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox = new WmTextBoxWithValidatedKeyPress( validationErrorIndicator );

		// 
		// saveOptions_PrefixSuffix_OutputDirectoryTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputDirectoryTitleLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_UniqueName_ExampleOutputLabel
		// 
		this.saveOptions_UniqueName_ExampleOutputLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_Numbered_ExampleOutputLabel
		// 
		this.saveOptions_Numbered_ExampleOutputLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_PrefixSuffix_ExampleOutputLabel
		// 
		this.saveOptions_PrefixSuffix_ExampleOutputLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputFilenamePrefixTitleLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputFilenameSuffixTitleLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel
		// 
		this.saveOptions_PrefixSuffix_OutputEgFilenameTitleLabel = new System.Windows.Forms.Label();

		// 
		// saveOptions_PrefixSuffix_OutputEgFilenameLabel
		// 
		this.saveOptions_PrefixSuffix_OutputEgFilenameLabel = new System.Windows.Forms.Label();
	}

	/// <summary>
	/// Returns eight controls, indexed by the enum above, in the order the base class is to use for
	/// tabbing; filename text boxes and browse buttons sit between the two group boxes.
	/// </summary>
	protected override System.Windows.Forms.Control[] GetOrderedArrayOfControlsForTabOrdering()
	{
		// Sized by kSum, which is 8, so any slot not filled below would stay null.
		System.Windows.Forms.Control[] controlsArray = new System.Windows.Forms.Control[ (int)ControlXibForControlsForTabOrdering.kSum ];

		controlsArray[(int)ControlXibForControlsForTabOrdering.kNamingModeGroupBox] = this.saveOptions_NamingModeGroupBox;
		controlsArray[(int)ControlXibForControlsForTabOrdering.kUniqueName_OutputFilenameBrowseButton] = this.saveOptions_UniqueName_OutputFilenameBrowseButton;
		controlsArray[(int)ControlXibForControlsForTabOrdering.kNumberedName_OutputFilenameTextBox] = this.saveOptions_NumberedName_OutputFilenameTextBox;
		controlsArray[(int)ControlXibForControlsForTabOrdering.kNumbered_OutputDirectoryBrowseButton] = this.saveOptions_Numbered_OutputDirectoryBrowseButton;
		controlsArray[(int)ControlXibForControlsForTabOrdering.kPrefixSuffix_OutputFilenamePrefixTextBox] = this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox;
		controlsArray[(int)ControlXibForControlsForTabOrdering.kPrefixSuffix_OutputFilenameSuffixTextBox] = this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox;
		controlsArray[(int)ControlXibForControlsForTabOrdering.kPrefixSuffix_OutputDirectoryBrowseButton] = this.saveOptions_PrefixSuffix_OutputDirectoryBrowseButton;
		// The colour-depth group takes the last slot, 7, so it is reached after every filename
		// control.
		controlsArray[(int)ControlXibForControlsForTabOrdering.kOutputColourDepthGroupBox] = this.saveOptions_OutputColourDepthGroupBox;

		return controlsArray;
	}


	/// <summary>
	/// Restricts keystrokes in all three editable filename boxes to the filename type through the
	/// static SetControlToType helper.
	/// </summary>
	protected override void SetUpControlValidation()
	{
		// set each textbox to a certain allowable type

		WmTextBoxWithValidatedKeyPress.SetControlToType( this.saveOptions_NumberedName_OutputFilenameTextBox, WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFilenameType );
		// The prefix and suffix boxes get the same filename restriction, since their text becomes
		// part of the output file name.
		WmTextBoxWithValidatedKeyPress.SetControlToType( this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox, WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFilenameType );
		WmTextBoxWithValidatedKeyPress.SetControlToType( this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox, WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFilenameType );
	}


	/// <summary>
	/// Subscribes with +=, so calling it a second time would attach each handler twice; the
	/// constructor calls it once.
	/// </summary>
	protected void DoOneTimeInitialisation()
	{
		// hook up all the event handlers for the controls

		saveOptions_UniqueName_OutputFilenameBrowseButton.Click += new System.EventHandler( this.OutputFilenameBrowseButton_Clicked );

		// Both scheme groups share one directory handler, because both read and write the single
		// SchemeDirectory value.
		saveOptions_Numbered_OutputDirectoryBrowseButton.Click += new System.EventHandler( this.OutputDirectoryBrowseButton_Clicked );
		saveOptions_PrefixSuffix_OutputDirectoryBrowseButton.Click += new System.EventHandler( this.OutputDirectoryBrowseButton_Clicked );

		// All four naming radios share one handler, which works out from the sender which choice
		// was made.
		saveOptions_NamingMode_UniqueNameRadioButton.CheckedChanged += new EventHandler( this.FilenameModeRadio_Checked );
		saveOptions_NamingMode_SchemeNameRadioButton.CheckedChanged += new EventHandler( this.FilenameModeRadio_Checked );
		saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton.CheckedChanged += new EventHandler( this.FilenameModeRadio_Checked );
		saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton.CheckedChanged += new EventHandler( this.FilenameModeRadio_Checked );

		// The three depth radios share one handler; GetBitDepthForRadioButton turns the sender
		// into 0, 8 or 16.
		saveOptions_OutputColourDepth_MatchSourceButton.CheckedChanged += new EventHandler( this.OutputBitDepthRadio_Checked );
		saveOptions_OutputColourDepth_8BitRadioButton.CheckedChanged += new EventHandler( this.OutputBitDepthRadio_Checked );
		saveOptions_OutputColourDepth_16bitRadioButton.CheckedChanged += new EventHandler( this.OutputBitDepthRadio_Checked );

		// KeyUp writes the typed text to the model straight away, in addition to the Text bindings
		// added in AddDataBindings.
		saveOptions_NumberedName_OutputFilenameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FilenameTextBox_KeyUp );
		saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FilenameTextBox_KeyUp );
		saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FilenameTextBox_KeyUp );
	}

	/// <summary>
	/// Empty override: this panel resets nothing and leaves all model values as they are.
	/// </summary>
	protected override void SetAllParameterToDefaults()
	{
	}



	/// <summary>
	/// Binds the same controls that RemoveDataBindings clears, and subscribes the tooltip refresh
	/// that it unsubscribes. The colour-depth radio is set from the model while events are ignored.
	/// </summary>
	protected override void AddDataBindings()
	{
		// add all data bindings associated with this panel
		saveOptions_UniqueName_OutputFilenameLabel.DataBindings.Add( "Text", WmSaveOptionsModelBindings.Instance, "OutputFilename" );
		// Two-way Text bindings: the prefix and suffix boxes show and update SchemeFilenamePrefix
		// and SchemeFilenameSuffix.
		saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.DataBindings.Add( "Text", WmSaveOptionsModelBindings.Instance, "SchemeFilenamePrefix" );
		saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.DataBindings.Add( "Text", WmSaveOptionsModelBindings.Instance, "SchemeFilenameSuffix" );
		// Read-only display of the resulting file name without its directory, for example prefix
		// "a_" and suffix "_b" would show here once the model combines them.
		saveOptions_PrefixSuffix_OutputEgFilenameLabel.DataBindings.Add( "Text", WmSaveOptionsModelBindings.Instance, "OutputFilenameWithoutPath" );
		// Binds the numbered base filename; FilenameTextBox_KeyUp writes the same property as keys
		// are released.
		saveOptions_NumberedName_OutputFilenameTextBox.DataBindings.Add( "Text", WmSaveOptionsModelBindings.Instance, "NumberedBaseFilename" );

		// Each call adds one subscription, so AddDataBindings and RemoveDataBindings must
		// alternate or the tooltips would be refreshed several times per change.
		WmSaveOptionsModelBindings.Instance.OutputFilenameChanged += new System.EventHandler( this.RefreshExampleFilenameTooltipTextuals );

		// Sets the depth radio from the model after the bindings are in place, so the panel shows
		// the current depth rather than the designer default.
		this.SetAppropriateOutputBitDepthButton();
	}



	// OBJECT TEARDOWN

	protected override void RemoveDataBindings()
	{
		// remove all data bindings associated with this panel
		saveOptions_UniqueName_OutputFilenameLabel.DataBindings.Clear();
		// Each control's binding collection is cleared completely, matching exactly one binding
		// added per control in AddDataBindings.
		saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.DataBindings.Clear();
		saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.DataBindings.Clear();
		saveOptions_PrefixSuffix_OutputEgFilenameLabel.DataBindings.Clear();
		saveOptions_NumberedName_OutputFilenameTextBox.DataBindings.Clear();

		// Removing a newly built delegate works because C# delegate equality compares target and
		// method, so this undoes the subscription made in AddDataBindings.
		WmSaveOptionsModelBindings.Instance.OutputFilenameChanged -= new System.EventHandler( this.RefreshExampleFilenameTooltipTextuals );
	}



	/// <summary>
	/// Called from both font-specific layout methods; each call builds a new ToolTip in the
	/// components container and fills it from the model.
	/// </summary>
	private void InitializeExampleFilenameTooltip()
	{
		// Create the ToolTip and associate with the Form container.
		this.saveOptionsExampleFilenameTooltip = new System.Windows.Forms.ToolTip( components );

		// Set up the delays for the ToolTip.
		this.saveOptionsExampleFilenameTooltip.AutomaticDelay = 100;
		// AutomaticDelay is set first because setting it recalculates the other three delays; the
		// explicit values after it then override those: 10000 ms visible, 100 ms before showing.
		this.saveOptionsExampleFilenameTooltip.AutoPopDelay = 10000;
		// A 100 ms initial delay shows the filename almost as soon as the pointer rests on an
		// example label.
		this.saveOptionsExampleFilenameTooltip.InitialDelay = 100;
		// Moving between the example labels redisplays the tooltip after 20 ms.
		this.saveOptionsExampleFilenameTooltip.ReshowDelay = 20;

		// Force the ToolTip text to be displayed whether or not the form is active.
		this.saveOptionsExampleFilenameTooltip.ShowAlways = true;

		// Reads OutputFilename from the model at once, so the tooltips carry a name even before
		// any change event arrives.
		SetExampleFilenameTooltipText();
	}



	/// <summary>
	/// Despite its name it also writes to the model: UseUniqueFilename is set true on each call,
	/// whatever the radios show.
	/// </summary>
	private void LayoutCorrectlyForSaveOptions()
	{
		// One flag chooses both the colour group's top (116 or 124) and the panel height (192 or
		// 248) below.
		bool isUsingSmallerFonts = this.IsUsingSmallerFonts();

		// Matched by ResumeLayout(true), which performs the layout at once once the moves are
		// done.
		this.SuspendLayout();

		{
			// Forcing unique mode here means any scheme choice made in FilenameModeRadio_Checked
			// is overwritten as soon as this method runs.
			WmSaveOptionsModelBindings.Instance.UseUniqueFilename = true;
			this.saveOptions_UniqueName_OutputFilenameGroupBox.Visible = true;

			// Takes the naming group's location, (8, 8) in both layouts, which is free because
			// SetCorrectRadioButtons hides the naming group.
			this.saveOptions_UniqueName_OutputFilenameGroupBox.Location = this.saveOptions_NamingModeGroupBox.Location;
		}

		// set output colour depth control correctly
		{
			// Placed 4 pixels under the unique group: 8 + 104 = 112 for small fonts gives 116, and
			// 8 + 112 = 120 for normal fonts gives 124.
			this.saveOptions_OutputColourDepthGroupBox.Location = new System.Drawing.Point( 8, isUsingSmallerFonts ? 116 : 124 );
		}

		// actually set the size of this control to whatever is actually appropriate
		{
			// Keeps the width and sets only the height; the colour group ends at 116 + 64 = 180 or
			// 124 + 72 = 196, inside 192 or 248 respectively.
			this.Size = new System.Drawing.Size( this.Size.Width, isUsingSmallerFonts ? 192 : 248 );
		}

		// Passing true lays out the suspended changes immediately instead of waiting for the next
		// layout request.
		this.ResumeLayout( true );
	}


	/// <summary>
	/// Reads back the model value it has just forced, so the unique radio ends up checked after
	/// every call.
	/// </summary>
	private void SetCorrectRadioButtons()
	{
		WmSaveOptionsModelBindings.Instance.UseUniqueFilename = true;
		// When this changes the radio from unchecked to checked, CheckedChanged reaches
		// FilenameModeRadio_Checked, which calls this method once more; on that nested call the
		// radio is already checked, so no further event is raised.
		this.saveOptions_NamingMode_UniqueNameRadioButton.Checked = WmSaveOptionsModelBindings.Instance.UseUniqueFilename;

		// hide controls that the user shouldn't be interacting with now
		this.saveOptions_NamingModeGroupBox.Visible = false;

		// Shortened caption, since with the naming chooser hidden there is no other mode to tell
		// it apart from.
		this.saveOptions_UniqueName_OutputFilenameGroupBox.Text = "Output filename";
	}

	private void InitialiseStaticFields()
	{
	}



	// EVENT HANDLERS
	private void RefreshExampleFilenameTooltipTextuals( Object sender, System.EventArgs e )
	{
		// Wired to the model's OutputFilenameChanged in AddDataBindings, so any change of output
		// name refreshes all three tooltips.
		this.SetExampleFilenameTooltipText();
	}


	/// <summary>
	/// Requires the tooltip from InitializeExampleFilenameTooltip; every example label gets the
	/// same full output filename.
	/// </summary>
	private void SetExampleFilenameTooltipText()
	{
		// Read once so the three tooltips below show one consistent value.
		string outputFilename = WmSaveOptionsModelBindings.Instance.OutputFilename;

		// SetToolTip replaces any earlier text for the same label, so repeated calls do not stack
		// tooltips.
		this.saveOptionsExampleFilenameTooltip.SetToolTip( this.saveOptions_PrefixSuffix_ExampleOutputLabel, outputFilename );
		this.saveOptionsExampleFilenameTooltip.SetToolTip( this.saveOptions_Numbered_ExampleOutputLabel, outputFilename );
		this.saveOptionsExampleFilenameTooltip.SetToolTip( this.saveOptions_UniqueName_ExampleOutputLabel, outputFilename );
	}


	/// <summary>
	/// Shared by the numbered and the prefix/suffix browse buttons; both edit the one
	/// SchemeDirectory value in the model.
	/// </summary>
	private void OutputDirectoryBrowseButton_Clicked( System.Object sender, System.EventArgs e )
	{
		// The current directory seeds the browser dialog so the user starts from the existing
		// choice.
		string currentOutputDirectoryAsString = WmSaveOptionsModelBindings.Instance.SchemeDirectory;
		// The false argument and the returned string are interpreted by WmFileDialogFunctions;
		// this handler only compares the result with an empty string.
		string pathToNewOutputDirectory = WmFileDialogFunctions.GetDirectoryFromBrowserDialog( false, currentOutputDirectoryAsString );

		// An empty result leaves SchemeDirectory unchanged; any other string replaces it.
		if( pathToNewOutputDirectory != "" )
		{
			WmSaveOptionsModelBindings.Instance.SchemeDirectory = pathToNewOutputDirectory;
		}
	}


	/// <summary>
	/// Lets the user choose the unique output file, starting from the current one. Cancelling
	/// keeps the current OutputFilename.
	/// </summary>
	private void OutputFilenameBrowseButton_Clicked( System.Object sender, System.EventArgs e )
	{
		// The current name selects the starting filter through FilenameIsTIFF.
		string currentOutputFilename = WmSaveOptionsModelBindings.Instance.OutputFilename;

		SaveFileDialog saveFileDialog = new SaveFileDialog();
		// Two filters in order: JPEG is index 1 and TIFF index 2 in the dialog's one-based
		// FilterIndex.
		saveFileDialog.Filter = "JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg|TIFF files (*.tif;*.tiff)|*.tif;*.tiff";
		// For example, a current name that FilenameIsTIFF accepts selects 2 (TIFF); any other
		// name, including an empty one, selects 1 (JPEG).
		saveFileDialog.FilterIndex = WmFileDialogFunctions.FilenameIsTIFF( currentOutputFilename ) ? 2 : 1;
		// The dialog opens in the directory part of the current output path, with the bare file
		// name pre-filled on the next line.
		saveFileDialog.InitialDirectory = WmSaveOptionsModelBindings.Instance.OutputPathWithoutFilename;
		saveFileDialog.FileName = WmSaveOptionsModelBindings.Instance.OutputFilenameWithoutPath;

		// Only OK writes the chosen path back; the model change then fires OutputFilenameChanged
		// and the bound label and tooltips update.
		if( saveFileDialog.ShowDialog() == DialogResult.OK )
		{
			WmSaveOptionsModelBindings.Instance.OutputFilename = saveFileDialog.FileName;
		}

		// The dialog is created on each click and disposed here after either result.
		saveFileDialog.Dispose();
	}


	/// <summary>
	/// Reference comparison against the two fixed-depth radios; any other radio, including the
	/// match-source one, maps to 0.
	/// </summary>
	private int GetBitDepthForRadioButton( RadioButton radioButton )
	{
		// For example, the "8 bit" radio returns 8 and the "16 bit" radio returns 16.
		if( radioButton == this.saveOptions_OutputColourDepth_8BitRadioButton )
		{
			return k8BitDepth;
		}
		else if( radioButton == this.saveOptions_OutputColourDepth_16bitRadioButton )
		{
			return k16BitDepth;
		}
		else
		{
			// Also the result for a radio that is none of the three, since this is the fallback
			// branch.
			return kMatchSourceBitDepth;
		}
	}


	/// <summary>
	/// Any depth other than 8 or 16 bits gives the match-source radio.
	/// </summary>
	private RadioButton GetRadioButtonForBitDepth( int bitDepth )
	{
		// Inverse of GetBitDepthForRadioButton for 0, 8 and 16; for example, a model value of 24
		// falls to the default and selects the match-source radio.
		switch( bitDepth )
		{
			case k8BitDepth:
				return this.saveOptions_OutputColourDepth_8BitRadioButton;
			case k16BitDepth:
				return this.saveOptions_OutputColourDepth_16bitRadioButton;
			default:
				return this.saveOptions_OutputColourDepth_MatchSourceButton;
		}
	}


	/// <summary>
	/// Raised twice per switch, once for the radio losing its check and once for the one gaining
	/// it; only the checked radio writes the model.
	/// </summary>
	private void OutputBitDepthRadio_Checked( Object sender, System.EventArgs e )
	{
		// When ListenToEvents() returns false, radio changes are not passed to the model, which
		// lets code set the radios without echoing the value back.
		if( this.ListenToEvents() )
		{
			// The cast is safe here because only the three depth radios have this handler
			// attached.
			RadioButton theRadioButton = (RadioButton)sender;

			// Ignoring the unchecking event means one user click produces exactly one write to
			// OutputBitDepth.
			if( theRadioButton.Checked )
			{
				int newBitDepth = this.GetBitDepthForRadioButton( theRadioButton );
				WmSaveOptionsModelBindings.Instance.OutputBitDepth = newBitDepth;
			}
		}
	}


	/// <summary>
	/// Checks the radio for the model's depth; Windows Forms then unchecks the other radios in the
	/// same group.
	/// </summary>
	private void SetAppropriateOutputBitDepthButton()
	{
		RadioButton correspondingRadioButton = this.GetRadioButtonForBitDepth( WmSaveOptionsModelBindings.Instance.OutputBitDepth );
		// If this radio changes state, OutputBitDepthRadio_Checked runs and, when allowed by
		// ListenToEvents, writes its mapped depth back, so a model value of 24 would become 0.
		correspondingRadioButton.Checked = true;
	}


	/// <summary>
	/// Sets UseUniqueFilename or UseNumberedFilenameScheme from the sender, then relays out,
	/// refreshes tooltips and resets the radios; the relayout sets UseUniqueFilename true again
	/// whatever was picked.
	/// </summary>
	private void FilenameModeRadio_Checked( Object sender, System.EventArgs e )
	{
		// Uses as so that a sender that is not a RadioButton yields null and is ignored rather
		// than throwing.
		RadioButton checkedRadioButton = sender as RadioButton;

		if( checkedRadioButton != null && checkedRadioButton.Checked == true )		// we only act if the radio button has been checked i.e. if it has been unchecked we ignore this event
		{
			// This function will be called for every button - but will only be called when
			// the new button is selected as each button also gets unselected
			if( sender == this.saveOptions_NamingMode_UniqueNameRadioButton )				// File type selection buttons
			{
				// The two top-level radios set the unique/scheme choice; the two scheme radios
				// below set which scheme, independently of that choice.
				WmSaveOptionsModelBindings.Instance.UseUniqueFilename = true;
			}
			else if( sender == this.saveOptions_NamingMode_SchemeNameRadioButton )
			{
				WmSaveOptionsModelBindings.Instance.UseUniqueFilename = false;
			}
			else if( sender == this.saveOptions_NamingMode_SchemeMode_NumberedNamesRadioButton )
			{
				// Numbered and prefix/suffix are stored as one boolean: true for numbered names,
				// false for prefix/suffix.
				WmSaveOptionsModelBindings.Instance.UseNumberedFilenameScheme = true;
			}
			else if( sender == this.saveOptions_NamingMode_SchemeMode_PrefixSuffixNamesRadioButton )
			{
				WmSaveOptionsModelBindings.Instance.UseNumberedFilenameScheme = false;
			}

			// Set the panel to be the correct size in the actual window
			LayoutCorrectlyForSaveOptions();

			// redraw all the textfields to make sure all the text is filled in properly
			this.SetExampleFilenameTooltipText();

			// and now update the radio buttons etc so the new setting is reflected in the UI
			this.SetCorrectRadioButtons();
		}
	}

	/// <summary>
	/// Writes the sender's current text to the matching model property on each released key, so the
	/// model follows typing without waiting for focus to leave the box.
	/// </summary>
	private void FilenameTextBox_KeyUp( Object sender, System.Windows.Forms.KeyEventArgs e )
	{
		// A KeyUp already marked handled by an earlier handler is skipped, so its text is not
		// written.
		if( !e.Handled )
		{
			// Three separate ifs rather than else-if; since the sender equals at most one box, at
			// most one property is written per event.
			if( sender == this.saveOptions_NumberedName_OutputFilenameTextBox )
			{
				// Writes the full text each time, for example typing "img" writes "i", "im" and
				// "img" in turn.
				WmSaveOptionsModelBindings.Instance.NumberedBaseFilename = this.saveOptions_NumberedName_OutputFilenameTextBox.Text;
			}

			if( sender == this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox )
			{
				WmSaveOptionsModelBindings.Instance.SchemeFilenamePrefix = this.saveOptions_PrefixSuffix_OutputFilenamePrefixTextBox.Text;
			}

			if( sender == this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox )
			{
				WmSaveOptionsModelBindings.Instance.SchemeFilenameSuffix = this.saveOptions_PrefixSuffix_OutputFilenameSuffixTextBox.Text;
			}
		}
	}
}
