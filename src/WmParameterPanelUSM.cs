using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

partial class WmParameterPanelUSM : WmParameterPanel
{
    private System.Windows.Forms.Panel usm_AdvancedControlsDropDown;
    private System.Windows.Forms.CheckBox usm_UseUSMCheckbox;
    private System.Windows.Forms.Panel usm_AdvancedControls;
    private System.Windows.Forms.TrackBar usm_AdvancedThresholdSlider;
    private System.Windows.Forms.TrackBar usm_AdvancedAmountSlider;
    private System.Windows.Forms.Label usm_AdvancedAmountLabel;
    private System.Windows.Forms.Label usm_AdvancedThresholdLabel;
    private System.Windows.Forms.Label usm_AdvancedRadiusLabel;
    private System.Windows.Forms.TrackBar usm_AdvancedRadiusSlider;
    private System.Windows.Forms.NumericUpDown usm_AdvancedAmountUpDownEdit;
    private System.Windows.Forms.Label usm_AdvancedAmountUnitLabel;
    private System.Windows.Forms.NumericUpDown usm_AdvancedRadiusUpDownEdit;
    private System.Windows.Forms.NumericUpDown usm_AdvancedThresholdUpDownEdit;
    private System.Windows.Forms.Label usm_AdvancedRadiusUnitLabel;
    private System.Windows.Forms.Label usm_AdvancedThresholdUnitLabel;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Construction order matters: handlers and slider scales are set up before the first enable
    /// pass, and the size is read only after InitializeComponent has built the controls, so
    /// initialSize holds the built layout.
    /// </summary>
    public WmParameterPanelUSM(bool useSmallFonts)
        : base(useSmallFonts)
    {
        InitializeComponent();
        DoOneTimeInitialisation();
        InitiallyEnableOrDisableControls();
        Size s = this.Size;
        initialSize = s;
        RegisterPanelControlsForEntryBasedOnReturn();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

#region Components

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
    /// Tab order goes checkbox first, then for each setting its number box before its slider.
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

    /// <summary>
    /// Called once from the constructor. A second call would attach every handler again, so each
    /// edit would write the model twice.
    /// </summary>
    protected void DoOneTimeInitialisation()
    {
        InitialiseSliderScaleFromValueHolderModel(this.usm_AdvancedThresholdSlider);
        this.usm_AdvancedThresholdSlider.Scroll += new System.EventHandler(this.USMThresholdSlider_OnScroll);
        this.usm_AdvancedThresholdUpDownEdit.ValueChanged += new System.EventHandler(this.USMThresholdUpDownEdit_ValueChanged);
        InitialiseSliderScaleFromValueHolderModel(this.usm_AdvancedAmountSlider);
        this.usm_AdvancedAmountSlider.Scroll += new System.EventHandler(this.USMAmountSlider_OnScroll);
        this.usm_AdvancedAmountUpDownEdit.ValueChanged += new System.EventHandler(this.USMAmountUpDownEdit_ValueChanged);
        InitialiseSliderScaleFromValueHolderModel(this.usm_AdvancedRadiusSlider);
        this.usm_AdvancedRadiusSlider.Scroll += new System.EventHandler(this.USMRadiusSlider_OnScroll);
        this.usm_AdvancedRadiusUpDownEdit.ValueChanged += new System.EventHandler(this.USMRadiusUpDownEdit_ValueChanged);
        this.usm_UseUSMCheckbox.CheckedChanged += new System.EventHandler(this.UseUSMCheckbox_Checked);
    }

    /// <summary>
    /// CheckedChanged fires only when Checked actually changes. When it does,
    /// UseUSMCheckbox_Checked pushes the value to the model and refreshes enabling.
    /// </summary>
    protected override void SetAllParameterToDefaults()
    {
        this.usm_UseUSMCheckbox.Checked = true;
    }

    protected override void AddDataBindings()
    {
        this.usm_UseUSMCheckbox.DataBindings.Add("Checked", WmParameterModelDataBindings.Instance, "UseUSM");
        // Each max and final flag here must match the ones used in the matching OnScroll and
        // ValueChanged handlers, or the bound path and the handler path convert the same setting
        // differently. Amount passes true; threshold and radius pass false.
        float kMaxValueForUSMThreshold = 1.0f;
        AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "USMThreshold", this.usm_AdvancedThresholdSlider, this.usm_AdvancedThresholdUpDownEdit, kMaxValueForUSMThreshold, false);
        float kMaxValueForUSMAmount = 1.0f;
        AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "USMAMount", this.usm_AdvancedAmountSlider, this.usm_AdvancedAmountUpDownEdit, kMaxValueForUSMAmount, true);
        float kMaxValueForUSMRadius = 1.0f;
        AddBindingForSliderAndUpDownEdit("Value", WmParameterModelDataBindings.Instance, "USMRadius", this.usm_AdvancedRadiusSlider, this.usm_AdvancedRadiusUpDownEdit, kMaxValueForUSMRadius, false);
    }

    /// <summary>
    /// Must clear every control bound in AddDataBindings. A binding left behind stays attached to
    /// the shared settings instance.
    /// </summary>
    protected override void RemoveDataBindings()
    {
        this.usm_UseUSMCheckbox.DataBindings.Clear();
        this.usm_AdvancedThresholdSlider.DataBindings.Clear();
        this.usm_AdvancedThresholdUpDownEdit.DataBindings.Clear();
        this.usm_AdvancedAmountSlider.DataBindings.Clear();
        this.usm_AdvancedAmountUpDownEdit.DataBindings.Clear();
        this.usm_AdvancedRadiusSlider.DataBindings.Clear();
        this.usm_AdvancedRadiusUpDownEdit.DataBindings.Clear();
    }

    /// <summary>
    /// This panel registers no controls for Return-key entry.
    /// </summary>
    protected override void RegisterPanelControlsForEntryBasedOnReturn()
    {
    }

    /// <summary>
    /// The checkbox stays usable whenever an idle image is open. The drop-down follows the stored
    /// UseUSM flag, not the checkbox directly.
    /// </summary>
    protected override void EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed()
    {
        this.usm_UseUSMCheckbox.Enabled = true;
        this.usm_AdvancedControlsDropDown.Enabled = WmParameterModelDataBindings.Instance.UseUSM;
    }

#endregion

#region Event Handlers

    /// <summary>
    /// The model is written before EnableControlsDynamically because enabling reads UseUSM from the
    /// model. Reversed, the drop-down would follow the old value.
    /// </summary>
    private void UseUSMCheckbox_Checked(System.Object sender, System.EventArgs e)
    {
        WmParameterModelDataBindings.Instance.UseUSM = this.usm_UseUSMCheckbox.Checked;
        EnableControlsDynamically();
    }

    /// <summary>
    /// TrackBar.Scroll fires when the user moves the slider by mouse or keyboard, not when Value is
    /// set in code.
    /// </summary>
    private void USMThresholdSlider_OnScroll(System.Object sender, System.EventArgs e)
    {
        float kMaxValueForUSMThreshold = 1.0f;
        WmParameterModelDataBindings.Instance.USMThreshold = WmBindingForSlider.GetSliderValueScaledToFloat(this.usm_AdvancedThresholdSlider.Value, kMaxValueForUSMThreshold);
    }

    /// <summary>
    /// NumericUpDown.ValueChanged also fires when Value is set in code, so programmatic updates
    /// also write the model.
    /// </summary>
    private void USMThresholdUpDownEdit_ValueChanged(System.Object sender, System.EventArgs e)
    {
        decimal sliderValue = this.usm_AdvancedThresholdUpDownEdit.Value;
        WmParameterModelDataBindings.Instance.USMThreshold = WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(sliderValue, false);
    }

    private void USMAmountSlider_OnScroll(System.Object sender, System.EventArgs e)
    {
        float kMaxValueForUSMAmount = 1.0f;
        WmParameterModelDataBindings.Instance.USMAmount = WmBindingForSlider.GetSliderValueScaledToFloat(this.usm_AdvancedAmountSlider.Value, kMaxValueForUSMAmount);
    }

    private void USMAmountUpDownEdit_ValueChanged(System.Object sender, System.EventArgs e)
    {
        decimal sliderValue = this.usm_AdvancedAmountUpDownEdit.Value;
        WmParameterModelDataBindings.Instance.USMAmount = WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(sliderValue, true);
    }

    private void USMRadiusSlider_OnScroll(System.Object sender, System.EventArgs e)
    {
        float kMaxValueForUSMRadius = 1.0f;
        WmParameterModelDataBindings.Instance.USMRadius = WmBindingForSlider.GetSliderValueScaledToFloat(this.usm_AdvancedRadiusSlider.Value, kMaxValueForUSMRadius);
    }

    private void USMRadiusUpDownEdit_ValueChanged(System.Object sender, System.EventArgs e)
    {
        decimal sliderValue = this.usm_AdvancedRadiusUpDownEdit.Value;
        WmParameterModelDataBindings.Instance.USMRadius = WmBindingForNumericUpDown.GetUpDownValueScaledToFloat(sliderValue, false);
    }

#endregion
}
