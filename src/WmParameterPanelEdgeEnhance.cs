/*
 * Builds the edge-enhancement parameter panel. It has a checkbox that turns the effect on or off
 * and a drop-down holding one threshold row: a label, a numeric editor, a unit label and a slider.
 * CreateControls allocates the controls, and InitializeComponentLargeFonts or
 * InitializeComponentSmallFonts places the same set; the two layouts differ in heights, font and
 * the drop-down's last argument. The checkbox and the threshold pair are bound to
 * WmParameterModelDataBindings.Instance and also write it from their own event handlers, so that
 * singleton is the state every member reads and writes. The drop-down is enabled only while the
 * model's UseEdgeEnhancement flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

partial class WmParameterPanelEdgeEnhance : WmParameterPanel
{
    /// <summary>
    /// Created inside the layout methods rather than in CreateControls, so it stays null until one
    /// of them has run; the enabling override and the Controls.Add at the end of each layout
    /// dereference it.
    /// </summary>
    private WmDropDownPanel edgeEnhance_AdvancedControlsDropDown;
    /// <summary>
    /// Inner panel handed to the drop-down; its children are the threshold label, editor, unit
    /// label and slider.
    /// </summary>
    private System.Windows.Forms.Panel edgeEnhance_AdvancedControls;
    private System.Windows.Forms.Label edgeEnhance_AdvancedThresholdLabel;
    private System.Windows.Forms.TrackBar edgeEnhance_AdvancedThresholdSlider;
    private System.Windows.Forms.Label edgeEnhance_AdvancedThresholdUnitLabel;
    private System.Windows.Forms.CheckBox edgeEnhance_UseEdgeEnhanceCheckbox;
    /// <summary>
    /// Declared as NumericUpDown but created as WmNumericUpDownWithValidation in CreateControls.
    /// </summary>
    private System.Windows.Forms.NumericUpDown edgeEnhance_AdvancedThresholdUpDownEdit;
    /// <summary>
    /// Created in CreateControls and released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public WmParameterPanelEdgeEnhance(bool useSmallFonts)
        :base(useSmallFonts)
    {
        // Must come first: every later step in this constructor touches controls or the drop-down,
        // which have to exist already.
        InitializeComponent();
        // Attaches the change handlers exactly once; calling it a second time would attach each
        // handler twice and every edit would be written to the model twice.
        DoOneTimeInitialisation();
        InitiallyEnableOrDisableControls();
        // Read only after the layout has run, so it holds the size that layout set: 264×156 for
        // large fonts or 264×128 for small.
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
    /// Only allocates; the layout methods set properties on these fields and would throw
    /// NullReferenceException if this had not run first. The drop-down is not created here because
    /// its constructor needs the laid-out inner panel.
    /// </summary>
    protected override void CreateControls()
    {
        this.components = new System.ComponentModel.Container();
        this.edgeEnhance_AdvancedControls = new System.Windows.Forms.Panel();
        this.edgeEnhance_AdvancedThresholdSlider = new System.Windows.Forms.TrackBar();
        this.edgeEnhance_AdvancedThresholdLabel = new System.Windows.Forms.Label();
        this.edgeEnhance_UseEdgeEnhanceCheckbox = new System.Windows.Forms.CheckBox();
        this.edgeEnhance_AdvancedThresholdUpDownEdit = new WmNumericUpDownWithValidation();
        this.edgeEnhance_AdvancedThresholdUnitLabel = new System.Windows.Forms.Label();
    }

    /// <summary>
    /// Large-font layout: the checkbox above the drop-down that holds the threshold controls. The
    /// drop-down takes its size from the advanced panel, so that panel is laid out first.
    /// </summary>
    protected override void InitializeComponentLargeFonts()
    {
        // Both the inner panel and this panel suspend layout while many properties change, and
        // both resume at the end with ResumeLayout(false) so no extra layout pass is forced at
        // that point.
        this.edgeEnhance_AdvancedControls.SuspendLayout();
        this.SuspendLayout();
        // 
        // edgeEnhance_UseEdgeEnhanceCheckbox
        // 
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Location = new System.Drawing.Point(8, 8);
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Name = "edgeEnhance_UseEdgeEnhanceCheckbox";
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Size = new System.Drawing.Size(248, 24);
        this.edgeEnhance_UseEdgeEnhanceCheckbox.TabIndex = 0;
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Text = "Use edge enhancement";
        // 
        // edgeEnhance_AdvancedControls
        // 
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdLabel);
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdUpDownEdit);
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdUnitLabel);
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdSlider);
        this.edgeEnhance_AdvancedControls.Name = "edgeEnhance_AdvancedControls";
        // 240×80 holds the label row at y 8 and the slider from y 32 down to 32 + 45 = 77.
        this.edgeEnhance_AdvancedControls.Size = new System.Drawing.Size(240, 80);
        this.edgeEnhance_AdvancedControls.TabIndex = 1;
        // 
        // edgeEnhance_AdvancedThresholdLabel
        // 
        this.edgeEnhance_AdvancedThresholdLabel.Location = new System.Drawing.Point(8, 8);
        this.edgeEnhance_AdvancedThresholdLabel.Name = "edgeEnhance_AdvancedThresholdLabel";
        this.edgeEnhance_AdvancedThresholdLabel.Size = new System.Drawing.Size(120, 16);
        this.edgeEnhance_AdvancedThresholdLabel.TabIndex = 0;
        this.edgeEnhance_AdvancedThresholdLabel.Text = "Threshold:";
        // 
        // edgeEnhance_AdvancedThresholdUpDownEdit
        // 
        this.edgeEnhance_AdvancedThresholdUpDownEdit.DecimalPlaces = 1;
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Location = new System.Drawing.Point(144, 6);
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Maximum = new decimal(100);
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Name = "edgeEnhance_AdvancedThresholdUpDownEdit";
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Size = new System.Drawing.Size(56, 20);
        this.edgeEnhance_AdvancedThresholdUpDownEdit.TabIndex = 1;
        // 
        // edgeEnhance_AdvancedThresholdUnitLabel
        // 
        this.edgeEnhance_AdvancedThresholdUnitLabel.Location = new System.Drawing.Point(204, 8);
        this.edgeEnhance_AdvancedThresholdUnitLabel.Name = "edgeEnhance_AdvancedThresholdUnitLabel";
        this.edgeEnhance_AdvancedThresholdUnitLabel.Size = new System.Drawing.Size(32, 16);
        this.edgeEnhance_AdvancedThresholdUnitLabel.TabIndex = 2;
        this.edgeEnhance_AdvancedThresholdUnitLabel.Text = "%";
        // 
        // edgeEnhance_AdvancedThresholdSlider
        // 
        this.edgeEnhance_AdvancedThresholdSlider.Location = new System.Drawing.Point(0, 32);
        this.edgeEnhance_AdvancedThresholdSlider.Name = "edgeEnhance_AdvancedThresholdSlider";
        this.edgeEnhance_AdvancedThresholdSlider.Size = new System.Drawing.Size(240, 45);
        this.edgeEnhance_AdvancedThresholdSlider.TabIndex = 3;
        // 
        // edgeEnhance_AdvancedControlsDropDown
        // 
        this.edgeEnhance_AdvancedControlsDropDown = new WmDropDownPanel(this.edgeEnhance_AdvancedControls, WmScrollDirections.kDown, startControlsRaised, GetTextForDropDownPanels(), false);
        this.edgeEnhance_AdvancedControlsDropDown.Location = new System.Drawing.Point(8, 40);
        this.edgeEnhance_AdvancedControlsDropDown.Name = "edgeEnhance_AdvancedControlsDropDown";
        this.edgeEnhance_AdvancedControlsDropDown.TabIndex = 1;
        // 
        // edgeEnhancePanel
        // 
        this.Controls.Add(this.edgeEnhance_UseEdgeEnhanceCheckbox);
        this.Controls.Add(this.edgeEnhance_AdvancedControlsDropDown);
        this.Location = new System.Drawing.Point(8, 8);
        this.Name = "edgeEnhancePanel";
        this.Size = new System.Drawing.Size(264, 156);
        this.TabIndex = 4;
        this.edgeEnhance_AdvancedControls.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Small-font counterpart of InitializeComponentLargeFonts: 6.75 pt on the panel, shorter rows
    /// and a 32-pixel slider.
    /// </summary>
    protected override void InitializeComponentSmallFonts()
    {
        this.edgeEnhance_AdvancedControls.SuspendLayout();
        this.SuspendLayout();
        // 
        // edgeEnhance_UseEdgeEnhanceCheckbox
        // 
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Location = new System.Drawing.Point(8, 8);
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Name = "edgeEnhance_UseEdgeEnhanceCheckbox";
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Size = new System.Drawing.Size(248, 16);
        this.edgeEnhance_UseEdgeEnhanceCheckbox.TabIndex = 0;
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Text = "Use edge enhancement";
        // 
        // edgeEnhance_AdvancedControls
        // 
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdLabel);
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdUpDownEdit);
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdUnitLabel);
        this.edgeEnhance_AdvancedControls.Controls.Add(this.edgeEnhance_AdvancedThresholdSlider);
        this.edgeEnhance_AdvancedControls.Name = "edgeEnhance_AdvancedControls";
        // 240×60 holds the label row at y 6 and the 32-high slider from y 24 down to 56.
        this.edgeEnhance_AdvancedControls.Size = new System.Drawing.Size(240, 60);
        this.edgeEnhance_AdvancedControls.TabIndex = 1;
        // 
        // edgeEnhance_AdvancedThresholdLabel
        // 
        this.edgeEnhance_AdvancedThresholdLabel.Location = new System.Drawing.Point(8, 6);
        this.edgeEnhance_AdvancedThresholdLabel.Name = "edgeEnhance_AdvancedThresholdLabel";
        this.edgeEnhance_AdvancedThresholdLabel.Size = new System.Drawing.Size(120, 14);
        this.edgeEnhance_AdvancedThresholdLabel.TabIndex = 0;
        this.edgeEnhance_AdvancedThresholdLabel.Text = "Threshold:";
        // 
        // edgeEnhance_AdvancedThresholdUpDownEdit
        // 
        this.edgeEnhance_AdvancedThresholdUpDownEdit.DecimalPlaces = 1;
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Location = new System.Drawing.Point(144, 4);
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Maximum = new decimal(100);
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Name = "edgeEnhance_AdvancedThresholdUpDownEdit";
        this.edgeEnhance_AdvancedThresholdUpDownEdit.Size = new System.Drawing.Size(56, 18);
        this.edgeEnhance_AdvancedThresholdUpDownEdit.TabIndex = 1;
        // 
        // edgeEnhance_AdvancedThresholdUnitLabel
        // 
        this.edgeEnhance_AdvancedThresholdUnitLabel.Location = new System.Drawing.Point(204, 6);
        this.edgeEnhance_AdvancedThresholdUnitLabel.Name = "edgeEnhance_AdvancedThresholdUnitLabel";
        this.edgeEnhance_AdvancedThresholdUnitLabel.Size = new System.Drawing.Size(32, 14);
        this.edgeEnhance_AdvancedThresholdUnitLabel.TabIndex = 2;
        this.edgeEnhance_AdvancedThresholdUnitLabel.Text = "%";
        // 
        // edgeEnhance_AdvancedThresholdSlider
        // 
        this.edgeEnhance_AdvancedThresholdSlider.AutoSize = false;
        this.edgeEnhance_AdvancedThresholdSlider.Location = new System.Drawing.Point(0, 24);
        this.edgeEnhance_AdvancedThresholdSlider.Name = "edgeEnhance_AdvancedThresholdSlider";
        this.edgeEnhance_AdvancedThresholdSlider.Size = new System.Drawing.Size(240, 32);
        this.edgeEnhance_AdvancedThresholdSlider.TabIndex = 3;
        // 
        // edgeEnhance_AdvancedControlsDropDown
        // 
        this.edgeEnhance_AdvancedControlsDropDown = new WmDropDownPanel(this.edgeEnhance_AdvancedControls, WmScrollDirections.kDown, startControlsRaised, GetTextForDropDownPanels(), true);
        this.edgeEnhance_AdvancedControlsDropDown.Location = new System.Drawing.Point(8, 32);
        this.edgeEnhance_AdvancedControlsDropDown.Name = "edgeEnhance_AdvancedControlsDropDown";
        this.edgeEnhance_AdvancedControlsDropDown.TabIndex = 1;
        // 
        // edgeEnhancePanel
        // 
        this.Controls.Add(this.edgeEnhance_UseEdgeEnhanceCheckbox);
        this.Controls.Add(this.edgeEnhance_AdvancedControlsDropDown);
        // Set on this panel only; children that do not set their own Font inherit it.
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
        this.Location = new System.Drawing.Point(8, 8);
        this.Name = "edgeEnhancePanel";
        this.Size = new System.Drawing.Size(264, 128);
        this.TabIndex = 4;
        this.edgeEnhance_AdvancedControls.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Lists only the input controls, top to bottom; labels and the drop-down are left out.
    /// </summary>
    protected override Control[] GetOrderedArrayOfControlsForTabOrdering()
    {
        Control[] controls = {
            this.edgeEnhance_UseEdgeEnhanceCheckbox,
            this.edgeEnhance_AdvancedThresholdUpDownEdit,
            this.edgeEnhance_AdvancedThresholdSlider
        };

        return controls;
    }

    protected void DoOneTimeInitialisation()
    {
        // The slider's scale is set before any handler is attached. The Scroll handler later
        // converts with the same 1.0 maximum that AddDataBindings passes.
        InitialiseSliderScaleFromValueHolderModel(this.edgeEnhance_AdvancedThresholdSlider);
        this.edgeEnhance_AdvancedThresholdSlider.Scroll += new System.EventHandler(this.EdgeEnhanceThresholdSlider_OnScroll);

        this.edgeEnhance_AdvancedThresholdUpDownEdit.ValueChanged += new System.EventHandler(this.EdgeEnhanceThresholdUpDownEdit_ValueChanged);
        // SetAllParameterToDefaults reaches the model through this handler, by setting Checked.
        this.edgeEnhance_UseEdgeEnhanceCheckbox.CheckedChanged += new System.EventHandler(this.UseEdgeEnhancementCheckbox_Checked);
    }

    protected override void SetAllParameterToDefaults()
    {
        // CheckBox raises CheckedChanged only when the value actually changes; then
        // UseEdgeEnhancementCheckbox_Checked copies it into the model and re-runs enabling. The
        // threshold is not reset here.
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Checked = true;
    }

    protected override void AddDataBindings()
    {
        this.edgeEnhance_UseEdgeEnhanceCheckbox.DataBindings.Add("Checked", WmParameterModelDataBindings.Instance, "UseEdgeEnhancement");

        // Must equal the constant in EdgeEnhanceThresholdSlider_OnScroll; otherwise the binding
        // and the Scroll handler would map the same slider position to different model values.
        float kMaxValueForEdgeEnhanceThreshold = 1.0f;
        // The final true matches this editor's Maximum of 100 and its '%' label, and
        // EdgeEnhanceThresholdUpDownEdit_ValueChanged passes the same flag. The USM radius and
        // threshold editors, whose Maximum is 1, pass false.
        AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "EdgeEnhancementThreshold", this.edgeEnhance_AdvancedThresholdSlider, this.edgeEnhance_AdvancedThresholdUpDownEdit, kMaxValueForEdgeEnhanceThreshold, true);
    }

    protected override void RemoveDataBindings()
    {
        // Must clear every control that AddDataBindings binds. A leftover binding would make a
        // later AddDataBindings add a second binding for the same property, and WinForms rejects
        // that with an ArgumentException.
        this.edgeEnhance_UseEdgeEnhanceCheckbox.DataBindings.Clear();
        this.edgeEnhance_AdvancedThresholdSlider.DataBindings.Clear();
        this.edgeEnhance_AdvancedThresholdUpDownEdit.DataBindings.Clear();
    }

    protected override void RegisterPanelControlsForEntryBasedOnReturn()
    {
    }

    protected override void EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed()
    {
        // The checkbox stays usable here. The drop-down follows the model flag rather than the
        // checkbox, so it is also right when the model changed without the checkbox being clicked.
        this.edgeEnhance_UseEdgeEnhanceCheckbox.Enabled = true;
        this.edgeEnhance_AdvancedControlsDropDown.Enabled = WmParameterModelDataBindings.Instance.UseEdgeEnhancement;
    }

#endregion

#region Event Handlers

    private void UseEdgeEnhancementCheckbox_Checked(System.Object sender, System.EventArgs e)
    {
        // The model is written before re-enabling because the enabling override in this class
        // reads UseEdgeEnhancement; in the other order the drop-down would reflect the previous
        // state.
        WmParameterModelDataBindings.Instance.UseEdgeEnhancement = this.edgeEnhance_UseEdgeEnhanceCheckbox.Checked;
        EnableControlsDynamically();
    }

    private void EdgeEnhanceThresholdSlider_OnScroll(System.Object sender, System.EventArgs e)
    {
        float kMaxValueForEdgeEnhanceThreshold = 1.0f;
        // Turns the slider's integer Value into a float with the same 1.0 maximum used for the
        // binding and writes it straight into the model.
        WmParameterModelDataBindings.Instance.EdgeEnhancementThreshold = WmBindingForSlider.GetSliderValueScaledToFloat(this.edgeEnhance_AdvancedThresholdSlider.Value, kMaxValueForEdgeEnhanceThreshold);
    }

    private void EdgeEnhanceThresholdUpDownEdit_ValueChanged(System.Object sender, System.EventArgs e)
    {
        // Reads the editor's decimal value; the true flag below matches the one AddDataBindings
        // passes for this editor.
        decimal sliderValue = this.edgeEnhance_AdvancedThresholdUpDownEdit.Value;
        WmParameterModelDataBindings.Instance.EdgeEnhancementThreshold = WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(sliderValue, true);
    }

    #endregion
}
