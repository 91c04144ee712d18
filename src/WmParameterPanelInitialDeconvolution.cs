/*
 * Builds and drives a Windows Forms panel of super-resolution settings. It has a use checkbox,
 * combos for camera manufacturer, model and f-number, and a drop-down that holds a quality choice
 * plus radius and threshold sliders, each paired with a numeric edit. The constructor lays out the
 * controls, attaches the event handlers once, fills the camera lists from
 * WmEXIFParameterModelBindings, and finally creates a wrapper around a natively allocated handler
 * that holds a gcroot to the panel. User edits flow from the handlers into
 * WmParameterModelDataBindings or WmEXIFParameterModelBindings. Each camera or f-number change
 * ends in EnableControlsBasedOnCameraSelection, which sets the warning label, the drop-down's
 * enabled state and the vertical layout. The processChangesInManufacturerSelection flag keeps a
 * manufacturer selection made by code from being written back into the camera model.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;
// ---------------------------------------------------------------------------
internal partial class WmParameterPanelSuperResolutionMessageHandlerWrapper
{
	// The native handler as allocated here: its first four bytes hold the gcroot to the panel, and
	// the handler's message-handling part begins at +20.
	private const uint kSizeOfHandler = 24;

	/// <summary>
	/// Allocates kSizeOfHandler bytes through Module.@new and constructs the gcroot at the start of
	/// that same block by casting the pointer to the root type. The panel stays referenced from
	/// native memory until Dispose or the finalizer runs GcRootDestroy.
	/// </summary>
	public unsafe WmParameterPanelSuperResolutionMessageHandlerWrapper(WmParameterPanelInitialDeconvolution panel)
	{
		handler = (WParameterPanelSuperResolutionMessageHandler*) Module.@new(kSizeOfHandler);
		Module.GcRootConstruct((InitialDeconvolutionPanelRoot*) handler, panel);
	}

	/// <summary>
	/// Frees the gcroot and the handler once; Get returns null afterwards.
	/// </summary>
	protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The null check turns a second Dispose, or the finalizer after an explicit Dispose, into
		// a no-op. The gcroot lives inside the block, so it is destroyed before the block is
		// deleted.
		if (handler != null)
		{
			Module.GcRootDestroy((InitialDeconvolutionPanelRoot*) handler);
			Module.delete(handler);
		}
		handler = null;
	}

	/// <summary>
	/// Runs Dispose(false), which frees the native block exactly as an explicit Dispose does,
	/// because the disposing flag is never read.
	/// </summary>
	~WmParameterPanelSuperResolutionMessageHandlerWrapper()
	{
		Dispose(false);
	}

	public unsafe void Dispose() { Dispose(true); }
	/// <summary>
	/// Native callers must not keep this pointer past Dispose, since the block is then deleted and
	/// Get returns null.
	/// </summary>
	public unsafe WParameterPanelSuperResolutionMessageHandler* Get() { return handler; }
	private unsafe WParameterPanelSuperResolutionMessageHandler* handler;
}

// ---------------------------------------------------------------------------
internal partial class WmParameterPanelInitialDeconvolution : WmParameterPanel
{
	private CheckBox superResolution_UseSuperResolutionCheckbox;

	private GroupBox superResolution_CameraInformationGroup;
	private ComboBox superResolution_CameraManufacturerCombobox;
	private ComboBox superResolution_CameraModelComboBox;
	private ComboBox superResolution_FLansComboBox;
	private Label superResolution_FLansLabel;
	private Panel superResolution_AdvancedControls;

	private GroupBox superResolution_AdvancedQualityGroupBox;
	private RadioButton superResolution_AdvancedQualityDraftCheckbox;
	private RadioButton superResolution_AdvancedQualityFastCheckbox;

	private Label superResolution_CameraInformatedAutomatedLabel;

	private RadioButton superResolution_AdvancedQualityGoodCheckbox;
	private RadioButton superResolution_AdvancedQualityVeryGoodCheckbox;

	private GroupBox superResolution_AdvancedControlsFocusThresholdGroup;
	private Label superResolution_AdvancedThresholdLabel;
	private TrackBar superResolution_AdvancedThresholdSlider;

	private Panel superResolution_AdvancedControlsDropdown;

	private TrackBar superResolution_AdvancedRadiusSlider;
	private Label superResolution_AdvancedRadiusLabel;
	private NumericUpDown superResolution_AdvancedThresholdUpDownEdit;
	private NumericUpDown superResolution_AdvancedRadiusUpDownEdit;
	private Label superResolution_AdvancedThresholdUnitLabel;
	private Label superResolution_AdvancedRadiusUnitLabel;

	private Label superResolution_CameraInformationMustChooseCameraLabel;

	/// <summary>
	/// Created in CreateControls. The panel's Dispose releases this container and disposes the
	/// handler wrapper in the same branch.
	/// </summary>
	private IContainer components;

private int thresholdValueBeforeOverride;
private int amountValueBeforeOverride;

/// <summary>
/// The slider-and-edit bindings and the scroll handlers scale radius and threshold to the range 0
/// to this maximum. The numeric edits' Maximum of 1 in both layouts matches it.
/// </summary>
private static readonly float kMaxValueforSuperResRadius = 1f;
private static readonly float kMaxValueforSuperResThreshold = 1f;

	/// <summary>
	/// Puts the must-choose-camera text on the three camera combos while a camera has to be picked,
	/// and is cleared with RemoveAll otherwise.
	/// </summary>
	private ToolTip cameraInformationPromptToolTip;

	protected override void CreateControls()
	{
		// Creates every control except the advanced drop-down, which each layout method builds
		// itself because its constructor needs the filled advanced panel and a flag that differs
		// per layout. The two numeric edits are WmNumericUpDownWithValidation instances held
		// through NumericUpDown fields.
		components = new Container();
		superResolution_AdvancedControls = new Panel();
		superResolution_AdvancedControlsFocusThresholdGroup = new GroupBox();
		superResolution_AdvancedRadiusSlider = new TrackBar();
		superResolution_AdvancedRadiusLabel = new Label();
		superResolution_AdvancedThresholdLabel = new Label();
		superResolution_AdvancedThresholdSlider = new TrackBar();
		superResolution_AdvancedThresholdUpDownEdit = new WmNumericUpDownWithValidation();
		superResolution_AdvancedRadiusUpDownEdit = new WmNumericUpDownWithValidation();
		superResolution_AdvancedThresholdUnitLabel = new Label();
		superResolution_AdvancedRadiusUnitLabel = new Label();
		superResolution_AdvancedQualityGroupBox = new GroupBox();
		superResolution_AdvancedQualityDraftCheckbox = new RadioButton();
		superResolution_AdvancedQualityFastCheckbox = new RadioButton();
		superResolution_AdvancedQualityGoodCheckbox = new RadioButton();
		superResolution_AdvancedQualityVeryGoodCheckbox = new RadioButton();
		superResolution_CameraInformationGroup = new GroupBox();
		superResolution_CameraInformatedAutomatedLabel = new Label();
		superResolution_CameraModelComboBox = new ComboBox();
		superResolution_CameraManufacturerCombobox = new ComboBox();
		superResolution_UseSuperResolutionCheckbox = new CheckBox();
		superResolution_FLansComboBox = new ComboBox();
		cameraInformationPromptToolTip = new ToolTip();

		// Lets up to 20 entries show before each of the three camera lists scrolls.
		superResolution_CameraManufacturerCombobox.MaxDropDownItems = 20;
		superResolution_CameraModelComboBox.MaxDropDownItems = 20;
		superResolution_FLansComboBox.MaxDropDownItems = 20;
	}

	/// <summary>
	/// Large-font layout: the checkbox, the camera group and, 10 pixels below it, the drop-down with
	/// the quality choice and the radius and threshold rows. EnableControlsBasedOnCameraSelection
	/// later sizes the camera group and places the drop-down by the same rule.
	/// </summary>
	protected override void InitializeComponentLargeFonts()
	{
		// Layout is suspended on every container before children are placed and resumed with false
		// at the end, so no layout pass runs while positions are only half set.
		superResolution_CameraInformationGroup.SuspendLayout();
		superResolution_AdvancedControls.SuspendLayout();
		superResolution_AdvancedQualityGroupBox.SuspendLayout();
		superResolution_AdvancedControlsFocusThresholdGroup.SuspendLayout();
		SuspendLayout();
		// 
		// superResolution_UseSuperResolutionCheckbox
		// 
		superResolution_UseSuperResolutionCheckbox.Location = new System.Drawing.Point(8, 8);
		superResolution_UseSuperResolutionCheckbox.Name = "superResolution_UseSuperResolutionCheckbox";
		superResolution_UseSuperResolutionCheckbox.Size = new System.Drawing.Size(248, 24);
		superResolution_UseSuperResolutionCheckbox.TabIndex = 0;
		superResolution_UseSuperResolutionCheckbox.Text = "Use super resolution";
		// 
		// superResolution_CameraInformationGroup
		// 
		superResolution_CameraInformationGroup.Controls.Add(superResolution_CameraInformatedAutomatedLabel);
		superResolution_CameraInformationGroup.Controls.Add(superResolution_CameraManufacturerCombobox);
		superResolution_CameraInformationGroup.Controls.Add(superResolution_CameraModelComboBox);
		superResolution_CameraInformationGroup.Controls.Add(superResolution_FLansComboBox);
		// At y 40 and 89 pixels high, the group ends at 129, and the drop-down at y 139 leaves a
		// 10-pixel gap. EnableControlsBasedOnCameraSelection rebuilds the same height as a
		// 21-pixel combo plus 68.
		superResolution_CameraInformationGroup.Location = new System.Drawing.Point(8, 40);
		superResolution_CameraInformationGroup.Name = "superResolution_CameraInformationGroup";
		superResolution_CameraInformationGroup.Size = new System.Drawing.Size(248, 89);
		superResolution_CameraInformationGroup.TabIndex = 1;
		superResolution_CameraInformationGroup.TabStop = false;
		superResolution_CameraInformationGroup.Text = "Camera information";
		// 
		// superResolution_CameraInformatedAutomatedLabel
		// 
		superResolution_CameraInformatedAutomatedLabel.Location = new System.Drawing.Point(8, 16);
		superResolution_CameraInformatedAutomatedLabel.Name = "superResolution_CameraInformatedAutomatedLabel";
		superResolution_CameraInformatedAutomatedLabel.Size = new System.Drawing.Size(232, 16);
		superResolution_CameraInformatedAutomatedLabel.TabIndex = 3;
		// Hidden until an image is open: EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed shows it in the manufacturer combo's place.
		superResolution_CameraInformatedAutomatedLabel.Visible = false;
		// 
		// superResolution_CameraManufacturerCombobox
		// 
		superResolution_CameraManufacturerCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
		// Shares position (8, 16) with the status label.
		// EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed makes at most
		// one of the two visible.
		superResolution_CameraManufacturerCombobox.Location = new System.Drawing.Point(8, 16);
		superResolution_CameraManufacturerCombobox.Name = "superResolution_CameraManufacturerCombobox";
		superResolution_CameraManufacturerCombobox.Size = new System.Drawing.Size(232, 21);
		superResolution_CameraManufacturerCombobox.TabIndex = 0;
		// 
		// superResolution_CameraModelComboBox
		// 
		superResolution_CameraModelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		superResolution_CameraModelComboBox.Location = new System.Drawing.Point(8, 44);
		superResolution_CameraModelComboBox.Name = "superResolution_CameraModelComboBox";
		superResolution_CameraModelComboBox.Size = new System.Drawing.Size(160, 21);
		superResolution_CameraModelComboBox.TabIndex = 1;
		// 
		// superResolution_FLansComboBox
		// 
		superResolution_FLansComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		// Sits beside the 160-wide model combo on the same row, y 44.
		// InitializeMustChooseCameraLabel places the warning 36 pixels below this row, at y 80.
		superResolution_FLansComboBox.Location = new System.Drawing.Point(176, 44);
		superResolution_FLansComboBox.Name = "superResolution_FLansComboBox";
		superResolution_FLansComboBox.Size = new System.Drawing.Size(64, 21);
		superResolution_FLansComboBox.TabIndex = 2;
		// 
		// superResolution_AdvancedControls
		// 
		superResolution_AdvancedControls.Controls.Add(superResolution_AdvancedQualityGroupBox);
		superResolution_AdvancedControls.Controls.Add(superResolution_AdvancedControlsFocusThresholdGroup);
		superResolution_AdvancedControls.Name = "superResolution_AdvancedControls";
		// Holds the quality group from y 0 to 64 and the radius and threshold group from y 72 to
		// 248, which is why its height is 248.
		superResolution_AdvancedControls.Size = new System.Drawing.Size(240, 248);
		superResolution_AdvancedControls.TabIndex = 2;
		// 
		// superResolution_AdvancedQualityGroupBox
		// 
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityDraftCheckbox);
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityFastCheckbox);
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityGoodCheckbox);
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityVeryGoodCheckbox);
		superResolution_AdvancedQualityGroupBox.Location = new System.Drawing.Point(0, 0);
		superResolution_AdvancedQualityGroupBox.Name = "superResolution_AdvancedQualityGroupBox";
		superResolution_AdvancedQualityGroupBox.Size = new System.Drawing.Size(240, 64);
		superResolution_AdvancedQualityGroupBox.TabIndex = 0;
		superResolution_AdvancedQualityGroupBox.TabStop = false;
		superResolution_AdvancedQualityGroupBox.Text = "Quality";
		// 
		// superResolution_AdvancedQualityDraftCheckbox
		// 
		superResolution_AdvancedQualityDraftCheckbox.Location = new System.Drawing.Point(8, 16);
		superResolution_AdvancedQualityDraftCheckbox.Name = "superResolution_AdvancedQualityDraftCheckbox";
		superResolution_AdvancedQualityDraftCheckbox.Size = new System.Drawing.Size(104, 20);
		superResolution_AdvancedQualityDraftCheckbox.TabIndex = 0;
		superResolution_AdvancedQualityDraftCheckbox.Text = "Draft";
		// 
		// superResolution_AdvancedQualityFastCheckbox
		// 
		superResolution_AdvancedQualityFastCheckbox.Location = new System.Drawing.Point(120, 16);
		superResolution_AdvancedQualityFastCheckbox.Name = "superResolution_AdvancedQualityFastCheckbox";
		superResolution_AdvancedQualityFastCheckbox.Size = new System.Drawing.Size(104, 20);
		superResolution_AdvancedQualityFastCheckbox.TabIndex = 1;
		superResolution_AdvancedQualityFastCheckbox.Text = "Fast";
		// 
		// superResolution_AdvancedQualityGoodCheckbox
		// 
		superResolution_AdvancedQualityGoodCheckbox.Location = new System.Drawing.Point(8, 38);
		superResolution_AdvancedQualityGoodCheckbox.Name = "superResolution_AdvancedQualityGoodCheckbox";
		superResolution_AdvancedQualityGoodCheckbox.Size = new System.Drawing.Size(104, 20);
		superResolution_AdvancedQualityGoodCheckbox.TabIndex = 2;
		superResolution_AdvancedQualityGoodCheckbox.Text = "Good";
		// 
		// superResolution_AdvancedQualityVeryGoodCheckbox
		// 
		superResolution_AdvancedQualityVeryGoodCheckbox.Location = new System.Drawing.Point(120, 38);
		superResolution_AdvancedQualityVeryGoodCheckbox.Name = "superResolution_AdvancedQualityVeryGoodCheckbox";
		superResolution_AdvancedQualityVeryGoodCheckbox.Size = new System.Drawing.Size(104, 20);
		superResolution_AdvancedQualityVeryGoodCheckbox.TabIndex = 3;
		superResolution_AdvancedQualityVeryGoodCheckbox.Text = "Very good";
		// 
		// superResolution_AdvancedControlsFocusThresholdGroup
		// 
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusUpDownEdit);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusUnitLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusSlider);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdUpDownEdit);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdUnitLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdSlider);
		superResolution_AdvancedControlsFocusThresholdGroup.Location = new System.Drawing.Point(0, 72);
		superResolution_AdvancedControlsFocusThresholdGroup.Name = "superResolution_AdvancedControlsFocusThresholdGroup";
		superResolution_AdvancedControlsFocusThresholdGroup.Size = new System.Drawing.Size(240, 176);
		superResolution_AdvancedControlsFocusThresholdGroup.TabIndex = 1;
		superResolution_AdvancedControlsFocusThresholdGroup.TabStop = false;
		superResolution_AdvancedControlsFocusThresholdGroup.Text = "Radius and threshold";
		// 
		// superResolution_AdvancedRadiusLabel
		// 
		superResolution_AdvancedRadiusLabel.Location = new System.Drawing.Point(8, 20);
		superResolution_AdvancedRadiusLabel.Name = "superResolution_AdvancedRadiusLabel";
		superResolution_AdvancedRadiusLabel.Size = new System.Drawing.Size(120, 16);
		superResolution_AdvancedRadiusLabel.TabIndex = 0;
		superResolution_AdvancedRadiusLabel.Text = "Radius:";
		// 
		// superResolution_AdvancedRadiusUpDownEdit
		// 
		superResolution_AdvancedRadiusUpDownEdit.DecimalPlaces = 3;
		// With three decimals and steps of 0.01, the edit covers 0, the NumericUpDown default
		// minimum, up to the Maximum of 1.
		superResolution_AdvancedRadiusUpDownEdit.Increment = new decimal(0.01);
		superResolution_AdvancedRadiusUpDownEdit.Location = new System.Drawing.Point(144, 18);
		superResolution_AdvancedRadiusUpDownEdit.Maximum = new decimal(1);
		superResolution_AdvancedRadiusUpDownEdit.Name = "superResolution_AdvancedRadiusUpDownEdit";
		superResolution_AdvancedRadiusUpDownEdit.Size = new System.Drawing.Size(56, 20);
		superResolution_AdvancedRadiusUpDownEdit.TabIndex = 1;
		// 
		// superResolution_AdvancedRadiusUnitLabel
		// 
		superResolution_AdvancedRadiusUnitLabel.Location = new System.Drawing.Point(204, 20);
		superResolution_AdvancedRadiusUnitLabel.Name = "superResolution_AdvancedRadiusUnitLabel";
		superResolution_AdvancedRadiusUnitLabel.Size = new System.Drawing.Size(28, 16);
		superResolution_AdvancedRadiusUnitLabel.TabIndex = 2;
		superResolution_AdvancedRadiusUnitLabel.Text = "";
		// 
		// superResolution_AdvancedRadiusSlider
		// 
		superResolution_AdvancedRadiusSlider.Location = new System.Drawing.Point(8, 44);
		superResolution_AdvancedRadiusSlider.Name = "superResolution_AdvancedRadiusSlider";
		superResolution_AdvancedRadiusSlider.Size = new System.Drawing.Size(224, 45);
		superResolution_AdvancedRadiusSlider.TabIndex = 3;
		// 
		// superResolution_AdvancedThresholdLabel
		// 
		superResolution_AdvancedThresholdLabel.Location = new System.Drawing.Point(8, 100);
		superResolution_AdvancedThresholdLabel.Name = "superResolution_AdvancedThresholdLabel";
		superResolution_AdvancedThresholdLabel.Size = new System.Drawing.Size(120, 16);
		superResolution_AdvancedThresholdLabel.TabIndex = 4;
		superResolution_AdvancedThresholdLabel.Text = "Threshold:";
		// 
		// superResolution_AdvancedThresholdUpDownEdit
		// 
		superResolution_AdvancedThresholdUpDownEdit.DecimalPlaces = 3;
		superResolution_AdvancedThresholdUpDownEdit.Increment = new decimal(0.01);
		superResolution_AdvancedThresholdUpDownEdit.Location = new System.Drawing.Point(144, 98);
		superResolution_AdvancedThresholdUpDownEdit.Maximum = new decimal(1);
		superResolution_AdvancedThresholdUpDownEdit.Name = "superResolution_AdvancedThresholdUpDownEdit";
		superResolution_AdvancedThresholdUpDownEdit.Size = new System.Drawing.Size(56, 20);
		superResolution_AdvancedThresholdUpDownEdit.TabIndex = 5;
		// 
		// superResolution_AdvancedThresholdUnitLabel
		// 
		superResolution_AdvancedThresholdUnitLabel.Location = new System.Drawing.Point(204, 100);
		superResolution_AdvancedThresholdUnitLabel.Name = "superResolution_AdvancedThresholdUnitLabel";
		superResolution_AdvancedThresholdUnitLabel.Size = new System.Drawing.Size(28, 16);
		superResolution_AdvancedThresholdUnitLabel.TabIndex = 6;
		superResolution_AdvancedThresholdUnitLabel.Text = "";
		// 
		// superResolution_AdvancedThresholdSlider
		// 
		superResolution_AdvancedThresholdSlider.Location = new System.Drawing.Point(8, 124);
		superResolution_AdvancedThresholdSlider.Name = "superResolution_AdvancedThresholdSlider";
		superResolution_AdvancedThresholdSlider.Size = new System.Drawing.Size(224, 45);
		superResolution_AdvancedThresholdSlider.TabIndex = 7;
		// 
		// superResolution_AdvancedControlsDropdown
		// 
		superResolution_AdvancedControlsDropdown = new WmDropDownPanel(superResolution_AdvancedControls, WmScrollDirections.kDown, startControlsRaised, GetTextForDropDownPanels(), false);
		superResolution_AdvancedControlsDropdown.Location = new System.Drawing.Point(8, 139);
		superResolution_AdvancedControlsDropdown.Name = "superResolution_AdvancedControlsDropdown";
		superResolution_AdvancedControlsDropdown.TabIndex = 2;
		// 
		// superResolutionPanel
		// 
		Controls.Add(superResolution_UseSuperResolutionCheckbox);
		Controls.Add(superResolution_CameraInformationGroup);
		Controls.Add(superResolution_AdvancedControlsDropdown);
		Location = new System.Drawing.Point(8, 8);
		Name = "superResolutionPanel";
		// The panel height is fixed here. EnableControlsBasedOnCameraSelection later moves the
		// drop-down and resizes the camera group, but never changes the panel's Size.
		Size = new System.Drawing.Size(264, 423);
		TabIndex = 4;
		superResolution_CameraInformationGroup.ResumeLayout(false);
		superResolution_AdvancedControls.ResumeLayout(false);
		superResolution_AdvancedQualityGroupBox.ResumeLayout(false);
		superResolution_AdvancedControlsFocusThresholdGroup.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// Small-font counterpart of InitializeComponentLargeFonts: 6.75 pt on the panel, shorter rows
	/// and 32-pixel sliders.
	/// </summary>
	protected override void InitializeComponentSmallFonts()
	{
		superResolution_CameraInformationGroup.SuspendLayout();
		superResolution_AdvancedControls.SuspendLayout();
		superResolution_AdvancedQualityGroupBox.SuspendLayout();
		superResolution_AdvancedControlsFocusThresholdGroup.SuspendLayout();
		SuspendLayout();
		// 
		// superResolution_UseSuperResolutionCheckbox
		// 
		superResolution_UseSuperResolutionCheckbox.Location = new System.Drawing.Point(8, 8);
		superResolution_UseSuperResolutionCheckbox.Name = "superResolution_UseSuperResolutionCheckbox";
		superResolution_UseSuperResolutionCheckbox.Size = new System.Drawing.Size(248, 16);
		superResolution_UseSuperResolutionCheckbox.TabIndex = 0;
		superResolution_UseSuperResolutionCheckbox.Text = "Use super resolution";
		// 
		// superResolution_CameraInformationGroup
		// 
		superResolution_CameraInformationGroup.Controls.Add(superResolution_CameraInformatedAutomatedLabel);
		superResolution_CameraInformationGroup.Controls.Add(superResolution_CameraManufacturerCombobox);
		superResolution_CameraInformationGroup.Controls.Add(superResolution_CameraModelComboBox);
		superResolution_CameraInformationGroup.Controls.Add(superResolution_FLansComboBox);
		// In the small layout the group is at y 32 and 88 high, so the drop-down sits at 32 + 88 +
		// 10 = 130. That matches its Location below and the 20 + 68 height rule used later.
		superResolution_CameraInformationGroup.Location = new System.Drawing.Point(8, 32);
		superResolution_CameraInformationGroup.Name = "superResolution_CameraInformationGroup";
		superResolution_CameraInformationGroup.Size = new System.Drawing.Size(248, 88);
		superResolution_CameraInformationGroup.TabIndex = 1;
		superResolution_CameraInformationGroup.TabStop = false;
		superResolution_CameraInformationGroup.Text = "Camera information";
		// 
		// superResolution_CameraInformatedAutomatedLabel
		// 
		superResolution_CameraInformatedAutomatedLabel.Location = new System.Drawing.Point(8, 16);
		superResolution_CameraInformatedAutomatedLabel.Name = "superResolution_CameraInformatedAutomatedLabel";
		superResolution_CameraInformatedAutomatedLabel.Size = new System.Drawing.Size(232, 14);
		superResolution_CameraInformatedAutomatedLabel.TabIndex = 3;
		// Hidden until an image is open: EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed shows it in the manufacturer combo's place.
		superResolution_CameraInformatedAutomatedLabel.Visible = false;
		// 
		// superResolution_CameraManufacturerCombobox
		// 
		superResolution_CameraManufacturerCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
		superResolution_CameraManufacturerCombobox.Location = new System.Drawing.Point(8, 14);
		superResolution_CameraManufacturerCombobox.Name = "superResolution_CameraManufacturerCombobox";
		superResolution_CameraManufacturerCombobox.Size = new System.Drawing.Size(232, 20);
		superResolution_CameraManufacturerCombobox.TabIndex = 0;
		// 
		// superResolution_CameraModelComboBox
		// 
		superResolution_CameraModelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		superResolution_CameraModelComboBox.Location = new System.Drawing.Point(8, 38);
		superResolution_CameraModelComboBox.Name = "superResolution_CameraModelComboBox";
		superResolution_CameraModelComboBox.Size = new System.Drawing.Size(160, 20);
		superResolution_CameraModelComboBox.TabIndex = 1;
		// 
		// superResolution_FLansComboBox
		// 
		superResolution_FLansComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		superResolution_FLansComboBox.Location = new System.Drawing.Point(176, 38);
		superResolution_FLansComboBox.Name = "superResolution_FLansComboBox";
		superResolution_FLansComboBox.Size = new System.Drawing.Size(64, 20);
		superResolution_FLansComboBox.TabIndex = 2;
		// 
		// superResolution_AdvancedControls
		// 
		superResolution_AdvancedControls.Controls.Add(superResolution_AdvancedQualityGroupBox);
		superResolution_AdvancedControls.Controls.Add(superResolution_AdvancedControlsFocusThresholdGroup);
		superResolution_AdvancedControls.Name = "superResolution_AdvancedControls";
		superResolution_AdvancedControls.Size = new System.Drawing.Size(240, 192);
		superResolution_AdvancedControls.TabIndex = 2;
		// 
		// superResolution_AdvancedQualityGroupBox
		// 
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityDraftCheckbox);
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityFastCheckbox);
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityGoodCheckbox);
		superResolution_AdvancedQualityGroupBox.Controls.Add(superResolution_AdvancedQualityVeryGoodCheckbox);
		superResolution_AdvancedQualityGroupBox.Location = new System.Drawing.Point(0, 0);
		superResolution_AdvancedQualityGroupBox.Name = "superResolution_AdvancedQualityGroupBox";
		superResolution_AdvancedQualityGroupBox.Size = new System.Drawing.Size(240, 56);
		superResolution_AdvancedQualityGroupBox.TabIndex = 0;
		superResolution_AdvancedQualityGroupBox.TabStop = false;
		superResolution_AdvancedQualityGroupBox.Text = "Quality";
		// 
		// superResolution_AdvancedQualityDraftCheckbox
		// 
		superResolution_AdvancedQualityDraftCheckbox.Location = new System.Drawing.Point(8, 14);
		superResolution_AdvancedQualityDraftCheckbox.Name = "superResolution_AdvancedQualityDraftCheckbox";
		superResolution_AdvancedQualityDraftCheckbox.Size = new System.Drawing.Size(104, 18);
		superResolution_AdvancedQualityDraftCheckbox.TabIndex = 0;
		superResolution_AdvancedQualityDraftCheckbox.Text = "Draft";
		// 
		// superResolution_AdvancedQualityFastCheckbox
		// 
		superResolution_AdvancedQualityFastCheckbox.Location = new System.Drawing.Point(120, 14);
		superResolution_AdvancedQualityFastCheckbox.Name = "superResolution_AdvancedQualityFastCheckbox";
		superResolution_AdvancedQualityFastCheckbox.Size = new System.Drawing.Size(104, 18);
		superResolution_AdvancedQualityFastCheckbox.TabIndex = 1;
		superResolution_AdvancedQualityFastCheckbox.Text = "Fast";
		// 
		// superResolution_AdvancedQualityGoodCheckbox
		// 
		superResolution_AdvancedQualityGoodCheckbox.Location = new System.Drawing.Point(8, 32);
		superResolution_AdvancedQualityGoodCheckbox.Name = "superResolution_AdvancedQualityGoodCheckbox";
		superResolution_AdvancedQualityGoodCheckbox.Size = new System.Drawing.Size(104, 18);
		superResolution_AdvancedQualityGoodCheckbox.TabIndex = 2;
		superResolution_AdvancedQualityGoodCheckbox.Text = "Good";
		// 
		// superResolution_AdvancedQualityVeryGoodCheckbox
		// 
		superResolution_AdvancedQualityVeryGoodCheckbox.Location = new System.Drawing.Point(120, 32);
		superResolution_AdvancedQualityVeryGoodCheckbox.Name = "superResolution_AdvancedQualityVeryGoodCheckbox";
		superResolution_AdvancedQualityVeryGoodCheckbox.Size = new System.Drawing.Size(104, 18);
		superResolution_AdvancedQualityVeryGoodCheckbox.TabIndex = 3;
		superResolution_AdvancedQualityVeryGoodCheckbox.Text = "Very good";
		// 
		// superResolution_AdvancedControlsFocusThresholdGroup
		// 
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusUpDownEdit);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusUnitLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedRadiusSlider);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdUpDownEdit);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdUnitLabel);
		superResolution_AdvancedControlsFocusThresholdGroup.Controls.Add(superResolution_AdvancedThresholdSlider);
		superResolution_AdvancedControlsFocusThresholdGroup.Location = new System.Drawing.Point(0, 60);
		superResolution_AdvancedControlsFocusThresholdGroup.Name = "superResolution_AdvancedControlsFocusThresholdGroup";
		superResolution_AdvancedControlsFocusThresholdGroup.Size = new System.Drawing.Size(240, 132);
		superResolution_AdvancedControlsFocusThresholdGroup.TabIndex = 1;
		superResolution_AdvancedControlsFocusThresholdGroup.TabStop = false;
		superResolution_AdvancedControlsFocusThresholdGroup.Text = "Radius and threshold";
		// 
		// superResolution_AdvancedRadiusLabel
		// 
		superResolution_AdvancedRadiusLabel.Location = new System.Drawing.Point(8, 16);
		superResolution_AdvancedRadiusLabel.Name = "superResolution_AdvancedRadiusLabel";
		superResolution_AdvancedRadiusLabel.Size = new System.Drawing.Size(120, 14);
		superResolution_AdvancedRadiusLabel.TabIndex = 0;
		superResolution_AdvancedRadiusLabel.Text = "Radius:";
		// 
		// superResolution_AdvancedRadiusUpDownEdit
		// 
		superResolution_AdvancedRadiusUpDownEdit.DecimalPlaces = 3;
		superResolution_AdvancedRadiusUpDownEdit.Increment = new decimal(0.01);
		superResolution_AdvancedRadiusUpDownEdit.Location = new System.Drawing.Point(144, 14);
		superResolution_AdvancedRadiusUpDownEdit.Maximum = new decimal(1);
		superResolution_AdvancedRadiusUpDownEdit.Name = "superResolution_AdvancedRadiusUpDownEdit";
		superResolution_AdvancedRadiusUpDownEdit.Size = new System.Drawing.Size(56, 18);
		superResolution_AdvancedRadiusUpDownEdit.TabIndex = 1;
		// 
		// superResolution_AdvancedRadiusUnitLabel
		// 
		superResolution_AdvancedRadiusUnitLabel.Location = new System.Drawing.Point(204, 16);
		superResolution_AdvancedRadiusUnitLabel.Name = "superResolution_AdvancedRadiusUnitLabel";
		superResolution_AdvancedRadiusUnitLabel.Size = new System.Drawing.Size(28, 14);
		superResolution_AdvancedRadiusUnitLabel.TabIndex = 2;
		superResolution_AdvancedRadiusUnitLabel.Text = "";
		// 
		// superResolution_AdvancedRadiusSlider
		// 
		superResolution_AdvancedRadiusSlider.AutoSize = false;
		superResolution_AdvancedRadiusSlider.Location = new System.Drawing.Point(8, 34);
		superResolution_AdvancedRadiusSlider.Name = "superResolution_AdvancedRadiusSlider";
		superResolution_AdvancedRadiusSlider.Size = new System.Drawing.Size(224, 32);
		superResolution_AdvancedRadiusSlider.TabIndex = 3;
		// 
		// superResolution_AdvancedThresholdLabel
		// 
		superResolution_AdvancedThresholdLabel.Location = new System.Drawing.Point(8, 76);
		superResolution_AdvancedThresholdLabel.Name = "superResolution_AdvancedThresholdLabel";
		superResolution_AdvancedThresholdLabel.Size = new System.Drawing.Size(120, 14);
		superResolution_AdvancedThresholdLabel.TabIndex = 4;
		superResolution_AdvancedThresholdLabel.Text = "Threshold:";
		// 
		// superResolution_AdvancedThresholdUpDownEdit
		// 
		superResolution_AdvancedThresholdUpDownEdit.DecimalPlaces = 3;
		superResolution_AdvancedThresholdUpDownEdit.Increment = new decimal(0.01);
		superResolution_AdvancedThresholdUpDownEdit.Location = new System.Drawing.Point(144, 74);
		superResolution_AdvancedThresholdUpDownEdit.Maximum = new decimal(1);
		superResolution_AdvancedThresholdUpDownEdit.Name = "superResolution_AdvancedThresholdUpDownEdit";
		superResolution_AdvancedThresholdUpDownEdit.Size = new System.Drawing.Size(56, 18);
		superResolution_AdvancedThresholdUpDownEdit.TabIndex = 5;
		// 
		// superResolution_AdvancedThresholdUnitLabel
		// 
		superResolution_AdvancedThresholdUnitLabel.Location = new System.Drawing.Point(204, 76);
		superResolution_AdvancedThresholdUnitLabel.Name = "superResolution_AdvancedThresholdUnitLabel";
		superResolution_AdvancedThresholdUnitLabel.Size = new System.Drawing.Size(28, 14);
		superResolution_AdvancedThresholdUnitLabel.TabIndex = 6;
		superResolution_AdvancedThresholdUnitLabel.Text = "";
		// 
		// superResolution_AdvancedThresholdSlider
		// 
		superResolution_AdvancedThresholdSlider.AutoSize = false;
		superResolution_AdvancedThresholdSlider.Location = new System.Drawing.Point(8, 94);
		superResolution_AdvancedThresholdSlider.Name = "superResolution_AdvancedThresholdSlider";
		superResolution_AdvancedThresholdSlider.Size = new System.Drawing.Size(224, 32);
		superResolution_AdvancedThresholdSlider.TabIndex = 7;
		// 
		// superResolution_AdvancedControlsDropdown
		// 
		superResolution_AdvancedControlsDropdown = new WmDropDownPanel(superResolution_AdvancedControls, WmScrollDirections.kDown, startControlsRaised, GetTextForDropDownPanels(), true);
		superResolution_AdvancedControlsDropdown.Location = new System.Drawing.Point(8, 130);
		superResolution_AdvancedControlsDropdown.Name = "superResolution_AdvancedControlsDropdown";
		superResolution_AdvancedControlsDropdown.TabIndex = 2;
		// 
		// superResolutionPanel
		// 
		Controls.Add(superResolution_UseSuperResolutionCheckbox);
		Controls.Add(superResolution_CameraInformationGroup);
		Controls.Add(superResolution_AdvancedControlsDropdown);
		// The 6.75 pt font is set on the panel after the children are added. Children with no font
		// of their own take it as their ambient font.
		Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
		Location = new System.Drawing.Point(8, 8);
		Name = "superResolutionPanel";
		Size = new System.Drawing.Size(264, 358);
		TabIndex = 4;
		superResolution_CameraInformationGroup.ResumeLayout(false);
		superResolution_AdvancedControls.ResumeLayout(false);
		superResolution_AdvancedQualityGroupBox.ResumeLayout(false);
		superResolution_AdvancedControlsFocusThresholdGroup.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// Builds the red warning label from the combos' positions, so it can only run after a layout
	/// method has placed them. Its Y is the f-number row plus 36: large fonts 44 + 36 = 80 with 32
	/// height, ending at 112; small fonts 38 + 36 = 74 with 24 height, ending at 98. Both ends lie
	/// past the compact group heights of 89 and 88 and inside the expanded heights of 146 and 128.
	/// </summary>
	void InitializeMustChooseCameraLabel() 
	{
		bool useSmallFonts = IsUsingSmallerFonts();
		superResolution_CameraInformationMustChooseCameraLabel = new Label();
		superResolution_CameraInformationMustChooseCameraLabel.Name = "superResolution_CameraInformationMustChooseCameraLabel";
		superResolution_CameraInformationMustChooseCameraLabel.Size = new Size(232, useSmallFonts ? 24 : 32);
		superResolution_CameraInformationMustChooseCameraLabel.ForeColor = Color.Red;
		superResolution_CameraInformationMustChooseCameraLabel.Location = new Point(superResolution_CameraManufacturerCombobox.Location.X,
			superResolution_FLansComboBox.Location.Y + 36);
		superResolution_CameraInformationMustChooseCameraLabel.TabIndex = 2;
		superResolution_CameraInformationMustChooseCameraLabel.Text = GetTextForMustChooseCamera();
		// Hidden until EnableControlsBasedOnCameraSelection decides; it lies below the compact group.
		superResolution_CameraInformationMustChooseCameraLabel.Visible = false;
		superResolution_CameraInformationGroup.Controls.Add(superResolution_CameraInformationMustChooseCameraLabel);
	}

	/// <summary>
	/// Recomputes the warning label, the drop-down's enabled state, the f-number combo's enabled
	/// state, the group height and the drop-down position from the checkbox, the combo selections
	/// and the EXIF bindings. Each model or f-number change ends here, and so does the dynamic
	/// enabling method.
	/// </summary>
	void EnableControlsBasedOnCameraSelection()
	{
		bool useSuperRes = superResolution_UseSuperResolutionCheckbox.Checked;
		bool showMustChooseCamera;
		// True only when camera choice is allowed, the checkbox is checked, the camera settings
		// are not corrupted and the bindings report no model selected. In this method it only
		// decides whether the f-number combo is enabled.
		if (WmEXIFParameterModelBindings.Instance.AllowChooseCamera && useSuperRes &&
			!WmEXIFParameterModelBindings.Instance.CameraSettingsAreCorrupted)
		{
			showMustChooseCamera = WmEXIFParameterModelBindings.Instance.NoCameraModelSelected;
		}
		else
		{
			showMustChooseCamera = false;
		}

		int modelIndex = superResolution_CameraModelComboBox.SelectedIndex;
		int flanIndex = superResolution_FLansComboBox.SelectedIndex;
		// The drop-down is enabled only when the checkbox is checked, the f-number index is above
		// 0, and either the model need not change or the model index is above 0. For example,
		// model index 3 with f-number index 0 leaves it disabled.
		bool validFlanModelSelection = CheckCameraModel() && CheckCameraFNumber() && useSuperRes;
		superResolution_AdvancedControlsDropdown.Enabled = validFlanModelSelection;
		// Index 0 is the first entry, which these checks treat as nothing chosen. Index -1,
		// meaning no selection or an empty list, does not raise the warning.
		if (useSuperRes && (modelIndex == 0 || flanIndex == 0))
		{
			superResolution_CameraInformationMustChooseCameraLabel.Visible = true;
		}
		else
		{
			superResolution_CameraInformationMustChooseCameraLabel.Visible = false;
		}

		DisableOrEnableFLansCombo(!showMustChooseCamera);

		// change location and size for advanced
		bool useSmallFonts = IsUsingSmallerFonts();
		if (superResolution_CameraInformationMustChooseCameraLabel.Visible)
		{
			int heightOfDropdownWhenExpanded;
			if (useSmallFonts)
			{
				// Expanded height for small fonts: a 20-pixel combo gives 20 + 108 = 128, so with
				// the group at y 32 the drop-down moves to 32 + 128 + 10 = 170.
				heightOfDropdownWhenExpanded = superResolution_FLansComboBox.Height + 108;
			}
			else
			{
				// Expanded height for large fonts is 146, so with the group at y 40 the drop-down
				// moves to 40 + 146 + 10 = 196, clearing the warning that ends at 112.
				heightOfDropdownWhenExpanded = 110 + 36;
			}
			superResolution_CameraInformationGroup.Size = new Size(superResolution_CameraInformationGroup.Size.Width, heightOfDropdownWhenExpanded);

			superResolution_AdvancedControlsDropdown.Location = new Point(superResolution_CameraInformationGroup.Location.X,
				superResolution_CameraInformationGroup.Size.Height + superResolution_CameraInformationGroup.Location.Y + 10);
		}
		else
		{
			// Compact height is the combo height plus 68: 21 + 68 = 89 for large fonts and 20 + 68
			// = 88 for small. This puts the drop-down back at 139 or 130, the same places the
			// layout methods chose. It uses the combo's actual Height at run time, not the
			// designer size.
			superResolution_CameraInformationGroup.Size = new Size(superResolution_CameraInformationGroup.Size.Width, superResolution_FLansComboBox.Height + 68);

			superResolution_AdvancedControlsDropdown.Location = new Point(superResolution_CameraInformationGroup.Location.X,
				superResolution_CameraInformationGroup.Size.Height + superResolution_CameraInformationGroup.Location.Y + 10);
		}
	}
	
	private bool CheckCameraModel()
	{
		// When the bindings say the model need not change, any selection passes; otherwise a model
		// past the first entry is required.
		if (!WmEXIFParameterModelBindings.Instance.DoIneedChangeModelCamera())
		{
			return true;
		}
		return (superResolution_CameraModelComboBox.SelectedIndex > 0);
	}
	private bool CheckCameraFNumber()
	{
		// The f-number check has no exemption and always needs an entry past index 0.
		return (superResolution_FLansComboBox.SelectedIndex > 0);
	}


	string GetTextForMustChooseCamera()
	{
		return "Super resolution will be active when you have chosen a camera and f/# number from the list above.";
	}

	#region WmParameterPanel overrides

		//---------------------------------------------------------------------------
		protected override Control[] GetOrderedArrayOfControlsForTabOrdering()
		{
			// The array length comes from Module.unordered_member_count and must equal the number
			// of slots filled below, seven. The f-number combo and the quality buttons are not
			// part of this order.
			Control[] orderedArrayOfControlsForTabOrdering = new Control[Module.unordered_member_count];
			orderedArrayOfControlsForTabOrdering[0] = superResolution_UseSuperResolutionCheckbox;
			orderedArrayOfControlsForTabOrdering[1] = superResolution_CameraManufacturerCombobox;
			orderedArrayOfControlsForTabOrdering[2] = superResolution_CameraModelComboBox;
			orderedArrayOfControlsForTabOrdering[3] = superResolution_AdvancedRadiusUpDownEdit;
			orderedArrayOfControlsForTabOrdering[4] = superResolution_AdvancedRadiusSlider;
			orderedArrayOfControlsForTabOrdering[5] = superResolution_AdvancedThresholdUpDownEdit;
			orderedArrayOfControlsForTabOrdering[6] = superResolution_AdvancedThresholdSlider;
		
			return orderedArrayOfControlsForTabOrdering;
		}
	
		//---------------------------------------------------------------------------
		protected override void SetAllParameterToDefaults()
		{
			// Only the threshold slider's position is reset to 0; the radius is left as it is.
			// Good matches the fallback in GetRadioButtonForQuality. Setting Checked raises the
			// CheckedChanged handlers, and those pass through ListenToEvents.
			superResolution_AdvancedThresholdSlider.Value = 0;
			superResolution_UseSuperResolutionCheckbox.Checked = false;
			superResolution_AdvancedQualityGoodCheckbox.Checked = true;
			ToggleAdvancedControlsEnabled();
		}

		//---------------------------------------------------------------------------
		protected override void AddDataBindings()
		{
			// The quality button is chosen from the model before the radius and threshold bindings
			// are added, each scaled to a maximum of 1.
			SetAppropriateQualityButton();
			ToggleAdvancedControlsEnabled();
			AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "SuperResolutionRadius", superResolution_AdvancedRadiusSlider, superResolution_AdvancedRadiusUpDownEdit, kMaxValueforSuperResRadius, false);
			AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "SuperResolutionThreshold", superResolution_AdvancedThresholdSlider, superResolution_AdvancedThresholdUpDownEdit, kMaxValueforSuperResThreshold, false);
	
		// The manufacturer is selected with the flag off, so the handler only refills the model
		// list and writes nothing. SetManufacturerFromSelected leaves the flag true by itself. The
		// model combo is then reselected from the bindings, and whatever it holds, or null when
		// nothing is selected, is written back as SelectedModel.
		processChangesInManufacturerSelection = false;
		
		SetManufacturerFromSelected();
		
		processChangesInManufacturerSelection = true;
		SetModelFromSelected();
		string modelInEXIF = superResolution_CameraModelComboBox.SelectedItem as string;

		WmEXIFParameterModelBindings.Instance.SelectedModel = modelInEXIF;

		}

		//---------------------------------------------------------------------------
		protected override void RemoveDataBindings()
		{
			// With the flag off, manufacturer changes made while the panel is unbound do not reach
			// the camera model until AddDataBindings turns it back on.
			processChangesInManufacturerSelection = false;
			superResolution_UseSuperResolutionCheckbox.DataBindings.Clear();
			superResolution_AdvancedThresholdSlider.DataBindings.Clear();
			superResolution_AdvancedThresholdUpDownEdit.DataBindings.Clear();
			superResolution_AdvancedRadiusSlider.DataBindings.Clear();
			superResolution_AdvancedRadiusUpDownEdit.DataBindings.Clear();
		}

		/// <summary>
		/// Enables every advanced label, slider and edit without condition. Whether they can be
		/// used is decided by the drop-down's Enabled, which EnableControlsBasedOnCameraSelection
		/// sets.
		/// </summary>
		private void ToggleAdvancedControlsEnabled()
		{
			superResolution_AdvancedThresholdLabel.Enabled = true;
			superResolution_AdvancedThresholdSlider.Enabled = true;
			superResolution_AdvancedThresholdUpDownEdit.Enabled = true;
			superResolution_AdvancedThresholdUnitLabel.Enabled = true;
			superResolution_AdvancedRadiusLabel.Enabled = true;
			superResolution_AdvancedRadiusSlider.Enabled = true;
			superResolution_AdvancedRadiusUpDownEdit.Enabled = true;
			superResolution_AdvancedRadiusUnitLabel.Enabled = true;
		}
		

		//---------------------------------------------------------------------------
		// Call once only
		protected void DoOneTimeInitialisation()
		{
			// Each slider's scale is set before its Scroll handler is attached, so setting the
			// range does not write into the model through the handler.
			WmParameterPanel.InitialiseSliderScaleFromValueHolderModel(superResolution_AdvancedThresholdSlider);
			superResolution_AdvancedThresholdSlider.Scroll += new EventHandler(this.SuperResolutionThreshold_OnScroll);
			superResolution_AdvancedThresholdUpDownEdit.ValueChanged += new EventHandler(SuperResolutionThresholdUpDownEdit_ValueChanged);

			WmParameterPanel.InitialiseSliderScaleFromValueHolderModel(superResolution_AdvancedRadiusSlider);
			superResolution_AdvancedRadiusSlider.Scroll += new EventHandler(this.SuperResolutionRadius_OnScroll);
			superResolution_AdvancedRadiusUpDownEdit.ValueChanged += new EventHandler(SuperResolutionRadiusUpDownEdit_ValueChanged);

			superResolution_UseSuperResolutionCheckbox.CheckedChanged += new EventHandler(this.UseSuperResolutionCheckbox_Checked);
			
			// All four quality buttons share one handler, which acts only on the button that
			// becomes checked.
			superResolution_AdvancedQualityDraftCheckbox.CheckedChanged += new EventHandler(this.SuperResolutionQualityRadio_Checked);
			superResolution_AdvancedQualityFastCheckbox.CheckedChanged += new EventHandler(this.SuperResolutionQualityRadio_Checked);
			superResolution_AdvancedQualityGoodCheckbox.CheckedChanged += new EventHandler(this.SuperResolutionQualityRadio_Checked);
			superResolution_AdvancedQualityVeryGoodCheckbox.CheckedChanged += new EventHandler(this.SuperResolutionQualityRadio_Checked);


			// Both lists are filled before the SelectedIndexChanged handlers below are attached,
			// so the initial fill and selection neither write to the bindings nor call
			// ChangeFlansByModel. Manufacturers come first because the model list depends on the
			// current manufacturer.
			RepopulateManufacturerList();
			RepopulateModelList();
			superResolution_CameraManufacturerCombobox.SelectedIndexChanged += new EventHandler(this.SuperResolution_CameraManufacturerCombobox_SelectedItemChanged);
			superResolution_CameraModelComboBox.SelectedIndexChanged += new EventHandler(this.SuperResolution_CameraModelCombobox_SelectedItemChanged);
			superResolution_FLansComboBox.SelectedIndexChanged += new EventHandler(this.SuperResolution_FLans_SelectedItemChanged);
			
		}

	//---------------------------------------------------------------------------
	protected override void RegisterPanelControlsForEntryBasedOnReturn()
	{
	}
	#endregion
	
	
	
	/// <summary>
	/// Changes only the enabled state of the f-number combo. MarshalAs U1 marshals the bool as a
	/// single byte.
	/// </summary>
	private void DisableOrEnableFLansCombo(  [MarshalAs(UnmanagedType.U1)]bool enabled) {
		superResolution_FLansComboBox.Enabled = enabled;
	}
	
	private unsafe void ChangeFlansByModel([In] String a_sModel) {

		// Reads the pixel size and f-stop from the image metadata and keeps only whether the read
		// worked.
		bool successful = Module.WasSuccessful(WmEXIFParameterModelBindings.GetPixelSizeAndFStopFromEXIF());

		// The list is the model's f-numbers, none chosen. The f-number is taken from the image
		// metadata only while no camera model is chosen and the metadata was read; otherwise none is
		// chosen until the user picks one.
		RepopulateFLansList();
		// Selecting index 0 requires the freshly filled list to have at least one entry. The
		// selection raises the f-number handler, which records that entry and reruns
		// EnableControlsBasedOnCameraSelection before the metadata value may replace it.
		ResetFLans();
		if(WmEXIFParameterModelBindings.Instance.NoCameraModelSelected && successful)
		{	
			String flans = WmEXIFParameterModelBindings.Instance.getFlansFromExif();
			superResolution_FLansComboBox.SelectedItem = flans;
		}
	}
	private unsafe void SetupFlans(){
	
		//if there is exif data only we follow this
		bool successful = Module.WasSuccessful(WmEXIFParameterModelBindings.GetPixelSizeAndFStopFromEXIF());
		// Without readable metadata the f-number chosen before is selected, or while there is none
		// the first entry, which every check here treats as "nothing chosen".
		if(successful){
			// Assigning SelectedItem selects the matching entry in the list. The f-number handler
			// then passes it to SelectedFLans and redoes the layout.
			String flans = WmEXIFParameterModelBindings.Instance.getFlansFromExif(); 
			superResolution_FLansComboBox.SelectedItem = flans;
		} else {
			superResolution_FLansComboBox.SelectedItem = WmEXIFParameterModelBindings.Instance.GetSelectedFLans();
		}
	}

	protected override void Dispose(
		[MarshalAs(UnmanagedType.U1)]bool disposing
	)
	{
		// The container and the handler wrapper are disposed together, only on explicit disposal
		// and only while the container exists. On the finalizer path the wrapper is left to its
		// own finalizer.
		if(disposing && (components != null))
			{
				components.Dispose();
				updateHandler.Dispose();
			}
		base.Dispose(disposing);
	}
	
	//Updates controls that depend on the image and is guarded for there being no image

	//--------------------------------------------------------------------------
	protected override void EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed()
	{
		bool superResChecked = superResolution_UseSuperResolutionCheckbox.Checked;
		// The checkbox state goes into the model first, and superResolutionOn is then read back
		// from the model, so the model's value decides whether the group and f-number combo are
		// enabled.
		WmParameterModelDataBindings.Instance.UseSuperResolution = superResChecked;
		
		
		
		if(!superResChecked){
			WmParameterModelDataBindings.Instance.UseSuperResolution = false;
		}
	
		superResolution_UseSuperResolutionCheckbox.Enabled = true;
		bool superResolutionOn = WmParameterModelDataBindings.Instance.UseSuperResolution;
		
		bool showMustChooseCamera;
		// This test does not look at NoCameraModelSelected. With camera choice allowed, the box
		// checked and settings intact, it is true even when a model is already chosen, unlike the
		// test in EnableControlsBasedOnCameraSelection.
		if (WmEXIFParameterModelBindings.Instance.AllowChooseCamera && superResChecked &&
			!WmEXIFParameterModelBindings.Instance.CameraSettingsAreCorrupted)
		{
			showMustChooseCamera = true;
		}
		else
		{
			showMustChooseCamera = false;
		}

		// enabled
		superResolution_CameraInformationGroup.Enabled = superResolutionOn;

			// The manufacturer and model combos are enabled from DoIneedChangeModelCamera alone.
			// The enclosing group, enabled by superResolutionOn, still disables them whenever it
			// is disabled.
			superResolution_CameraManufacturerCombobox.Enabled = WmEXIFParameterModelBindings.Instance.DoIneedChangeModelCamera();
			superResolution_CameraModelComboBox.Enabled = WmEXIFParameterModelBindings.Instance.DoIneedChangeModelCamera();
		
		superResolution_FLansComboBox.Enabled = superResolutionOn;
		
		superResolution_CameraInformatedAutomatedLabel.Enabled = superResolutionOn;
		


			// visible
			if (!ThereIsAnImageOpen())
			{
				superResolution_CameraInformatedAutomatedLabel.Text = "There is no image open.";
			}
			else
				if (!superResChecked)
				{
					superResolution_CameraInformatedAutomatedLabel.Text = "Not enough info present for modelling.";
				}
			else if (!superResolutionOn)
			{
				superResolution_CameraInformatedAutomatedLabel.Text = "Super resolution is not enabled.";
			}
			else if (WmEXIFParameterModelBindings.Instance.CameraSettingsAreCorrupted)
			{
				superResolution_CameraInformatedAutomatedLabel.Text = "No camera profiles loaded";
			}
			else if (!showMustChooseCamera)
			{
				superResolution_CameraInformatedAutomatedLabel.Text = "Using information from image.";
			}
			else
			{
				superResolution_CameraInformatedAutomatedLabel.Text = "Choose a camera from the list.";
			}

		// The chained assignment makes the model and f-number combos visible exactly when the
		// checkbox is checked.
		superResolution_CameraModelComboBox.Visible =
		superResolution_FLansComboBox.Visible = 
		superResolution_UseSuperResolutionCheckbox.Checked;
		// The status label takes the manufacturer combo's place while there is no camera to choose.
		superResolution_CameraInformatedAutomatedLabel.Visible = superResolutionOn && !showMustChooseCamera;
		superResolution_CameraManufacturerCombobox.Visible = superResolutionOn && showMustChooseCamera;

		// The tooltips exist only while the manufacturer combo is shown for choosing; otherwise
		// all are removed.
		if (superResolutionOn && showMustChooseCamera)
		{
			SetToolTipsForCameraCombos();
		}
		else
		{
			cameraInformationPromptToolTip.RemoveAll();
		}
		// Runs last so that the resize and move use the visibility and enabled states just set.
		EnableControlsBasedOnCameraSelection();
	}

	void ResetFLans()
	{
		// Requires at least one entry; it raises the f-number SelectedIndexChanged whenever the
		// index actually changes.
		superResolution_FLansComboBox.SelectedIndex = 0;	
	}

	private void UseSuperResolutionCheckbox_Checked(object sender, 
		EventArgs e) {

		// ListenToEvents gates both the model write and the view refresh, so checkbox changes made
		// while it returns false are ignored here.
		if (ListenToEvents())
		{
			//Model update

			WmParameterModelDataBindings.Instance.UseSuperResolution = superResolution_UseSuperResolutionCheckbox.Checked;

			//View update
			EnableControlsDynamically();
		}
	}


	//----------------------------------------------------------------------------------

	private void SuperResolutionThreshold_OnScroll(object sender, EventArgs e)
	{
		if (ListenToEvents())
		{
			// Converts the slider position to a float on the 0 to 1 scale that the bindings use.
			WmParameterModelDataBindings.Instance.SuperResolutionThreshold =
				WmBindingForSlider.GetSliderValueScaledToFloat(superResolution_AdvancedThresholdSlider.Value, kMaxValueforSuperResThreshold);
		}
	}

	private void SuperResolutionRadius_OnScroll(object sender, EventArgs e)
	{
		if (ListenToEvents())
		{
			WmParameterModelDataBindings.Instance.SuperResolutionRadius =
				WmBindingForSlider.GetSliderValueScaledToFloat(superResolution_AdvancedRadiusSlider.Value, kMaxValueforSuperResRadius);
		}
	}

	private void SuperResolutionThresholdUpDownEdit_ValueChanged(object sender, EventArgs e)
	{
		// Unlike the slider handlers, this is not gated by ListenToEvents and writes on every
		// ValueChanged. The false argument is the same one the bindings pass for these edits.
		decimal upDownEditValue = superResolution_AdvancedThresholdUpDownEdit.Value;
		WmParameterModelDataBindings.Instance.SuperResolutionThreshold =
			WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(upDownEditValue, false);
	}

	private void SuperResolutionRadiusUpDownEdit_ValueChanged(object sender, EventArgs e)
	{
		decimal upDownEditValue = superResolution_AdvancedRadiusUpDownEdit.Value;
		WmParameterModelDataBindings.Instance.SuperResolutionRadius =
			WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(upDownEditValue, false);
	}

	private void SuperResolutionQualityRadio_Checked(object sender, EventArgs e)
	{
		if (ListenToEvents())
		{
			// The cast holds because this handler is attached only to the four quality buttons.
			// The CheckedChanged raised on the button losing its check is skipped by the Checked
			// test.
			RadioButton radioButton = (RadioButton)sender;
			if (radioButton.Checked)
			{
				int quality = GetQualityForRadioButton(radioButton);
				WmParameterModelDataBindings.Instance.SuperResolutionQuality = quality;
			}
		}
	}

	// Quality values in the model: Draft 0, Fast 1, Good 2, Very good 3.
	int GetQualityForRadioButton(RadioButton radioButton)
	{
		// Any button other than the first three yields 3. For 0 to 3, this method and
		// GetRadioButtonForQuality are inverse mappings.
		if (radioButton == superResolution_AdvancedQualityDraftCheckbox)
		{
			return 0;
		}
		else if (radioButton == superResolution_AdvancedQualityFastCheckbox)
		{
			return 1;
		}
		else if (radioButton == superResolution_AdvancedQualityGoodCheckbox)
		{
			return 2;
		}
		else
		{
			return 3;
		}
	}

	/// <summary>
	/// A quality outside 0..3 gives the Good button, the default.
	/// </summary>
	RadioButton GetRadioButtonForQuality(int quality)
	{
		// Quality 2 and every value outside 0 to 3 both fall to the default case.
		switch (quality)
		{
			case 0:
				return superResolution_AdvancedQualityDraftCheckbox;
			case 1:
				return superResolution_AdvancedQualityFastCheckbox;
			case 3:
				return superResolution_AdvancedQualityVeryGoodCheckbox;
			default:
				return superResolution_AdvancedQualityGoodCheckbox;
		}
	}

	void SetToolTipsForCameraCombos()
	{
		// All three combos show the same text as the red warning label.
		cameraInformationPromptToolTip.SetToolTip(superResolution_CameraManufacturerCombobox, GetTextForMustChooseCamera());
		cameraInformationPromptToolTip.SetToolTip(superResolution_CameraModelComboBox, GetTextForMustChooseCamera());
		cameraInformationPromptToolTip.SetToolTip(superResolution_FLansComboBox, GetTextForMustChooseCamera());
	}

	void SetAppropriateQualityButton()
	{
		// Checking one radio button clears the others in the same group box. It also raises
		// CheckedChanged, which stores the quality back into the model if ListenToEvents allows
		// it.
		int quality = WmParameterModelDataBindings.Instance.SuperResolutionQuality;
		RadioButton radioButton = GetRadioButtonForQuality(quality);
		radioButton.Checked = true;
	}
	
	/// <summary>
	/// Set to true by every SetManufacturerFromSelected and to false by RemoveDataBindings. While
	/// false, the manufacturer handler only refills the model list.
	/// </summary>
	bool processChangesInManufacturerSelection = false;
	//called when manufacturer is changed
	void SuperResolution_CameraManufacturerCombobox_SelectedItemChanged(
		Object sender, 
		EventArgs e) 
	{
		// Only while the flag is true is a manufacturer change written to the bindings. The model
		// list is refilled in every case, so it always follows the bindings' current manufacturer.
		if(processChangesInManufacturerSelection){
			String manufacturer = (superResolution_CameraManufacturerCombobox.SelectedItem) as string;
			WmEXIFParameterModelBindings.Instance.SelectedManufacturer = manufacturer;
			SetModelFromSelected(); //the model is set to what the model is, as reset by the manufacturer being changed
		}
		RepopulateModelList();
	}
	
	//called when model is changed
	void SuperResolution_CameraModelCombobox_SelectedItemChanged(
		Object sender, 
		EventArgs e) 
	{				
		// The model is null when nothing is selected. ChangeFlansByModel refills the f-numbers
		// from the combo's current item, and EnableControlsBasedOnCameraSelection then redoes the
		// warning and layout.
		String model = (superResolution_CameraModelComboBox.SelectedItem) as string;
		
			WmEXIFParameterModelBindings.Instance.SelectedModel = model;
			ChangeFlansByModel( model );
			EnableControlsBasedOnCameraSelection();


}
	
	void SuperResolution_FLans_SelectedItemChanged(
		Object sender, 
		EventArgs e) 
	{	
		// Null when nothing is selected, for example right after the list is cleared. It is passed
		// on as is.
		String selectedFLans = (superResolution_FLansComboBox.SelectedItem) as string;
		WmEXIFParameterModelBindings.Instance.SelectedFLans(selectedFLans);
		
		EnableControlsBasedOnCameraSelection();
	}
	

	/// <summary>
	/// Created last in the constructor and disposed in Dispose alongside components.
	/// </summary>
	private WmParameterPanelSuperResolutionMessageHandlerWrapper updateHandler;


	
	public WmParameterPanelInitialDeconvolution([MarshalAs(UnmanagedType.U1)] bool useSmallFonts): base(useSmallFonts){
		// The flag stays off while the controls are built. InitializeComponent must come before
		// the warning label, which reads combo positions, and before DoOneTimeInitialisation,
		// which fills the lists and attaches the handlers.
		processChangesInManufacturerSelection = false;
		InitializeComponent();
		// The size is recorded right after layout, before the warning label is added and before
		// any camera-driven resize of the group.
		initialSize = Size;
		InitializeMustChooseCameraLabel();

		DoOneTimeInitialisation();
		
		InitiallyEnableOrDisableControls();
		RegisterPanelControlsForEntryBasedOnReturn();
		
		// The f-number list is filled only when an image is open. Otherwise it stays empty until
		// ForceCameraAndSpeedUpdates or a model change fills it.
		if(ThereIsAnImageOpen()){
			InitFLansList();
			SetupFlans();
		}
		
		// Created last, so the native handler and its gcroot exist only once the panel is fully
		// set up.
		updateHandler = new WmParameterPanelSuperResolutionMessageHandlerWrapper(this);
	}
	
	private void RepopulateManufacturerList(){
		// Clears and refills the list, then reselects the bindings' manufacturer with the flag
		// off.
		superResolution_CameraManufacturerCombobox.Items.Clear();
		foreach (object item in WmEXIFParameterModelBindings.Instance.GetAllManufacturers())
			superResolution_CameraManufacturerCombobox.Items.Add(item);
		SetManufacturerFromSelected();
	}
	
	private void RepopulateModelList(){
		// Takes the models for the bindings' current manufacturer, then reselects the bound model.
		// Once the handler is attached, that selection can raise the model handler.
		superResolution_CameraModelComboBox.Items.Clear();
		foreach (object item in WmEXIFParameterModelBindings.Instance.GetAllModelsForCurrentManufacturer())
			superResolution_CameraModelComboBox.Items.Add(item);
		SetModelFromSelected();
	}

	/// <summary>
	/// Builds the same list as InitFLansList but selects nothing. ChangeFlansByModel follows it
	/// with ResetFLans.
	/// </summary>
	private void RepopulateFLansList(){		
		superResolution_FLansComboBox.Items.Clear();
		// With no model chosen the model list's "-" entry is selected (SetModelFromSelected), so
		// SelectedItem is always set here.
		foreach (object item in WmEXIFParameterModelBindings.Instance.GetAllFLans(superResolution_CameraModelComboBox.SelectedItem.ToString()))
			superResolution_FLansComboBox.Items.Add(item);
	}
	
	private void InitFLansList() {	
		superResolution_FLansComboBox.Items.Clear();
		// Needs a selected model, because ToString is called on SelectedItem. It selects nothing;
		// SetupFlans does that afterwards.
		foreach (object item in WmEXIFParameterModelBindings.Instance.GetAllFLans(superResolution_CameraModelComboBox.SelectedItem.ToString()))
			superResolution_FLansComboBox.Items.Add(item);
	}
	
	private void SetManufacturerFromSelected(){
		// The flag is set back to true afterwards even if it was false before the call.
		processChangesInManufacturerSelection = false;
		superResolution_CameraManufacturerCombobox.SelectedItem = WmEXIFParameterModelBindings.Instance.SelectedManufacturer;
		processChangesInManufacturerSelection = true;
	}
	
	private void SetModelFromSelected(){
		// No flag is used here. When the handler is attached and the selection changes, the model
		// handler writes the model back and refills the f-numbers.
		superResolution_CameraModelComboBox.SelectedItem = WmEXIFParameterModelBindings.Instance.SelectedModel;
	}
	
	/// <summary>
	/// Shows the chosen camera: the f-number list is filled from the model once it is selected.
	/// </summary>
	public void ForceCameraAndSpeedUpdates(){
		// Order matters: manufacturer, then model, then the f-number list built from that model,
		// then the f-number selection, and last the quality button from the model.
		SetManufacturerFromSelected();
		SetModelFromSelected();
		InitFLansList();
		SetupFlans();
		SetAppropriateQualityButton();
	}
}
// ---------------------------------------------------------------------------

// The number of controls in WmParameterPanelInitialDeconvolution's tab order array.
internal partial class Module
{
	/// <summary>
	/// Must equal the number of slots that GetOrderedArrayOfControlsForTabOrdering fills.
	/// </summary>
	public const int unordered_member_count = 7;
}
