/*
 * Builds the unsharp-masking parameter panel. It has a checkbox that turns the effect on or off
 * and a drop-down holding three rows, amount, radius and threshold, each made of a label, a
 * numeric editor, a unit label and a slider. CreateControls allocates the controls, and
 * InitializeComponentLargeFonts or InitializeComponentSmallFonts places the same set, differing in
 * row pitch, slider height, font and the drop-down's last argument. Each slider and editor pair is
 * bound to one property of WmParameterModelDataBindings.Instance and also writes that property
 * from its own handlers, so the model singleton is the shared state. The drop-down is enabled only
 * while the model's UseUSM flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

partial class WmParameterPanelUSM : WmParameterPanel
{
    /// <summary>
    /// Declared as Panel but assigned a WmDropDownPanel inside the layout methods, not in
    /// CreateControls, so it stays null until one of them has run; the enabling override
    /// dereferences it.
    /// </summary>
    private System.Windows.Forms.Panel usm_AdvancedControlsDropDown;
    private System.Windows.Forms.CheckBox usm_UseUSMCheckbox;
    /// <summary>
    /// Inner panel handed to the drop-down; it holds all twelve row controls, four per row.
    /// </summary>
    private System.Windows.Forms.Panel usm_AdvancedControls;
    private System.Windows.Forms.TrackBar usm_AdvancedThresholdSlider;
    private System.Windows.Forms.TrackBar usm_AdvancedAmountSlider;
    private System.Windows.Forms.Label usm_AdvancedAmountLabel;
    private System.Windows.Forms.Label usm_AdvancedThresholdLabel;
    private System.Windows.Forms.Label usm_AdvancedRadiusLabel;
    private System.Windows.Forms.TrackBar usm_AdvancedRadiusSlider;
    /// <summary>
    /// Created as WmNumericUpDownWithValidation, like the other two editors. This one goes to 100
    /// with a '%' label; the radius and threshold editors go to 1 with three decimals.
    /// </summary>
    private System.Windows.Forms.NumericUpDown usm_AdvancedAmountUpDownEdit;
    private System.Windows.Forms.Label usm_AdvancedAmountUnitLabel;
    private System.Windows.Forms.NumericUpDown usm_AdvancedRadiusUpDownEdit;
    private System.Windows.Forms.NumericUpDown usm_AdvancedThresholdUpDownEdit;
    private System.Windows.Forms.Label usm_AdvancedRadiusUnitLabel;
    private System.Windows.Forms.Label usm_AdvancedThresholdUnitLabel;
    /// <summary>
    /// Created in CreateControls and released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public WmParameterPanelUSM(bool useSmallFonts)
        : base(useSmallFonts)
    {
        // Must come first: every later step in this constructor touches controls or the drop-down,
        // which have to exist already.
        InitializeComponent();
        // Attaches the seven change handlers exactly once; calling it again would attach each one
        // twice and every edit would be written to the model twice.
        DoOneTimeInitialisation();
        InitiallyEnableOrDisableControls();
        // Read only after the layout has run, so it holds 264×316 from the large-font layout or
        // 264×248 from the small one.
        initialSize = this.Size;
        RegisterPanelControlsForEntryBasedOnReturn();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is released only on an explicit dispose; on the finalizer path (disposing
        // false) control goes straight to the base.
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

#region Components

    /// <summary>
    /// Only allocates; both layout methods set properties on these fields and would throw
    /// NullReferenceException if this had not run first. The drop-down is left to the layouts
    /// because it needs the finished inner panel.
    /// </summary>
    protected override void CreateControls()
    {
        this.components = new System.ComponentModel.Container();
        this.usm_AdvancedControls = new System.Windows.Forms.Panel();
        this.usm_AdvancedAmountUpDownEdit = new WmNumericUpDownWithValidation();
        this.usm_AdvancedAmountSlider = new System.Windows.Forms.TrackBar();
        this.usm_AdvancedAmountLabel = new System.Windows.Forms.Label();
        this.usm_AdvancedThresholdLabel = new System.Windows.Forms.Label();
        this.usm_AdvancedThresholdSlider = new System.Windows.Forms.TrackBar();
        this.usm_AdvancedRadiusLabel = new System.Windows.Forms.Label();
        this.usm_AdvancedRadiusSlider = new System.Windows.Forms.TrackBar();

        this.usm_AdvancedAmountUnitLabel = new System.Windows.Forms.Label();
        this.usm_AdvancedThresholdUpDownEdit = new WmNumericUpDownWithValidation();
        this.usm_AdvancedRadiusUpDownEdit = new WmNumericUpDownWithValidation();
        this.usm_AdvancedRadiusUnitLabel = new System.Windows.Forms.Label();
        this.usm_AdvancedThresholdUnitLabel = new System.Windows.Forms.Label();
        this.usm_UseUSMCheckbox = new System.Windows.Forms.CheckBox();
    }

    /// <summary>
    /// Large-font layout: the checkbox above the drop-down that holds the amount, radius and
    /// threshold rows. The drop-down takes its size from the advanced panel, so that panel is laid
    /// out first.
    /// </summary>
    protected override void InitializeComponentLargeFonts()
    {
        // Both panels suspend layout while properties change and resume together at the end with
        // ResumeLayout(false), so no extra layout pass is forced at that point.
        this.usm_AdvancedControls.SuspendLayout();
        this.SuspendLayout();
        // 
        // usm_UseUSMCheckbox
        // 
        this.usm_UseUSMCheckbox.Location = new System.Drawing.Point(8, 8);
        this.usm_UseUSMCheckbox.Name = "usm_UseUSMCheckbox";
        this.usm_UseUSMCheckbox.Size = new System.Drawing.Size(248, 24);
        this.usm_UseUSMCheckbox.TabIndex = 0;
        this.usm_UseUSMCheckbox.Text = "Use unsharp masking";
        // 
        // usm_AdvancedControls
        // 
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountUpDownEdit);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountUnitLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountSlider);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusUpDownEdit);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusUnitLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusSlider);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdUpDownEdit);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdUnitLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdSlider);
        this.usm_AdvancedControls.Name = "usm_AdvancedControls";
        // 240×240 fits three rows 80 pixels apart, at y 8, 88 and 168. Each slider starts 24 below
        // its label and is 45 high, so the last one ends at 192 + 45 = 237.
        this.usm_AdvancedControls.Size = new System.Drawing.Size(240, 240);
        this.usm_AdvancedControls.TabIndex = 1;
        // 
        // usm_AdvancedAmountLabel
        // 
        this.usm_AdvancedAmountLabel.Location = new System.Drawing.Point(8, 8);
        this.usm_AdvancedAmountLabel.Name = "usm_AdvancedAmountLabel";
        this.usm_AdvancedAmountLabel.Size = new System.Drawing.Size(120, 16);
        this.usm_AdvancedAmountLabel.TabIndex = 0;
        this.usm_AdvancedAmountLabel.Text = "Amount:";
        // 
        // usm_AdvancedAmountUpDownEdit
        // 
        this.usm_AdvancedAmountUpDownEdit.DecimalPlaces = 1;
        this.usm_AdvancedAmountUpDownEdit.Location = new System.Drawing.Point(144, 6);
        this.usm_AdvancedAmountUpDownEdit.Maximum = new decimal(100);
        this.usm_AdvancedAmountUpDownEdit.Name = "usm_AdvancedAmountUpDownEdit";
        this.usm_AdvancedAmountUpDownEdit.Size = new System.Drawing.Size(56, 20);
        this.usm_AdvancedAmountUpDownEdit.TabIndex = 1;
        // 
        // usm_AdvancedAmountUnitLabel
        // 
        this.usm_AdvancedAmountUnitLabel.Location = new System.Drawing.Point(204, 8);
        this.usm_AdvancedAmountUnitLabel.Name = "usm_AdvancedAmountUnitLabel";
        this.usm_AdvancedAmountUnitLabel.Size = new System.Drawing.Size(32, 16);
        this.usm_AdvancedAmountUnitLabel.TabIndex = 2;
        this.usm_AdvancedAmountUnitLabel.Text = "%";
        // 
        // usm_AdvancedAmountSlider
        // 
        this.usm_AdvancedAmountSlider.Location = new System.Drawing.Point(0, 32);
        this.usm_AdvancedAmountSlider.Name = "usm_AdvancedAmountSlider";
        this.usm_AdvancedAmountSlider.Size = new System.Drawing.Size(240, 45);
        this.usm_AdvancedAmountSlider.TabIndex = 3;
        // 
        // usm_AdvancedRadiusLabel
        // 
        this.usm_AdvancedRadiusLabel.Location = new System.Drawing.Point(8, 88);
        this.usm_AdvancedRadiusLabel.Name = "usm_AdvancedRadiusLabel";
        this.usm_AdvancedRadiusLabel.Size = new System.Drawing.Size(120, 16);
        this.usm_AdvancedRadiusLabel.TabIndex = 4;
        this.usm_AdvancedRadiusLabel.Text = "Radius:";
        // 
        // usm_AdvancedRadiusUpDownEdit
        // 
        this.usm_AdvancedRadiusUpDownEdit.DecimalPlaces = 3;
        this.usm_AdvancedRadiusUpDownEdit.Increment = new decimal(0.01);
        this.usm_AdvancedRadiusUpDownEdit.Location = new System.Drawing.Point(144, 86);
        this.usm_AdvancedRadiusUpDownEdit.Maximum = new decimal(1);
        this.usm_AdvancedRadiusUpDownEdit.Name = "usm_AdvancedRadiusUpDownEdit";
        this.usm_AdvancedRadiusUpDownEdit.Size = new System.Drawing.Size(56, 20);
        this.usm_AdvancedRadiusUpDownEdit.TabIndex = 5;
        // 
        // usm_AdvancedRadiusUnitLabel
        // 
        this.usm_AdvancedRadiusUnitLabel.Location = new System.Drawing.Point(204, 88);
        this.usm_AdvancedRadiusUnitLabel.Name = "usm_AdvancedRadiusUnitLabel";
        this.usm_AdvancedRadiusUnitLabel.Size = new System.Drawing.Size(32, 16);
        this.usm_AdvancedRadiusUnitLabel.TabIndex = 6;
        this.usm_AdvancedRadiusUnitLabel.Text = "";
        // 
        // usm_AdvancedRadiusSlider
        // 
        this.usm_AdvancedRadiusSlider.Location = new System.Drawing.Point(0, 112);
        this.usm_AdvancedRadiusSlider.Name = "usm_AdvancedRadiusSlider";
        this.usm_AdvancedRadiusSlider.Size = new System.Drawing.Size(240, 45);
        this.usm_AdvancedRadiusSlider.TabIndex = 7;
        // 
        // usm_AdvancedThresholdLabel
        // 
        this.usm_AdvancedThresholdLabel.Location = new System.Drawing.Point(8, 168);
        this.usm_AdvancedThresholdLabel.Name = "usm_AdvancedThresholdLabel";
        this.usm_AdvancedThresholdLabel.Size = new System.Drawing.Size(120, 16);
        this.usm_AdvancedThresholdLabel.TabIndex = 8;
        this.usm_AdvancedThresholdLabel.Text = "Threshold:";
        // 
        // usm_AdvancedThresholdUpDownEdit
        // 
        this.usm_AdvancedThresholdUpDownEdit.DecimalPlaces = 3;
        this.usm_AdvancedThresholdUpDownEdit.Increment = new decimal(0.01);
        this.usm_AdvancedThresholdUpDownEdit.Location = new System.Drawing.Point(144, 166);
        this.usm_AdvancedThresholdUpDownEdit.Maximum = new decimal(1);
        this.usm_AdvancedThresholdUpDownEdit.Name = "usm_AdvancedThresholdUpDownEdit";
        this.usm_AdvancedThresholdUpDownEdit.Size = new System.Drawing.Size(56, 20);
        this.usm_AdvancedThresholdUpDownEdit.TabIndex = 9;
        // 
        // usm_AdvancedThresholdUnitLabel
        // 
        this.usm_AdvancedThresholdUnitLabel.Location = new System.Drawing.Point(204, 168);
        this.usm_AdvancedThresholdUnitLabel.Name = "usm_AdvancedThresholdUnitLabel";
        this.usm_AdvancedThresholdUnitLabel.Size = new System.Drawing.Size(32, 16);
        this.usm_AdvancedThresholdUnitLabel.TabIndex = 10;
        this.usm_AdvancedThresholdUnitLabel.Text = "";
        // 
        // usm_AdvancedThresholdSlider
        // 
        this.usm_AdvancedThresholdSlider.Location = new System.Drawing.Point(0, 192);
        this.usm_AdvancedThresholdSlider.Name = "usm_AdvancedThresholdSlider";
        this.usm_AdvancedThresholdSlider.Size = new System.Drawing.Size(240, 45);
        this.usm_AdvancedThresholdSlider.TabIndex = 11;
        // 
        // usm_AdvancedControlsDropDown
        // 
        this.usm_AdvancedControlsDropDown = new WmDropDownPanel(this.usm_AdvancedControls, WmScrollDirections.kDown, startControlsRaised, GetTextForDropDownPanels(), false);
        this.usm_AdvancedControlsDropDown.Location = new System.Drawing.Point(8, 40);
        this.usm_AdvancedControlsDropDown.Name = "usm_AdvancedControlsDropDown";
        this.usm_AdvancedControlsDropDown.TabIndex = 1;
        // 
        // usmPanel
        // 
        this.Controls.Add(this.usm_UseUSMCheckbox);
        this.Controls.Add(this.usm_AdvancedControlsDropDown);
        this.Location = new System.Drawing.Point(8, 8);
        this.Name = "usmPanel";
        // The drop-down starts at y 40 and the inner panel alone is 240 high, which sets the
        // height needed here.
        this.Size = new System.Drawing.Size(264, 316);
        this.TabIndex = 4;
        this.usm_AdvancedControls.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Small-font counterpart of InitializeComponentLargeFonts: 6.75 pt on the panel, shorter rows
    /// and 32-pixel sliders.
    /// </summary>
    protected override void InitializeComponentSmallFonts()
    {
        // Same suspend and resume pairing as the large-font layout.
        this.usm_AdvancedControls.SuspendLayout();
        this.SuspendLayout();
        // 
        // usm_UseUSMCheckbox
        // 
        this.usm_UseUSMCheckbox.Location = new System.Drawing.Point(8, 8);
        this.usm_UseUSMCheckbox.Name = "usm_UseUSMCheckbox";
        this.usm_UseUSMCheckbox.Size = new System.Drawing.Size(248, 16);
        this.usm_UseUSMCheckbox.TabIndex = 0;
        this.usm_UseUSMCheckbox.Text = "Use unsharp masking";
        // 
        // usm_AdvancedControls
        // 
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountUpDownEdit);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountUnitLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedAmountSlider);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusUpDownEdit);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusUnitLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedRadiusSlider);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdUpDownEdit);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdUnitLabel);
        this.usm_AdvancedControls.Controls.Add(this.usm_AdvancedThresholdSlider);
        this.usm_AdvancedControls.Name = "usm_AdvancedControls";
        // 240×180 fits three rows 60 pixels apart, at y 6, 66 and 126. Each 32-high slider starts
        // 18 below its label, so the last one ends at 144 + 32 = 176.
        this.usm_AdvancedControls.Size = new System.Drawing.Size(240, 180);
        this.usm_AdvancedControls.TabIndex = 1;
        // 
        // usm_AdvancedAmountLabel
        // 
        this.usm_AdvancedAmountLabel.Location = new System.Drawing.Point(8, 6);
        this.usm_AdvancedAmountLabel.Name = "usm_AdvancedAmountLabel";
        this.usm_AdvancedAmountLabel.Size = new System.Drawing.Size(120, 14);
        this.usm_AdvancedAmountLabel.TabIndex = 0;
        this.usm_AdvancedAmountLabel.Text = "Amount:";
        // 
        // usm_AdvancedAmountUpDownEdit
        // 
        this.usm_AdvancedAmountUpDownEdit.DecimalPlaces = 1;
        this.usm_AdvancedAmountUpDownEdit.Location = new System.Drawing.Point(144, 4);
        this.usm_AdvancedAmountUpDownEdit.Maximum = new decimal(100);
        this.usm_AdvancedAmountUpDownEdit.Name = "usm_AdvancedAmountUpDownEdit";
        this.usm_AdvancedAmountUpDownEdit.Size = new System.Drawing.Size(56, 18);
        this.usm_AdvancedAmountUpDownEdit.TabIndex = 1;
        // 
        // usm_AdvancedAmountUnitLabel
        // 
        this.usm_AdvancedAmountUnitLabel.Location = new System.Drawing.Point(204, 6);
        this.usm_AdvancedAmountUnitLabel.Name = "usm_AdvancedAmountUnitLabel";
        this.usm_AdvancedAmountUnitLabel.Size = new System.Drawing.Size(32, 14);
        this.usm_AdvancedAmountUnitLabel.TabIndex = 2;
        this.usm_AdvancedAmountUnitLabel.Text = "%";
        // 
        // usm_AdvancedAmountSlider
        // 
        this.usm_AdvancedAmountSlider.AutoSize = false;
        this.usm_AdvancedAmountSlider.Location = new System.Drawing.Point(0, 24);
        this.usm_AdvancedAmountSlider.Name = "usm_AdvancedAmountSlider";
        this.usm_AdvancedAmountSlider.Size = new System.Drawing.Size(240, 32);
        this.usm_AdvancedAmountSlider.TabIndex = 3;
        // 
        // usm_AdvancedRadiusLabel
        // 
        this.usm_AdvancedRadiusLabel.Location = new System.Drawing.Point(8, 66);
        this.usm_AdvancedRadiusLabel.Name = "usm_AdvancedRadiusLabel";
        this.usm_AdvancedRadiusLabel.Size = new System.Drawing.Size(120, 14);
        this.usm_AdvancedRadiusLabel.TabIndex = 4;
        this.usm_AdvancedRadiusLabel.Text = "Radius:";
        // 
        // usm_AdvancedRadiusUpDownEdit
        // 
        this.usm_AdvancedRadiusUpDownEdit.DecimalPlaces = 3;
        this.usm_AdvancedRadiusUpDownEdit.Increment = new decimal(0.01);
        this.usm_AdvancedRadiusUpDownEdit.Location = new System.Drawing.Point(144, 64);
        this.usm_AdvancedRadiusUpDownEdit.Maximum = new decimal(1);
        this.usm_AdvancedRadiusUpDownEdit.Name = "usm_AdvancedRadiusUpDownEdit";
        this.usm_AdvancedRadiusUpDownEdit.Size = new System.Drawing.Size(56, 18);
        this.usm_AdvancedRadiusUpDownEdit.TabIndex = 5;
        // 
        // usm_AdvancedRadiusUnitLabel
        // 
        this.usm_AdvancedRadiusUnitLabel.Location = new System.Drawing.Point(204, 66);
        this.usm_AdvancedRadiusUnitLabel.Name = "usm_AdvancedRadiusUnitLabel";
        this.usm_AdvancedRadiusUnitLabel.Size = new System.Drawing.Size(32, 14);
        this.usm_AdvancedRadiusUnitLabel.TabIndex = 6;
        this.usm_AdvancedRadiusUnitLabel.Text = "";
        // 
        // usm_AdvancedRadiusSlider
        // 
        this.usm_AdvancedRadiusSlider.AutoSize = false;
        this.usm_AdvancedRadiusSlider.Location = new System.Drawing.Point(0, 84);
        this.usm_AdvancedRadiusSlider.Name = "usm_AdvancedRadiusSlider";
        this.usm_AdvancedRadiusSlider.Size = new System.Drawing.Size(240, 32);
        this.usm_AdvancedRadiusSlider.TabIndex = 7;
        // 
        // usm_AdvancedThresholdLabel
        // 
        this.usm_AdvancedThresholdLabel.Location = new System.Drawing.Point(8, 126);
        this.usm_AdvancedThresholdLabel.Name = "usm_AdvancedThresholdLabel";
        this.usm_AdvancedThresholdLabel.Size = new System.Drawing.Size(120, 14);
        this.usm_AdvancedThresholdLabel.TabIndex = 8;
        this.usm_AdvancedThresholdLabel.Text = "Threshold:";
        // 
        // usm_AdvancedThresholdUpDownEdit
        // 
        this.usm_AdvancedThresholdUpDownEdit.DecimalPlaces = 3;
        this.usm_AdvancedThresholdUpDownEdit.Increment = new decimal(0.01);
        this.usm_AdvancedThresholdUpDownEdit.Location = new System.Drawing.Point(144, 124);
        this.usm_AdvancedThresholdUpDownEdit.Maximum = new decimal(1);
        this.usm_AdvancedThresholdUpDownEdit.Name = "usm_AdvancedThresholdUpDownEdit";
        this.usm_AdvancedThresholdUpDownEdit.Size = new System.Drawing.Size(56, 18);
        this.usm_AdvancedThresholdUpDownEdit.TabIndex = 9;
        // 
        // usm_AdvancedThresholdUnitLabel
        // 
        this.usm_AdvancedThresholdUnitLabel.Location = new System.Drawing.Point(204, 126);
        this.usm_AdvancedThresholdUnitLabel.Name = "usm_AdvancedThresholdUnitLabel";
        this.usm_AdvancedThresholdUnitLabel.Size = new System.Drawing.Size(32, 14);
        this.usm_AdvancedThresholdUnitLabel.TabIndex = 10;
        this.usm_AdvancedThresholdUnitLabel.Text = "";
        // 
        // usm_AdvancedThresholdSlider
        // 
        this.usm_AdvancedThresholdSlider.AutoSize = false;
        this.usm_AdvancedThresholdSlider.Location = new System.Drawing.Point(0, 144);
        this.usm_AdvancedThresholdSlider.Name = "usm_AdvancedThresholdSlider";
        this.usm_AdvancedThresholdSlider.Size = new System.Drawing.Size(240, 32);
        this.usm_AdvancedThresholdSlider.TabIndex = 11;
        // 
        // usm_AdvancedControlsDropDown
        // 
        this.usm_AdvancedControlsDropDown = new WmDropDownPanel(this.usm_AdvancedControls, WmScrollDirections.kDown, startControlsRaised, GetTextForDropDownPanels(), true);
        this.usm_AdvancedControlsDropDown.Location = new System.Drawing.Point(8, 32);
        this.usm_AdvancedControlsDropDown.Name = "usm_AdvancedControlsDropDown";
        this.usm_AdvancedControlsDropDown.TabIndex = 1;
        // 
        // usmPanel
        // 
        this.Controls.Add(this.usm_UseUSMCheckbox);
        this.Controls.Add(this.usm_AdvancedControlsDropDown);
        // Set on this panel only; children without a Font of their own inherit 6.75 pt.
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        this.Location = new System.Drawing.Point(8, 8);
        this.Name = "usmPanel";
        // The drop-down starts at y 32 and the inner panel is 180 high, which sets the height
        // needed here.
        this.Size = new System.Drawing.Size(264, 248);
        this.TabIndex = 4;
        this.usm_AdvancedControls.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Lists the input controls top to bottom, each editor before its slider; labels and the
    /// drop-down are left out.
    /// </summary>
    protected override Control[] GetOrderedArrayOfControlsForTabOrdering()
    {
        Control[] controls = {
            this.usm_UseUSMCheckbox,
            this.usm_AdvancedAmountUpDownEdit,
            this.usm_AdvancedAmountSlider,
            this.usm_AdvancedRadiusUpDownEdit,
            this.usm_AdvancedRadiusSlider,
            this.usm_AdvancedThresholdUpDownEdit,
            this.usm_AdvancedThresholdSlider
        };

        return controls;
    }

    protected void DoOneTimeInitialisation()
    {
        // Each slider gets its scale before its Scroll handler is attached, and each handler later
        // converts with the same 1.0 maximum that AddDataBindings passes for that slider.
        InitialiseSliderScaleFromValueHolderModel(this.usm_AdvancedThresholdSlider);
        this.usm_AdvancedThresholdSlider.Scroll += new System.EventHandler(this.USMThresholdSlider_OnScroll);
        this.usm_AdvancedThresholdUpDownEdit.ValueChanged += new System.EventHandler(this.USMThresholdUpDownEdit_ValueChanged);
        InitialiseSliderScaleFromValueHolderModel(this.usm_AdvancedAmountSlider);
        this.usm_AdvancedAmountSlider.Scroll += new System.EventHandler(this.USMAmountSlider_OnScroll);
        this.usm_AdvancedAmountUpDownEdit.ValueChanged += new System.EventHandler(this.USMAmountUpDownEdit_ValueChanged);
        InitialiseSliderScaleFromValueHolderModel(this.usm_AdvancedRadiusSlider);
        this.usm_AdvancedRadiusSlider.Scroll += new System.EventHandler(this.USMRadiusSlider_OnScroll);
        this.usm_AdvancedRadiusUpDownEdit.ValueChanged += new System.EventHandler(this.USMRadiusUpDownEdit_ValueChanged);
        // SetAllParameterToDefaults reaches the model through this handler, by setting Checked.
        this.usm_UseUSMCheckbox.CheckedChanged += new System.EventHandler(this.UseUSMCheckbox_Checked);
    }

    protected override void SetAllParameterToDefaults()
    {
        // CheckBox raises CheckedChanged only when the value changes; then UseUSMCheckbox_Checked
        // copies it into the model and re-runs enabling. Amount, radius and threshold are not
        // reset here.
        this.usm_UseUSMCheckbox.Checked = true;
    }

    protected override void AddDataBindings()
    {
        this.usm_UseUSMCheckbox.DataBindings.Add("Checked", WmParameterModelDataBindings.Instance, "UseUSM");
        // Each local maximum must equal the one repeated in the matching Scroll handler; otherwise
        // binding and handler would map one slider position to two different model values.
        float kMaxValueForUSMThreshold = 1.0f;
        // Threshold passes false, as does its ValueChanged handler, matching the editor whose
        // Maximum is 1.
        AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "USMThreshold", this.usm_AdvancedThresholdSlider, this.usm_AdvancedThresholdUpDownEdit, kMaxValueForUSMThreshold, false);
        float kMaxValueForUSMAmount = 1.0f;
        // Amount passes true, as does its ValueChanged handler, matching the editor whose Maximum
        // is 100 with a '%' label.
        AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "USMAmount", this.usm_AdvancedAmountSlider, this.usm_AdvancedAmountUpDownEdit, kMaxValueForUSMAmount, true);
        float kMaxValueForUSMRadius = 1.0f;
        // Radius passes false, like threshold, since its editor also has Maximum 1.
        AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "USMRadius", this.usm_AdvancedRadiusSlider, this.usm_AdvancedRadiusUpDownEdit, kMaxValueForUSMRadius, false);
    }

    protected override void RemoveDataBindings()
    {
        // Must clear every control that AddDataBindings binds, seven in all. A leftover binding
        // would make the next AddDataBindings add a second binding for the same property, which
        // WinForms rejects with an ArgumentException.
        this.usm_UseUSMCheckbox.DataBindings.Clear();
        this.usm_AdvancedThresholdSlider.DataBindings.Clear();
        this.usm_AdvancedThresholdUpDownEdit.DataBindings.Clear();
        this.usm_AdvancedAmountSlider.DataBindings.Clear();
        this.usm_AdvancedAmountUpDownEdit.DataBindings.Clear();
        this.usm_AdvancedRadiusSlider.DataBindings.Clear();
        this.usm_AdvancedRadiusUpDownEdit.DataBindings.Clear();
    }

    protected override void RegisterPanelControlsForEntryBasedOnReturn()
    {
    }

    protected override void EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed()
    {
        // The checkbox stays usable here. The drop-down follows the model flag rather than the
        // checkbox, so it is also right when UseUSM changed without a click.
        this.usm_UseUSMCheckbox.Enabled = true;
        this.usm_AdvancedControlsDropDown.Enabled = WmParameterModelDataBindings.Instance.UseUSM;
    }

#endregion

#region Event Handlers

    private void UseUSMCheckbox_Checked(System.Object sender, System.EventArgs e)
    {
        // The model is written before re-enabling because the enabling override in this class
        // reads UseUSM; in the other order the drop-down would show the previous state.
        WmParameterModelDataBindings.Instance.UseUSM = this.usm_UseUSMCheckbox.Checked;
        EnableControlsDynamically();
    }

    private void USMThresholdSlider_OnScroll(System.Object sender, System.EventArgs e)
    {
        float kMaxValueForUSMThreshold = 1.0f;
        // Turns the slider's integer Value into a float with the 1.0 maximum also given to the
        // binding and writes it straight into the model.
        WmParameterModelDataBindings.Instance.USMThreshold = WmBindingForSlider.GetSliderValueScaledToFloat(this.usm_AdvancedThresholdSlider.Value, kMaxValueForUSMThreshold);
    }

    private void USMThresholdUpDownEdit_ValueChanged(System.Object sender, System.EventArgs e)
    {
        decimal sliderValue = this.usm_AdvancedThresholdUpDownEdit.Value;
        // Reads the editor's decimal value; false matches the flag AddDataBindings passes for this
        // editor.
        WmParameterModelDataBindings.Instance.USMThreshold = WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(sliderValue, false);
    }

    private void USMAmountSlider_OnScroll(System.Object sender, System.EventArgs e)
    {
        float kMaxValueForUSMAmount = 1.0f;
        // Same conversion as the threshold slider, with the amount's own 1.0 maximum.
        WmParameterModelDataBindings.Instance.USMAmount = WmBindingForSlider.GetSliderValueScaledToFloat(this.usm_AdvancedAmountSlider.Value, kMaxValueForUSMAmount);
    }

    private void USMAmountUpDownEdit_ValueChanged(System.Object sender, System.EventArgs e)
    {
        decimal sliderValue = this.usm_AdvancedAmountUpDownEdit.Value;
        // true here, unlike radius and threshold, matching this editor's 0 to 100 range and the
        // flag used for its binding.
        WmParameterModelDataBindings.Instance.USMAmount = WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(sliderValue, true);
    }

    private void USMRadiusSlider_OnScroll(System.Object sender, System.EventArgs e)
    {
        float kMaxValueForUSMRadius = 1.0f;
        // Same conversion as the other sliders, with the radius's own 1.0 maximum.
        WmParameterModelDataBindings.Instance.USMRadius = WmBindingForSlider.GetSliderValueScaledToFloat(this.usm_AdvancedRadiusSlider.Value, kMaxValueForUSMRadius);
    }

    private void USMRadiusUpDownEdit_ValueChanged(System.Object sender, System.EventArgs e)
    {
        decimal sliderValue = this.usm_AdvancedRadiusUpDownEdit.Value;
        // false matches the flag AddDataBindings passes for the radius editor.
        WmParameterModelDataBindings.Instance.USMRadius = WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(sliderValue, false);
    }

#endregion
}
