/*
 * Builds and runs an output-size panel with three parts: a choice between two crop modes, pixel
 * width and height with a unit, and document width and height with a unit, a resolution and a
 * "Resample image" box. The layout comes in two fixed variants, one for each font size.
 * ShowOrHideButtonsBasedOnRadioButtons then moves the groups and puts one of the two crop buttons
 * on the panel to match the mode stored in WmUISpecificParameterModelDataBindings.Instance. Values
 * move between the controls and that shared instance in two ways: through WinForms data bindings,
 * which are added and removed as a set, and through event handlers that write the model directly.
 * A crop button click fetches the crop form from the main window, sets the mode on its native
 * controller through CroppingDialogInterop, and then toggles the form's visibility.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Subclass of WmParameterPanel that supplies the base's override points: control creation, two
/// layouts, tab order, validation setup, defaults, data bindings and dynamic enabling. The values
/// the user edits live in the shared model instance, not in the panel. The panel itself holds only
/// control references, the components container and the crop form it last fetched.
/// </summary>
class WmParameterPanelOutputImageSize : WmParameterPanel
{
    /// <summary>
    /// Sits between the pixel width/height boxes and the unit combo at x 144, 48 high so it spans
    /// both rows; this class assigns it no image.
    /// </summary>
    PictureBox outputImage_PixelSize_WidthHeightToUnitLinkGraphic;
    GroupBox outputImage_DocumentSizeGroupBox;
    /// <summary>
    /// Placed the same way as the pixel link graphic, but inside the document-size group; it is
    /// also given no image here.
    /// </summary>
    PictureBox outputImage_DocumentSize_WidthHeightToUnitLinkGraphic;
    /// <summary>
    /// Both document-size boxes are created as WmTextBoxWithValidatedKeyPress, share the validation
    /// name "outputSize_DocumentSize", and are bound to DocumentOutputHeight and
    /// DocumentOutputWidth.
    /// </summary>
    TextBox outputImage_DocumentSize_HeightTextBox;
    TextBox outputImage_DocumentSize_WidthTextBox;
    Label outputImage_DocumentSize_HeightLabel;
    Label outputImage_DocumentSize_WidthLabel;
    /// <summary>
    /// Unit list for document size. Its SelectedIndex is bound to DocumentOutputSizeUnit, and
    /// OutputImageSizeUnitComboBox_SelectedIndexChanged also writes that property directly.
    /// </summary>
    ComboBox outputImage_DocumentSizeUnitComboBox;
    /// <summary>
    /// Starts with empty text, shows the model's OutputMegaPixelSize while bindings are present,
    /// and is blanked again when they are removed.
    /// </summary>
    Label outputImage_PixelSize_MegaPixelTitleLabel;
    /// <summary>
    /// Validated as a float under "outputSize_Resolution" whatever unit is selected in either list.
    /// </summary>
    TextBox outputImage_DocumentSize_ResolutionTextBox;
    /// <summary>
    /// Resolution unit list, bound to OutputResolutionUnit and also written to the model by its own
    /// SelectedIndexChanged handler.
    /// </summary>
    ComboBox outputImage_DocumentSize_ResolutionUnitComboBox;
    Label outputImage_DocumentSize_ResolutionLabel;
    /// <summary>
    /// Checked at construction and then bound to ResampleRatherThanAdjustResolution; while it is
    /// unchecked, the whole pixel-size group is disabled.
    /// </summary>
    CheckBox outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox;
    /// <summary>
    /// Crop button used in photographer mode, placed above the pixel group. Neither layout method
    /// adds this button or the design-mode one to a Controls collection; only
    /// ShowOrHideButtonsBasedOnRadioButtons adds one of them, after removing the other.
    /// </summary>
    Button outputImage_PhotoModeChooseAreaButton;
    /// <summary>
    /// Crop button used in designer mode, placed below the document-size group.
    /// </summary>
    Button outputImage_DesignModeChooseAreaButton;
    GroupBox outputImage_PixelSizeGroupBox;
    /// <summary>
    /// The pixel width and height boxes take integers while the model's output unit is pixels and
    /// floats otherwise; SetUpControlValidation makes that choice.
    /// </summary>
    TextBox outputImage_PixelSize_HeightTextBox;
    TextBox outputImage_PixelSize_WidthTextBox;
    Label outputImage_PixelSize_HeightLabel;
    Label outputImage_PixelSize_WidthLabel;
    /// <summary>
    /// Unit list for the pixel size. A change writes OutputSizeUnit and reruns
    /// SetUpControlValidation, so the pixel boxes switch between integer and float input.
    /// </summary>
    ComboBox outputImage_PixelSize_UnitComboBox;
    GroupBox outputImage_ResizingModeGroupBox;
    /// <summary>
    /// The two radio buttons share one group box, so checking one unchecks the other. Their state
    /// is set by hand from CropModeIsPhotographerMode rather than through a binding.
    /// </summary>
    RadioButton outputImage_ResizingModePhotoModeRadioButton;
    RadioButton outputImage_ResizingModeDesignerModeRadioButton;
    
    /// <summary>
    /// Created in CreateControls and released in Dispose; nothing is added to it in this class.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The crop form most recently returned by the main window. Both handlers that use it fetch it
    /// again first, so no earlier value is read here.
    /// </summary>
    SizeFixer.WmCropForm cropForm;

    /// <summary>
    /// Same order as the other panels: controls first, then handlers and unit lists, then the
    /// first enable pass; initialSize holds the built layout. cropForm is set from the main window
    /// by the crop handlers.
    /// </summary>
    public WmParameterPanelOutputImageSize(bool useSmallFonts)
        : base(useSmallFonts)
    {
        // Every later step in this constructor dereferences the control fields, so those steps
        // come after this call.
        InitializeComponent();
        // Fills the unit lists and attaches all the panel's event handlers, once, after the
        // controls have been created and laid out.
        DoOneTimeInitialisation();
        InitiallyEnableOrDisableControls();
        initialSize = this.Size;
        // Only the five numeric text boxes are registered; see the method itself.
        RegisterPanelControlsForEntryBasedOnReturn();
    }

    /// <summary>
    /// The U1 marshalling attribute only changes how the flag crosses to native code; managed
    /// callers see an ordinary Dispose(bool).
    /// </summary>
    protected override void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The container is released only on an explicit dispose and only if CreateControls created
        // it; otherwise only the base cleanup runs.
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Passes the five numeric text boxes to AddControlToEntryBasedOnReturnHandler. The combo
    /// boxes, check box, radio buttons and crop buttons are not passed.
    /// </summary>
    protected override void RegisterPanelControlsForEntryBasedOnReturn() {
        AddControlToEntryBasedOnReturnHandler(outputImage_PixelSize_WidthTextBox);
        AddControlToEntryBasedOnReturnHandler(outputImage_PixelSize_HeightTextBox);
        AddControlToEntryBasedOnReturnHandler(outputImage_DocumentSize_WidthTextBox);
        AddControlToEntryBasedOnReturnHandler(outputImage_DocumentSize_HeightTextBox);
        AddControlToEntryBasedOnReturnHandler(outputImage_DocumentSize_ResolutionTextBox);
    }
    
    /// <summary>
    /// Large-font layout. Puts the three group boxes on the panel, the radio buttons in the mode
    /// group and the numeric controls in the other two, then sets each control's bounds and text.
    /// The crop buttons are given a location and size but are not parented here. The group
    /// positions set here are replaced whenever ShowOrHideButtonsBasedOnRadioButtons runs.
    /// </summary>
    protected override void InitializeComponentLargeFonts()
    {
        // 
        // outputImage_ResizingModeGroupBox
        // 
        this.outputImage_ResizingModeGroupBox.SuspendLayout();
        this.outputImage_PixelSizeGroupBox.SuspendLayout();
        this.outputImage_DocumentSizeGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.Controls.Add((Control)this.outputImage_ResizingModeGroupBox);
        this.Controls.Add((Control)this.outputImage_PixelSizeGroupBox);
        this.Controls.Add((Control)this.outputImage_DocumentSizeGroupBox);
        this.outputImage_ResizingModeGroupBox.Controls.Add((Control)this.outputImage_ResizingModeDesignerModeRadioButton);
        this.outputImage_ResizingModeGroupBox.Controls.Add((Control)this.outputImage_ResizingModePhotoModeRadioButton);
        // Only the mode group gets an explicit font in this layout, 8.25 pt. The small layout uses
        // 6.75 pt and sets the panel font as well.
        this.outputImage_ResizingModeGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        this.outputImage_ResizingModeGroupBox.Location = new System.Drawing.Point(8, 8);
        this.outputImage_ResizingModeGroupBox.Name = "outputImage_ResizingModeGroupBox";
        // 96 high: the two 32-high radio buttons start at y 16 and 56, so they end at 88 and leave
        // 8 below.
        this.outputImage_ResizingModeGroupBox.Size = new System.Drawing.Size(248, 96);
        // TabIndex values repeat across controls here (several 1s, 2s and 3s); the order the panel
        // lists explicitly is the array from GetOrderedArrayOfControlsForTabOrdering.
        this.outputImage_ResizingModeGroupBox.TabIndex = 15;
        this.outputImage_ResizingModeGroupBox.TabStop = false;
        this.outputImage_ResizingModeGroupBox.Text = "Would you like to:      ";
        // 
        // outputImage_ResizingModeDesignerModeRadioButton
        // 
        this.outputImage_ResizingModeDesignerModeRadioButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_ResizingModeDesignerModeRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.outputImage_ResizingModeDesignerModeRadioButton.Location = new System.Drawing.Point(8, 56);
        this.outputImage_ResizingModeDesignerModeRadioButton.Name = "outputImage_ResizingModeDesignerModeRadioButton";
        this.outputImage_ResizingModeDesignerModeRadioButton.Size = new System.Drawing.Size(232, 32);
        this.outputImage_ResizingModeDesignerModeRadioButton.TabIndex = 1;
        this.outputImage_ResizingModeDesignerModeRadioButton.Text = "Specify the output size, then position and scale the input crop.";
        // 
        // outputImage_ResizingModePhotoModeRadioButton
        // 
        this.outputImage_ResizingModePhotoModeRadioButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_ResizingModePhotoModeRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.outputImage_ResizingModePhotoModeRadioButton.Location = new System.Drawing.Point(8, 16);
        this.outputImage_ResizingModePhotoModeRadioButton.Name = "outputImage_ResizingModePhotoModeRadioButton";
        this.outputImage_ResizingModePhotoModeRadioButton.Size = new System.Drawing.Size(232, 32);
        this.outputImage_ResizingModePhotoModeRadioButton.TabIndex = 0;
        this.outputImage_ResizingModePhotoModeRadioButton.Text = "Optionally crop the input, then specify the output size.";
        // 
        // outputImage_DesignModeChooseAreaButton
        // 
        this.outputImage_DesignModeChooseAreaButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_DesignModeChooseAreaButton.ForeColor = System.Drawing.SystemColors.ControlText;
        // This starting y is replaced by ShowOrHideButtonsBasedOnRadioButtons, which places the
        // button at 408 in the large layout before adding it to the panel.
        this.outputImage_DesignModeChooseAreaButton.Location = new System.Drawing.Point(32, 448);
        this.outputImage_DesignModeChooseAreaButton.Name = "outputImage_DesignModeChooseAreaButton";
        this.outputImage_DesignModeChooseAreaButton.Size = new System.Drawing.Size(200, 24);
        this.outputImage_DesignModeChooseAreaButton.TabIndex = 12;
        this.outputImage_DesignModeChooseAreaButton.Text = "Position and scale the input crop...";
        // 
        // outputImage_PhotoModeChooseAreaButton
        // 
        this.outputImage_PhotoModeChooseAreaButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_PhotoModeChooseAreaButton.ForeColor = System.Drawing.SystemColors.ControlText;
        // y 128 matches the value used in photographer mode. It lies between the mode group, which
        // ends at 8 + 96 = 104, and the pixel group, which starts at 168.
        this.outputImage_PhotoModeChooseAreaButton.Location = new System.Drawing.Point(32, 128);
        this.outputImage_PhotoModeChooseAreaButton.Name = "outputImage_PhotoModeChooseAreaButton";
        this.outputImage_PhotoModeChooseAreaButton.Size = new System.Drawing.Size(200, 24);
        this.outputImage_PhotoModeChooseAreaButton.TabIndex = 11;
        this.outputImage_PhotoModeChooseAreaButton.Text = "Adjust the input crop...";
        // 
        // outputImage_PixelSizeGroupBox
        // 
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_MegaPixelTitleLabel);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_HeightTextBox);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_WidthTextBox);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_HeightLabel);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_WidthLabel);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_UnitComboBox);
        // 168 + 112 = 280, which leaves 16 before the document group at 296.
        this.outputImage_PixelSizeGroupBox.Location = new System.Drawing.Point(8, 168);
        this.outputImage_PixelSizeGroupBox.Name = "outputImage_PixelSizeGroupBox";
        this.outputImage_PixelSizeGroupBox.Size = new System.Drawing.Size(248, 112);
        this.outputImage_PixelSizeGroupBox.TabIndex = 9;
        this.outputImage_PixelSizeGroupBox.TabStop = false;
        this.outputImage_PixelSizeGroupBox.Text = "Output Dimensions";
        // 
        // outputImage_PixelSize_MegaPixelTitleLabel
        // 
        this.outputImage_PixelSize_MegaPixelTitleLabel.Location = new System.Drawing.Point(4, 88);
        this.outputImage_PixelSize_MegaPixelTitleLabel.Name = "outputImage_PixelSize_MegaPixelTitleLabel";
        this.outputImage_PixelSize_MegaPixelTitleLabel.Size = new System.Drawing.Size(236, 16);
        this.outputImage_PixelSize_MegaPixelTitleLabel.TabIndex = 5;
        // Empty until AddDataBindings binds the label to OutputMegaPixelSize.
        this.outputImage_PixelSize_MegaPixelTitleLabel.Text = "";
        this.outputImage_PixelSize_MegaPixelTitleLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // outputImage_PixelSize_WidthHeightToUnitLinkGraphic
        // 
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.Location = new System.Drawing.Point(144, 24);
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.Name = "outputImage_PixelSize_WidthHeightToUnitLinkGraphic";
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.Size = new System.Drawing.Size(16, 48);
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.TabIndex = 4;
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.TabStop = false;
        // 
        // outputImage_PixelSize_HeightTextBox
        // 
        this.outputImage_PixelSize_HeightTextBox.Location = new System.Drawing.Point(80, 54);
        this.outputImage_PixelSize_HeightTextBox.Name = "outputImage_PixelSize_HeightTextBox";
        this.outputImage_PixelSize_HeightTextBox.Size = new System.Drawing.Size(64, 20);
        this.outputImage_PixelSize_HeightTextBox.TabIndex = 2;
        // Empty until bound to OutputHeight; the width box below is bound to OutputWidth.
        this.outputImage_PixelSize_HeightTextBox.Text = "";
        // 
        // outputImage_PixelSize_WidthTextBox
        // 
        this.outputImage_PixelSize_WidthTextBox.Location = new System.Drawing.Point(80, 22);
        this.outputImage_PixelSize_WidthTextBox.Name = "outputImage_PixelSize_WidthTextBox";
        this.outputImage_PixelSize_WidthTextBox.Size = new System.Drawing.Size(64, 20);
        this.outputImage_PixelSize_WidthTextBox.TabIndex = 2;
        this.outputImage_PixelSize_WidthTextBox.Text = "";
        // 
        // outputImage_PixelSize_HeightLabel
        // 
        this.outputImage_PixelSize_HeightLabel.Location = new System.Drawing.Point(24, 56);
        this.outputImage_PixelSize_HeightLabel.Name = "outputImage_PixelSize_HeightLabel";
        this.outputImage_PixelSize_HeightLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_PixelSize_HeightLabel.TabIndex = 1;
        this.outputImage_PixelSize_HeightLabel.Text = "Height:";
        // 
        // outputImage_PixelSize_WidthLabel
        // 
        this.outputImage_PixelSize_WidthLabel.Location = new System.Drawing.Point(24, 24);
        this.outputImage_PixelSize_WidthLabel.Name = "outputImage_PixelSize_WidthLabel";
        this.outputImage_PixelSize_WidthLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_PixelSize_WidthLabel.TabIndex = 1;
        this.outputImage_PixelSize_WidthLabel.Text = "Width:";
        // 
        // outputImage_PixelSize_UnitComboBox
        // 
        this.outputImage_PixelSize_UnitComboBox.Location = new System.Drawing.Point(160, 38);
        this.outputImage_PixelSize_UnitComboBox.Name = "outputImage_PixelSize_UnitComboBox";
        this.outputImage_PixelSize_UnitComboBox.Size = new System.Drawing.Size(80, 21);
        this.outputImage_PixelSize_UnitComboBox.TabIndex = 3;
        // 
        // outputImage_DocumentSizeGroupBox
        // 
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_HeightTextBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_WidthTextBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_HeightLabel);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_WidthLabel);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSizeUnitComboBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_ResolutionTextBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_ResolutionUnitComboBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_ResolutionLabel);
        // 296 + 136 = 432, which is 8 short of the 440-high panel.
        this.outputImage_DocumentSizeGroupBox.Location = new System.Drawing.Point(8, 296);
        this.outputImage_DocumentSizeGroupBox.Name = "outputImage_DocumentSizeGroupBox";
        this.outputImage_DocumentSizeGroupBox.Size = new System.Drawing.Size(248, 136);
        this.outputImage_DocumentSizeGroupBox.TabIndex = 9;
        this.outputImage_DocumentSizeGroupBox.TabStop = false;
        this.outputImage_DocumentSizeGroupBox.Text = "Output Document Size";
        // 
        // outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox
        // 
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Checked = true;
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Location = new System.Drawing.Point(16, 112);
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Name = "outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox";
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Size = new System.Drawing.Size(120, 16);
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.TabIndex = 5;
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Text = "Resample image";
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // outputImage_DocumentSize_WidthHeightToUnitLinkGraphic
        // 
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.Location = new System.Drawing.Point(144, 24);
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.Name = "outputImage_DocumentSize_WidthHeightToUnitLinkGraphic";
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.Size = new System.Drawing.Size(16, 48);
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.TabIndex = 4;
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.TabStop = false;
        // 
        // outputImage_DocumentSize_HeightTextBox
        // 
        this.outputImage_DocumentSize_HeightTextBox.Location = new System.Drawing.Point(80, 54);
        this.outputImage_DocumentSize_HeightTextBox.Name = "outputImage_DocumentSize_HeightTextBox";
        this.outputImage_DocumentSize_HeightTextBox.Size = new System.Drawing.Size(64, 20);
        this.outputImage_DocumentSize_HeightTextBox.TabIndex = 2;
        this.outputImage_DocumentSize_HeightTextBox.Text = "";
        // 
        // outputImage_DocumentSize_WidthTextBox
        // 
        this.outputImage_DocumentSize_WidthTextBox.Location = new System.Drawing.Point(80, 22);
        this.outputImage_DocumentSize_WidthTextBox.Name = "outputImage_DocumentSize_WidthTextBox";
        this.outputImage_DocumentSize_WidthTextBox.Size = new System.Drawing.Size(64, 20);
        this.outputImage_DocumentSize_WidthTextBox.TabIndex = 2;
        this.outputImage_DocumentSize_WidthTextBox.Text = "";
        // 
        // outputImage_DocumentSize_HeightLabel
        // 
        this.outputImage_DocumentSize_HeightLabel.Location = new System.Drawing.Point(24, 56);
        this.outputImage_DocumentSize_HeightLabel.Name = "outputImage_DocumentSize_HeightLabel";
        this.outputImage_DocumentSize_HeightLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_DocumentSize_HeightLabel.TabIndex = 1;
        this.outputImage_DocumentSize_HeightLabel.Text = "Height:";
        // 
        // outputImage_DocumentSize_WidthLabel
        // 
        this.outputImage_DocumentSize_WidthLabel.Location = new System.Drawing.Point(24, 24);
        this.outputImage_DocumentSize_WidthLabel.Name = "outputImage_DocumentSize_WidthLabel";
        this.outputImage_DocumentSize_WidthLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_DocumentSize_WidthLabel.TabIndex = 1;
        this.outputImage_DocumentSize_WidthLabel.Text = "Width:";
        // 
        // outputImage_DocumentSizeUnitComboBox
        // 
        this.outputImage_DocumentSizeUnitComboBox.Location = new System.Drawing.Point(160, 38);
        this.outputImage_DocumentSizeUnitComboBox.Name = "outputImage_DocumentSizeUnitComboBox";
        this.outputImage_DocumentSizeUnitComboBox.Size = new System.Drawing.Size(80, 21);
        this.outputImage_DocumentSizeUnitComboBox.TabIndex = 3;
        // 
        // outputImage_DocumentSize_ResolutionTextBox
        // 
        this.outputImage_DocumentSize_ResolutionTextBox.Location = new System.Drawing.Point(80, 88);
        this.outputImage_DocumentSize_ResolutionTextBox.Name = "outputImage_DocumentSize_ResolutionTextBox";
        this.outputImage_DocumentSize_ResolutionTextBox.Size = new System.Drawing.Size(64, 20);
        this.outputImage_DocumentSize_ResolutionTextBox.TabIndex = 2;
        this.outputImage_DocumentSize_ResolutionTextBox.Text = "";
        // 
        // outputImage_DocumentSize_ResolutionUnitComboBox
        // 
        this.outputImage_DocumentSize_ResolutionUnitComboBox.Location = new System.Drawing.Point(160, 88);
        this.outputImage_DocumentSize_ResolutionUnitComboBox.Name = "outputImage_DocumentSize_ResolutionUnitComboBox";
        this.outputImage_DocumentSize_ResolutionUnitComboBox.Size = new System.Drawing.Size(80, 21);
        this.outputImage_DocumentSize_ResolutionUnitComboBox.TabIndex = 3;
        // 
        // outputImage_DocumentSize_ResolutionLabel
        // 
        this.outputImage_DocumentSize_ResolutionLabel.Location = new System.Drawing.Point(8, 90);
        this.outputImage_DocumentSize_ResolutionLabel.Name = "outputImage_DocumentSize_ResolutionLabel";
        this.outputImage_DocumentSize_ResolutionLabel.Size = new System.Drawing.Size(64, 16);
        this.outputImage_DocumentSize_ResolutionLabel.TabIndex = 1;
        this.outputImage_DocumentSize_ResolutionLabel.Text = "Resolution:";
        // 
        // outputImageSizeInfoPanel
        // 
        this.Location = new System.Drawing.Point(8, 8);
        this.Name = "outputImageSizeInfoPanel";
        this.Size = new System.Drawing.Size(264, 440);
        this.TabIndex = 4;
        this.ResumeLayout(false);
    }
    
    /// <summary>
    /// Small-font layout. It builds the same hierarchy as the large one but with tighter rows: text
    /// boxes are 18 high, combos 20, and the width and height rows are 26 apart (22 and 48). The
    /// panel and the mode group use a 6.75 pt font. The width stays 264 and the height drops from
    /// 440 to 384.
    /// </summary>
    protected override void InitializeComponentSmallFonts()
    {
        // 
        // outputImage_ResizingModeGroupBox
        // 
        this.outputImage_ResizingModeGroupBox.SuspendLayout();
        this.outputImage_PixelSizeGroupBox.SuspendLayout();
        this.outputImage_DocumentSizeGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.Controls.Add((Control)this.outputImage_ResizingModeGroupBox);
        this.Controls.Add((Control)this.outputImage_PixelSizeGroupBox);
        this.Controls.Add((Control)this.outputImage_DocumentSizeGroupBox);
        this.outputImage_ResizingModeGroupBox.Controls.Add((Control)this.outputImage_ResizingModeDesignerModeRadioButton);
        this.outputImage_ResizingModeGroupBox.Controls.Add((Control)this.outputImage_ResizingModePhotoModeRadioButton);
        this.outputImage_ResizingModeGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        this.outputImage_ResizingModeGroupBox.Location = new System.Drawing.Point(8, 8);
        this.outputImage_ResizingModeGroupBox.Name = "outputImage_ResizingModeGroupBox";
        // 88 high: the radio buttons at y 16 and 48, each 32 high, fill the group down to 80.
        this.outputImage_ResizingModeGroupBox.Size = new System.Drawing.Size(248, 88);
        this.outputImage_ResizingModeGroupBox.TabIndex = 15;
        this.outputImage_ResizingModeGroupBox.TabStop = false;
        this.outputImage_ResizingModeGroupBox.Text = "Would you like to:      ";
        // 
        // outputImage_ResizingModeDesignerModeRadioButton
        // 
        this.outputImage_ResizingModeDesignerModeRadioButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_ResizingModeDesignerModeRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.outputImage_ResizingModeDesignerModeRadioButton.Location = new System.Drawing.Point(8, 48);
        this.outputImage_ResizingModeDesignerModeRadioButton.Name = "outputImage_ResizingModeDesignerModeRadioButton";
        this.outputImage_ResizingModeDesignerModeRadioButton.Size = new System.Drawing.Size(232, 32);
        this.outputImage_ResizingModeDesignerModeRadioButton.TabIndex = 1;
        this.outputImage_ResizingModeDesignerModeRadioButton.Text = "Specify the output size, then position and scale the input crop.";
        // 
        // outputImage_ResizingModePhotoModeRadioButton
        // 
        this.outputImage_ResizingModePhotoModeRadioButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_ResizingModePhotoModeRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.outputImage_ResizingModePhotoModeRadioButton.Location = new System.Drawing.Point(8, 16);
        this.outputImage_ResizingModePhotoModeRadioButton.Name = "outputImage_ResizingModePhotoModeRadioButton";
        this.outputImage_ResizingModePhotoModeRadioButton.Size = new System.Drawing.Size(232, 32);
        this.outputImage_ResizingModePhotoModeRadioButton.TabIndex = 0;
        this.outputImage_ResizingModePhotoModeRadioButton.Text = "Optionally crop the input, then specify the output size.";
        // 
        // outputImage_DesignModeChooseAreaButton
        // 
        this.outputImage_DesignModeChooseAreaButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_DesignModeChooseAreaButton.ForeColor = System.Drawing.SystemColors.ControlText;
        // Replaced by 352 in designer mode for small fonts.
        this.outputImage_DesignModeChooseAreaButton.Location = new System.Drawing.Point(32, 400);
        this.outputImage_DesignModeChooseAreaButton.Name = "outputImage_DesignModeChooseAreaButton";
        this.outputImage_DesignModeChooseAreaButton.Size = new System.Drawing.Size(200, 24);
        this.outputImage_DesignModeChooseAreaButton.TabIndex = 12;
        this.outputImage_DesignModeChooseAreaButton.Text = "Position and scale the input crop...";
        // 
        // outputImage_PhotoModeChooseAreaButton
        // 
        this.outputImage_PhotoModeChooseAreaButton.BackColor = System.Drawing.SystemColors.Control;
        this.outputImage_PhotoModeChooseAreaButton.ForeColor = System.Drawing.SystemColors.ControlText;
        // 112 matches the photographer-mode value; the mode group ends at 8 + 88 = 96.
        this.outputImage_PhotoModeChooseAreaButton.Location = new System.Drawing.Point(32, 112);
        this.outputImage_PhotoModeChooseAreaButton.Name = "outputImage_PhotoModeChooseAreaButton";
        this.outputImage_PhotoModeChooseAreaButton.Size = new System.Drawing.Size(200, 24);
        this.outputImage_PhotoModeChooseAreaButton.TabIndex = 11;
        this.outputImage_PhotoModeChooseAreaButton.Text = "Adjust the input crop...";
        // 
        // outputImage_PixelSizeGroupBox
        // 
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_MegaPixelTitleLabel);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_HeightTextBox);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_WidthTextBox);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_HeightLabel);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_WidthLabel);
        this.outputImage_PixelSizeGroupBox.Controls.Add((Control)this.outputImage_PixelSize_UnitComboBox);
        // ShowOrHideButtonsBasedOnRadioButtons moves this group to 144 in photographer mode or 104
        // in designer mode for small fonts, so 152 only holds until that method first runs.
        this.outputImage_PixelSizeGroupBox.Location = new System.Drawing.Point(8, 152);
        this.outputImage_PixelSizeGroupBox.Name = "outputImage_PixelSizeGroupBox";
        this.outputImage_PixelSizeGroupBox.Size = new System.Drawing.Size(248, 96);
        this.outputImage_PixelSizeGroupBox.TabIndex = 9;
        this.outputImage_PixelSizeGroupBox.TabStop = false;
        this.outputImage_PixelSizeGroupBox.Text = "Output Dimensions";
        // 
        // outputImage_PixelSize_MegaPixelTitleLabel
        // 
        this.outputImage_PixelSize_MegaPixelTitleLabel.Location = new System.Drawing.Point(4, 72);
        this.outputImage_PixelSize_MegaPixelTitleLabel.Name = "outputImage_PixelSize_MegaPixelTitleLabel";
        this.outputImage_PixelSize_MegaPixelTitleLabel.Size = new System.Drawing.Size(236, 16);
        this.outputImage_PixelSize_MegaPixelTitleLabel.TabIndex = 5;
        this.outputImage_PixelSize_MegaPixelTitleLabel.Text = "";
        this.outputImage_PixelSize_MegaPixelTitleLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // outputImage_PixelSize_WidthHeightToUnitLinkGraphic
        // 
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.Location = new System.Drawing.Point(144, 24);
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.Name = "outputImage_PixelSize_WidthHeightToUnitLinkGraphic";
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.Size = new System.Drawing.Size(16, 48);
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.TabIndex = 4;
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic.TabStop = false;
        // 
        // outputImage_PixelSize_HeightTextBox
        // 
        this.outputImage_PixelSize_HeightTextBox.Location = new System.Drawing.Point(80, 48);
        this.outputImage_PixelSize_HeightTextBox.Name = "outputImage_PixelSize_HeightTextBox";
        this.outputImage_PixelSize_HeightTextBox.Size = new System.Drawing.Size(64, 18);
        this.outputImage_PixelSize_HeightTextBox.TabIndex = 2;
        this.outputImage_PixelSize_HeightTextBox.Text = "";
        // 
        // outputImage_PixelSize_WidthTextBox
        // 
        this.outputImage_PixelSize_WidthTextBox.Location = new System.Drawing.Point(80, 22);
        this.outputImage_PixelSize_WidthTextBox.Name = "outputImage_PixelSize_WidthTextBox";
        this.outputImage_PixelSize_WidthTextBox.Size = new System.Drawing.Size(64, 18);
        this.outputImage_PixelSize_WidthTextBox.TabIndex = 2;
        this.outputImage_PixelSize_WidthTextBox.Text = "";
        // 
        // outputImage_PixelSize_HeightLabel
        // 
        this.outputImage_PixelSize_HeightLabel.Location = new System.Drawing.Point(24, 48);
        this.outputImage_PixelSize_HeightLabel.Name = "outputImage_PixelSize_HeightLabel";
        this.outputImage_PixelSize_HeightLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_PixelSize_HeightLabel.TabIndex = 1;
        this.outputImage_PixelSize_HeightLabel.Text = "Height:";
        // 
        // outputImage_PixelSize_WidthLabel
        // 
        this.outputImage_PixelSize_WidthLabel.Location = new System.Drawing.Point(24, 24);
        this.outputImage_PixelSize_WidthLabel.Name = "outputImage_PixelSize_WidthLabel";
        this.outputImage_PixelSize_WidthLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_PixelSize_WidthLabel.TabIndex = 1;
        this.outputImage_PixelSize_WidthLabel.Text = "Width:";
        // 
        // outputImage_PixelSize_UnitComboBox
        // 
        this.outputImage_PixelSize_UnitComboBox.Location = new System.Drawing.Point(160, 32);
        this.outputImage_PixelSize_UnitComboBox.Name = "outputImage_PixelSize_UnitComboBox";
        this.outputImage_PixelSize_UnitComboBox.Size = new System.Drawing.Size(80, 20);
        this.outputImage_PixelSize_UnitComboBox.TabIndex = 3;
        // 
        // outputImage_DocumentSizeGroupBox
        // 
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_HeightTextBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_WidthTextBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_HeightLabel);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_WidthLabel);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSizeUnitComboBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_ResolutionTextBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_ResolutionUnitComboBox);
        this.outputImage_DocumentSizeGroupBox.Controls.Add((Control)this.outputImage_DocumentSize_ResolutionLabel);
        // Replaced by 248 in photographer mode or 208 in designer mode when the buttons are laid
        // out.
        this.outputImage_DocumentSizeGroupBox.Location = new System.Drawing.Point(8, 256);
        this.outputImage_DocumentSizeGroupBox.Name = "outputImage_DocumentSizeGroupBox";
        this.outputImage_DocumentSizeGroupBox.Size = new System.Drawing.Size(248, 128);
        this.outputImage_DocumentSizeGroupBox.TabIndex = 9;
        this.outputImage_DocumentSizeGroupBox.TabStop = false;
        this.outputImage_DocumentSizeGroupBox.Text = "Output Document Size";
        // 
        // outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox
        // 
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Checked = true;
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        // Below the resolution row at 80; 104 + 16 = 120 fits inside the 128-high group.
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Location = new System.Drawing.Point(16, 104);
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Name = "outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox";
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Size = new System.Drawing.Size(120, 16);
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.TabIndex = 5;
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Text = "Resample image";
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // outputImage_DocumentSize_WidthHeightToUnitLinkGraphic
        // 
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.Location = new System.Drawing.Point(144, 24);
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.Name = "outputImage_DocumentSize_WidthHeightToUnitLinkGraphic";
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.Size = new System.Drawing.Size(16, 48);
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.TabIndex = 4;
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic.TabStop = false;
        // 
        // outputImage_DocumentSize_HeightTextBox
        // 
        this.outputImage_DocumentSize_HeightTextBox.Location = new System.Drawing.Point(80, 48);
        this.outputImage_DocumentSize_HeightTextBox.Name = "outputImage_DocumentSize_HeightTextBox";
        this.outputImage_DocumentSize_HeightTextBox.Size = new System.Drawing.Size(64, 18);
        this.outputImage_DocumentSize_HeightTextBox.TabIndex = 2;
        this.outputImage_DocumentSize_HeightTextBox.Text = "";
        // 
        // outputImage_DocumentSize_WidthTextBox
        // 
        this.outputImage_DocumentSize_WidthTextBox.Location = new System.Drawing.Point(80, 22);
        this.outputImage_DocumentSize_WidthTextBox.Name = "outputImage_DocumentSize_WidthTextBox";
        this.outputImage_DocumentSize_WidthTextBox.Size = new System.Drawing.Size(64, 18);
        this.outputImage_DocumentSize_WidthTextBox.TabIndex = 2;
        this.outputImage_DocumentSize_WidthTextBox.Text = "";
        // 
        // outputImage_DocumentSize_HeightLabel
        // 
        this.outputImage_DocumentSize_HeightLabel.Location = new System.Drawing.Point(24, 48);
        this.outputImage_DocumentSize_HeightLabel.Name = "outputImage_DocumentSize_HeightLabel";
        this.outputImage_DocumentSize_HeightLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_DocumentSize_HeightLabel.TabIndex = 1;
        this.outputImage_DocumentSize_HeightLabel.Text = "Height:";
        // 
        // outputImage_DocumentSize_WidthLabel
        // 
        this.outputImage_DocumentSize_WidthLabel.Location = new System.Drawing.Point(24, 24);
        this.outputImage_DocumentSize_WidthLabel.Name = "outputImage_DocumentSize_WidthLabel";
        this.outputImage_DocumentSize_WidthLabel.Size = new System.Drawing.Size(56, 16);
        this.outputImage_DocumentSize_WidthLabel.TabIndex = 1;
        this.outputImage_DocumentSize_WidthLabel.Text = "Width:";
        // 
        // outputImage_DocumentSizeUnitComboBox
        // 
        this.outputImage_DocumentSizeUnitComboBox.Location = new System.Drawing.Point(160, 32);
        this.outputImage_DocumentSizeUnitComboBox.Name = "outputImage_DocumentSizeUnitComboBox";
        this.outputImage_DocumentSizeUnitComboBox.Size = new System.Drawing.Size(80, 20);
        this.outputImage_DocumentSizeUnitComboBox.TabIndex = 3;
        // 
        // outputImage_DocumentSize_ResolutionTextBox
        // 
        this.outputImage_DocumentSize_ResolutionTextBox.Location = new System.Drawing.Point(80, 80);
        this.outputImage_DocumentSize_ResolutionTextBox.Name = "outputImage_DocumentSize_ResolutionTextBox";
        this.outputImage_DocumentSize_ResolutionTextBox.Size = new System.Drawing.Size(64, 18);
        this.outputImage_DocumentSize_ResolutionTextBox.TabIndex = 2;
        this.outputImage_DocumentSize_ResolutionTextBox.Text = "";
        // 
        // outputImage_DocumentSize_ResolutionUnitComboBox
        // 
        this.outputImage_DocumentSize_ResolutionUnitComboBox.Location = new System.Drawing.Point(160, 80);
        this.outputImage_DocumentSize_ResolutionUnitComboBox.Name = "outputImage_DocumentSize_ResolutionUnitComboBox";
        this.outputImage_DocumentSize_ResolutionUnitComboBox.Size = new System.Drawing.Size(80, 20);
        this.outputImage_DocumentSize_ResolutionUnitComboBox.TabIndex = 3;
        // 
        // outputImage_DocumentSize_ResolutionLabel
        // 
        this.outputImage_DocumentSize_ResolutionLabel.Location = new System.Drawing.Point(8, 80);
        this.outputImage_DocumentSize_ResolutionLabel.Name = "outputImage_DocumentSize_ResolutionLabel";
        this.outputImage_DocumentSize_ResolutionLabel.Size = new System.Drawing.Size(64, 16);
        this.outputImage_DocumentSize_ResolutionLabel.TabIndex = 1;
        this.outputImage_DocumentSize_ResolutionLabel.Text = "Resolution:";
        // 
        // outputImageSizeInfoPanel
        // 
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        this.Location = new System.Drawing.Point(8, 8);
        this.Name = "outputImageSizeInfoPanel";
        // 384 is the height ShowOrHideButtonsBasedOnRadioButtons also uses for small fonts in both
        // modes.
        this.Size = new System.Drawing.Size(264, 384);
        this.TabIndex = 4;
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Creates every control. The two layout methods only configure and parent these instances, so
    /// this must run before either of them. The five numeric boxes are
    /// WmTextBoxWithValidatedKeyPress instances that share the base's validationErrorIndicator. The
    /// fields are typed TextBox, and SetUpControlValidation passes them back to that class's static
    /// setup method.
    /// </summary>
    protected override void CreateControls()
    {
        // This is the container that Dispose releases.
        this.components = new System.ComponentModel.Container();
        this.outputImage_ResizingModeGroupBox = new System.Windows.Forms.GroupBox();
        this.outputImage_ResizingModeDesignerModeRadioButton = new System.Windows.Forms.RadioButton();
        this.outputImage_ResizingModePhotoModeRadioButton = new System.Windows.Forms.RadioButton();
        this.outputImage_DesignModeChooseAreaButton = new System.Windows.Forms.Button();
        this.outputImage_PhotoModeChooseAreaButton = new System.Windows.Forms.Button();
        this.outputImage_PixelSizeGroupBox = new System.Windows.Forms.GroupBox();
        this.outputImage_PixelSize_WidthHeightToUnitLinkGraphic = new System.Windows.Forms.PictureBox();
        this.outputImage_PixelSize_HeightTextBox = new WmTextBoxWithValidatedKeyPress(validationErrorIndicator);
        this.outputImage_PixelSize_WidthTextBox = new WmTextBoxWithValidatedKeyPress(validationErrorIndicator);
        this.outputImage_PixelSize_HeightLabel = new System.Windows.Forms.Label();
        this.outputImage_PixelSize_WidthLabel = new System.Windows.Forms.Label();
        this.outputImage_PixelSize_MegaPixelTitleLabel = new System.Windows.Forms.Label();
        this.outputImage_PixelSize_UnitComboBox = new System.Windows.Forms.ComboBox();
        this.outputImage_DocumentSizeGroupBox = new System.Windows.Forms.GroupBox();
        this.outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox = new System.Windows.Forms.CheckBox();
        this.outputImage_DocumentSize_WidthHeightToUnitLinkGraphic = new System.Windows.Forms.PictureBox();
        this.outputImage_DocumentSize_HeightTextBox = new WmTextBoxWithValidatedKeyPress(validationErrorIndicator);
        this.outputImage_DocumentSize_WidthTextBox = new WmTextBoxWithValidatedKeyPress(validationErrorIndicator);
        this.outputImage_DocumentSize_HeightLabel = new System.Windows.Forms.Label();
        this.outputImage_DocumentSize_WidthLabel = new System.Windows.Forms.Label();
        this.outputImage_DocumentSizeUnitComboBox = new System.Windows.Forms.ComboBox();
        this.outputImage_DocumentSize_ResolutionTextBox = new WmTextBoxWithValidatedKeyPress(validationErrorIndicator);
        this.outputImage_DocumentSize_ResolutionUnitComboBox = new System.Windows.Forms.ComboBox();
        this.outputImage_DocumentSize_ResolutionLabel = new System.Windows.Forms.Label();
    }
    
    /// <summary>
    /// Lists the focusable controls in their top-to-bottom order on screen: the mode group (which
    /// holds the radio buttons), the photo crop button at the top, pixel width, height and unit,
    /// document width, height and unit, resolution and its unit, the resample box, and the design
    /// crop button at the bottom. Both crop buttons are listed even though only one is on the panel
    /// at a time. Labels, link graphics, the megapixel label and the two inner group boxes are left
    /// out.
    /// </summary>
    protected override Control[] GetOrderedArrayOfControlsForTabOrdering() {
        // The size must match the assignments below; adding a control means raising 12 and
        // shifting the later indexes.
        Control[] controlsInTabOrder = new Control[12];
        controlsInTabOrder[0] = outputImage_ResizingModeGroupBox;
        controlsInTabOrder[1] = outputImage_PhotoModeChooseAreaButton;
        controlsInTabOrder[2] = outputImage_PixelSize_WidthTextBox;
        controlsInTabOrder[3] = outputImage_PixelSize_HeightTextBox;
        controlsInTabOrder[4] = outputImage_PixelSize_UnitComboBox;
        controlsInTabOrder[5] = outputImage_DocumentSize_WidthTextBox;
        controlsInTabOrder[6] = outputImage_DocumentSize_HeightTextBox;
        controlsInTabOrder[7] = outputImage_DocumentSizeUnitComboBox;
        controlsInTabOrder[8] = outputImage_DocumentSize_ResolutionTextBox;
        controlsInTabOrder[9] = outputImage_DocumentSize_ResolutionUnitComboBox;
        controlsInTabOrder[10] = outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox;
        controlsInTabOrder[11] = outputImage_DesignModeChooseAreaButton;
        return controlsInTabOrder;
    }
    
    /// <summary>
    /// Registers each numeric box under a validation name, as a float except the pixel boxes while
    /// the unit is pixels, which take integers. The pixel boxes share "outputSize_PixelsOrPercent"
    /// and the document boxes share "outputSize_DocumentSize"; in each pair the width box passes true
    /// and the height box false. This method also runs whenever the pixel unit changes.
    /// </summary>
    protected override void SetUpControlValidation()
        {
            // The type is decided once per call from the model's current unit: when the unit is
            // pixels, the two pixel boxes get kIntType, and for any other unit index they get
            // kFloatType. The document and resolution boxes are float in every case.
            WmTextBoxWithValidatedKeyPress.XSupportedTypes pixelSizeType = PixelSizeTextBoxesOnlyAcceptIntegerInput() ?
                WmTextBoxWithValidatedKeyPress.XSupportedTypes.kIntType : WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFloatType;
            WmTextBoxWithValidatedKeyPress.SetControlToTypeAndAddValidationBinding(outputImage_PixelSize_HeightTextBox,
                                                                                    pixelSizeType, "outputSize_PixelsOrPercent", false);
            WmTextBoxWithValidatedKeyPress.SetControlToTypeAndAddValidationBinding(outputImage_PixelSize_WidthTextBox,
                                                                                    pixelSizeType, "outputSize_PixelsOrPercent", true);
            WmTextBoxWithValidatedKeyPress.SetControlToTypeAndAddValidationBinding(outputImage_DocumentSize_HeightTextBox,
                                                                                    WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFloatType, "outputSize_DocumentSize", false);
            WmTextBoxWithValidatedKeyPress.SetControlToTypeAndAddValidationBinding(outputImage_DocumentSize_WidthTextBox,
                                                                                    WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFloatType, "outputSize_DocumentSize", true);
            // The resolution box takes the shorter overload, with no width/height flag, unlike the
            // four paired boxes above.
            WmTextBoxWithValidatedKeyPress.SetControlToTypeAndAddValidationBinding(outputImage_DocumentSize_ResolutionTextBox,
                                                                                    WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFloatType, "outputSize_Resolution");
        }
    
    /// <summary>
    /// U1 marshals the return value as one byte for native callers. The answer is read from the
    /// model on each call, so it follows OutputSizeUnit as soon as the unit handler has stored the
    /// new index.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    protected bool PixelSizeTextBoxesOnlyAcceptIntegerInput() {
        return (WmUISpecificParameterModelDataBindings.Instance.OutputSizeUnitIsPixels());
    }

    /// <summary>
    /// Clears the pixel width, pixel height and resolution text, then re-checks the mode radio
    /// button from the model; the document width and height text are left unchanged. Setting the
    /// radio buttons can raise CheckedChanged, which ChooseDesignOrPhotoMode_Checked acts on only
    /// when ListenToEvents is true.
    /// </summary>
    protected override void SetAllParameterToDefaults()
    {
        outputImage_PixelSize_WidthTextBox.Text = "";
        outputImage_PixelSize_HeightTextBox.Text = "";
        outputImage_DocumentSize_ResolutionTextBox.Text = "";
        
        // The designer button is set to the negated value first and the photo button to the value
        // second, so exactly one ends up checked. For example, with photographer mode true,
        // designer goes false and then photo goes true.
        outputImage_ResizingModeDesignerModeRadioButton.Checked = !WmUISpecificParameterModelDataBindings.Instance.CropModeIsPhotographerMode;
        outputImage_ResizingModePhotoModeRadioButton.Checked = WmUISpecificParameterModelDataBindings.Instance.CropModeIsPhotographerMode;
    }

    /// <summary>
    /// Called once from the constructor after InitializeComponent, when the combo boxes already
    /// exist. Each list is filled and set to index 0 before its SelectedIndexChanged handler is
    /// attached, so that first selection does not write index 0 into the model. The two size unit
    /// lists share one handler that tells them apart by sender; the two crop buttons share one
    /// handler, and so do the two radio buttons.
    /// </summary>
    protected void DoOneTimeInitialisation()
    {
        WmUISpecificParameterModelDataBindings.PopulateSizeUnitList(outputImage_PixelSize_UnitComboBox.Items);
        WmUISpecificParameterModelDataBindings.PopulateDocumentSizeUnitList(outputImage_DocumentSizeUnitComboBox.Items);
        outputImage_PixelSize_UnitComboBox.SelectedIndex = 0;
        outputImage_PixelSize_UnitComboBox.SelectedIndexChanged += new EventHandler(OutputImageSizeUnitComboBox_SelectedIndexChanged);
        outputImage_DocumentSizeUnitComboBox.SelectedIndex = 0;
        outputImage_DocumentSizeUnitComboBox.SelectedIndexChanged += new EventHandler(OutputImageSizeUnitComboBox_SelectedIndexChanged);

        WmUISpecificParameterModelDataBindings.PopulateResolutionUnitList(outputImage_DocumentSize_ResolutionUnitComboBox.Items);
        outputImage_DocumentSize_ResolutionUnitComboBox.SelectedIndex = 0;
        // The resolution list follows the same fill, select, then subscribe order as the size
        // lists.
        outputImage_DocumentSize_ResolutionUnitComboBox.SelectedIndexChanged += new EventHandler(OutputImageResolutionUnitComboBox_SelectedIndexChanged);

        outputImage_DesignModeChooseAreaButton.Click += new EventHandler(CropSelectionButton_Clicked);
        outputImage_PhotoModeChooseAreaButton.Click += new EventHandler(CropSelectionButton_Clicked);
        outputImage_ResizingModePhotoModeRadioButton.CheckedChanged += new EventHandler(ChooseDesignOrPhotoMode_Checked);
        outputImage_ResizingModeDesignerModeRadioButton.CheckedChanged += new EventHandler(ChooseDesignOrPhotoMode_Checked);
        // Unlike the radio handler, the resample box handler does not check ListenToEvents, so it
        // re-applies the enable rule on every change, including changes made through its binding.
        outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.CheckedChanged += new EventHandler(OutputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox_Checked);
    }

    /// <summary>
    /// The mode radio buttons are set by hand first because they have no binding. Every other value
    /// control is bound to a property of the shared model: text boxes and the megapixel label by
    /// Text, combo boxes by SelectedIndex, and the check box by Checked. RemoveDataBindings clears
    /// the same ten controls.
    /// </summary>
    protected override void AddDataBindings()
    {
        SetAppropriateCropModeRadioButton();
        outputImage_PixelSize_HeightTextBox.DataBindings.Add("Text", WmUISpecificParameterModelDataBindings.Instance, "OutputHeight");
        outputImage_PixelSize_WidthTextBox.DataBindings.Add("Text", WmUISpecificParameterModelDataBindings.Instance, "OutputWidth");
        outputImage_DocumentSize_WidthTextBox.DataBindings.Add("Text", WmUISpecificParameterModelDataBindings.Instance, "DocumentOutputWidth");
        outputImage_DocumentSize_HeightTextBox.DataBindings.Add("Text", WmUISpecificParameterModelDataBindings.Instance, "DocumentOutputHeight");
        outputImage_DocumentSize_ResolutionTextBox.DataBindings.Add("Text", WmUISpecificParameterModelDataBindings.Instance, "OutputResolution");
        // The label is bound the same way as the text boxes even though it takes no input; it only
        // shows the model's value.
        outputImage_PixelSize_MegaPixelTitleLabel.DataBindings.Add("Text", WmUISpecificParameterModelDataBindings.Instance, "OutputMegaPixelSize");
        // Each combo box's SelectedIndex is bound to a model unit property, and its
        // SelectedIndexChanged handler also writes that same property directly.
        outputImage_DocumentSize_ResolutionUnitComboBox.DataBindings.Add("SelectedIndex", WmUISpecificParameterModelDataBindings.Instance, "OutputResolutionUnit");
        outputImage_PixelSize_UnitComboBox.DataBindings.Add("SelectedIndex", WmUISpecificParameterModelDataBindings.Instance, "OutputSizeUnit");
        outputImage_DocumentSizeUnitComboBox.DataBindings.Add("SelectedIndex", WmUISpecificParameterModelDataBindings.Instance, "DocumentOutputSizeUnit");
        outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.DataBindings.Add("Checked", WmUISpecificParameterModelDataBindings.Instance, "ResampleRatherThanAdjustResolution");
    }

    /// <summary>
    /// Clears the bindings on all ten controls that AddDataBindings binds. The text boxes keep the
    /// last value they showed; only the megapixel label is blanked.
    /// </summary>
    protected override void RemoveDataBindings()
    {
        outputImage_PixelSize_WidthTextBox.DataBindings.Clear();
        outputImage_PixelSize_HeightTextBox.DataBindings.Clear();
        outputImage_DocumentSize_WidthTextBox.DataBindings.Clear();
        outputImage_DocumentSize_HeightTextBox.DataBindings.Clear();
        outputImage_DocumentSize_ResolutionTextBox.DataBindings.Clear();
        outputImage_PixelSize_MegaPixelTitleLabel.DataBindings.Clear();
        // Clearing the binding leaves the last bound text on the label, so it is set to empty
        // here.
        outputImage_PixelSize_MegaPixelTitleLabel.Text = "";
        outputImage_DocumentSize_ResolutionUnitComboBox.DataBindings.Clear();
        outputImage_PixelSize_UnitComboBox.DataBindings.Clear();
        outputImage_DocumentSizeUnitComboBox.DataBindings.Clear();
        outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.DataBindings.Clear();
    }

    /// <summary>
    /// Checks the radio button that matches the model. If that button is already checked, no
    /// CheckedChanged fires, so the layout is refreshed by the direct call at the end rather than
    /// left to the handler. When the event does fire and ListenToEvents is true, the handler writes
    /// the same mode back and lays out the panel itself, so the layout can be applied twice.
    /// </summary>
    void SetAppropriateCropModeRadioButton()
    {
        if (WmUISpecificParameterModelDataBindings.Instance.CropModeIsPhotographerMode)
            outputImage_ResizingModePhotoModeRadioButton.Checked = true;
        else
            outputImage_ResizingModeDesignerModeRadioButton.Checked = true;
        ShowOrHideButtonsBasedOnRadioButtons();
    }

    /// <summary>
    /// Repositions everything below the mode group for the current mode and font size, and keeps
    /// only that mode's crop button on the panel, enabled according to ThereIsAnImageOpen at this
    /// moment. Large fonts, photographer mode: button 128–152, pixel group 168–280, document group
    /// 296–432, panel 440. Large fonts, designer mode: pixel group 120–232, document group 256–392,
    /// button 408–432. Small fonts: photographer mode uses button 112, pixel 144, document 248;
    /// designer mode uses pixel 104, document 208, button 352; the panel is 384 in both.
    /// </summary>
    void ShowOrHideButtonsBasedOnRadioButtons()
    {
        this.SuspendLayout();
        bool lImageIsOpen = ThereIsAnImageOpen();
        bool lUsingSmallFonts = IsUsingSmallerFonts();
        // The mode is read from the model, not from the radio buttons, so callers must store the
        // mode before calling this, as ChooseDesignOrPhotoMode_Checked does.
        if (WmUISpecificParameterModelDataBindings.Instance.CropModeIsPhotographerMode)
        {
            this.Controls.Remove(outputImage_DesignModeChooseAreaButton);
            outputImage_PixelSizeGroupBox.Location = new Point(8, lUsingSmallFonts ? 144 : 168);
            outputImage_DocumentSizeGroupBox.Location = new Point(8, lUsingSmallFonts ? 248 : 296);
            outputImage_PhotoModeChooseAreaButton.Enabled = lImageIsOpen;
            this.Controls.Add(outputImage_PhotoModeChooseAreaButton);
            // Only the y coordinate changes; x stays at the 32 set by the layout methods.
            outputImage_PhotoModeChooseAreaButton.Location = new Point(outputImage_PhotoModeChooseAreaButton.Location.X, lUsingSmallFonts ? 112 : 128);
            // The panel height is the same in both modes, so switching modes only moves the groups
            // and the button within it.
            this.Size = new Size(this.Size.Width, lUsingSmallFonts ? 384 : 440);
        }
        else
        {
            this.Controls.Remove(outputImage_PhotoModeChooseAreaButton);
            outputImage_PixelSizeGroupBox.Location = new Point(8, lUsingSmallFonts ? 104 : 120);
            outputImage_DocumentSizeGroupBox.Location = new Point(8, lUsingSmallFonts ? 208 : 256);
            // Small fonts: the document group ends at 208 + 128 = 336, so the button at 352 leaves
            // a 16 gap; large fonts: 256 + 136 = 392, so the button sits at 408.
            outputImage_DesignModeChooseAreaButton.Location = new Point(outputImage_DesignModeChooseAreaButton.Location.X, lUsingSmallFonts ? 352 : 408);
            outputImage_DesignModeChooseAreaButton.Enabled = lImageIsOpen;
            this.Controls.Add(outputImage_DesignModeChooseAreaButton);
            this.Size = new Size(this.Size.Width, lUsingSmallFonts ? 384 : 440);
        }
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Both radio buttons are wired here, so one click produces two calls: one for the button being
    /// unchecked, which the Checked test ignores, and one for the newly checked button. The whole
    /// handler is skipped while ListenToEvents is false. The panel must be on a
    /// SizeFixer.WmSizeFixerApplicationForm, since the result of FindForm is cast to that type.
    /// </summary>
    void ChooseDesignOrPhotoMode_Checked(Object sender, System.EventArgs e)
    {
        if (this.ListenToEvents())
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                // The crop dialog gets its mode only when one of the choose-area buttons is
                // clicked. An open dialog is hidden here, before the mode changes, so it cannot
                // carry on in the old mode.
                cropForm = ((SizeFixer.WmSizeFixerApplicationForm)FindForm()).GetCropForm();
                if (cropForm.Visible)
                    cropForm.ToggleVisible();
                // The mode is true only when the sender is the photographer radio button; any
                // other checked sender stores false.
                WmUISpecificParameterModelDataBindings.Instance.CropModeIsPhotographerMode = radioButton == outputImage_ResizingModePhotoModeRadioButton;
                // Must come after the model write, because the layout reads the mode from the
                // model.
                ShowOrHideButtonsBasedOnRadioButtons();
            }
        }
    }

    /// <summary>
    /// The pixel group is editable only when an image is open and "Resample image" is checked. For
    /// example, with an image open and the box unchecked, the group stays disabled and only the
    /// document size and resolution can be typed. Setting Enabled on the group box also disables
    /// its child controls.
    /// </summary>
    void EnableOrDisableControlsBasedOnAlterResolutionWithDocumentSizeCheckBox()
    {
        outputImage_PixelSizeGroupBox.Enabled =
            ThereIsAnImageOpen() && outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox.Checked;
    }

    /// <summary>
    /// Every control is enabled, then the pixel group follows "Resample image", whose binding may
    /// leave it unchanged and so raise no event.
    /// </summary>
    protected override void EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed()
    {
        base.EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed();
        // Applied after the base pass so that the group's Enabled value from this rule is the one
        // that remains.
        EnableOrDisableControlsBasedOnAlterResolutionWithDocumentSizeCheckBox();
    }

    /// <summary>
    /// Runs on every check change, whether it comes from the user or from the binding.
    /// </summary>
    void OutputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox_Checked(Object sender, System.EventArgs e)
    {
        EnableOrDisableControlsBasedOnAlterResolutionWithDocumentSizeCheckBox();
    }

    /// <summary>
    /// Shared by both size unit lists; the sender decides which model property receives the new
    /// index, and any sender other than the document list is treated as the pixel list. Neither
    /// branch checks ListenToEvents.
    /// </summary>
    void OutputImageSizeUnitComboBox_SelectedIndexChanged(Object sender, System.EventArgs e)
    {
        if (sender == outputImage_DocumentSizeUnitComboBox)
            WmUISpecificParameterModelDataBindings.Instance.DocumentOutputSizeUnit = outputImage_DocumentSizeUnitComboBox.SelectedIndex;
        else
        {
            // The pixel unit is stored before validation is rebuilt, because
            // PixelSizeTextBoxesOnlyAcceptIntegerInput reads the unit from the model rather than
            // from this combo.
            WmUISpecificParameterModelDataBindings.Instance.OutputSizeUnit = outputImage_PixelSize_UnitComboBox.SelectedIndex;
            // Switches the pixel boxes between integer and float input for the new unit; the
            // document and resolution boxes are registered again with the same types.
            SetUpControlValidation();
        }
    }

    /// <summary>
    /// Copies the new resolution unit index into the model immediately, in addition to the
    /// SelectedIndex binding on the same property.
    /// </summary>
    void OutputImageResolutionUnitComboBox_SelectedIndexChanged(Object sender, System.EventArgs e)
    {
        WmUISpecificParameterModelDataBindings.Instance.OutputResolutionUnit = outputImage_DocumentSize_ResolutionUnitComboBox.SelectedIndex;
    }

    /// <summary>
    /// Marked unsafe because the controller handle is cast to a native XCroppingDialogController
    /// pointer for the interop call. On every click, the mode is pushed to the dialog according to
    /// which button sent the click, so it matches the button currently on the panel. The panel's
    /// form must be a WmSizeFixerApplicationForm for the cast to succeed.
    /// </summary>
    unsafe void CropSelectionButton_Clicked(Object sender, System.EventArgs e)
    {
        // The main window drops its crop form when the image changes, so it is asked each time.
        cropForm = ((SizeFixer.WmSizeFixerApplicationForm)FindForm()).GetCropForm();
        if (sender == outputImage_PhotoModeChooseAreaButton)
        {
            // The value from GetController().Get() is cast to the controller pointer type; the
            // photographer button passes true.
            CroppingDialogInterop.SetPhotographerMode((XCroppingDialogController*)cropForm.GetController().Get(),
                                                      true);
        }
        else if (sender == outputImage_DesignModeChooseAreaButton)
        {
            // The designer button passes false to the same call.
            CroppingDialogInterop.SetPhotographerMode((XCroppingDialogController*)cropForm.GetController().Get(),
                                                      false);
        }
        // Runs for any sender and after the mode has been set, so the dialog is toggled with the
        // chosen mode already in place; it is the same call ChooseDesignOrPhotoMode_Checked uses
        // to hide a visible dialog.
        cropForm.ToggleVisible();
    }
}
