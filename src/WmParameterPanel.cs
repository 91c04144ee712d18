using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

/// <summary>
/// Base panel whose controls follow the current image's state. Subclasses supply the controls, font
/// layouts, tab order and defaults.
/// </summary>
internal abstract class WmParameterPanel : Panel {

    #region CONSTRUCTION AND DISPOSAL

    // The error indicator is made here, before the subclass's InitializeComponent runs
    // CreateControls, because the validated text boxes are given it when they are created.
    public WmParameterPanel( [MarshalAs(UnmanagedType.U1)] bool useSmallFonts ) {
        useSmallerFonts = useSmallFonts;
        validationErrorIndicator = new ErrorProvider();
    }

    protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing ) {
        if ( disposing && validationErrorIndicator != null ) {
            validationErrorIndicator.Dispose();
        }
        base.Dispose( disposing );
    }
    #endregion

    #region PUBLIC ROUTINES
    
    // CALL THIS TO INITIALLY ENABLE/DISABLE CONTROLS:
    public void InitiallyEnableOrDisableControls() {
        
        if ( ThereIsAnImageOpen() ) {
            SetAllParametersForNewCurrentImage();
        }
        else {
            SetAllParametersToDefaultsAndDisable();
        }
    }

    // USED BY CONTROLLER TELLING US THE CONTROLS NEED TO CHANGE EVEN IF THERE WAS NO
    // CURRENT IMAGE WHEN THEY WERE INITIALLY ENABLED/DISABLED:
    public void EitherEnableAllControlsDynamicallyOrDisableAll( [MarshalAs(UnmanagedType.U1)] bool enable ) {
        if ( enable ) {
            EnableControlsDynamically();
        }
        else {
            DisableAllControls();
        }
    }

    // TO SEE IF THIS PANEL USES THE SMALLER DIALS' FONTS:
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsUsingSmallerFonts() {
        return useSmallerFonts;
    }
    #endregion

    #region VIRTUAL ROUTINES

    protected virtual void RegisterPanelControlsForEntryBasedOnReturn() {
    }
    #endregion
        
    #region PROTECTED ROUTINES (Called by subclasses)
    protected void AddControlToEntryBasedOnReturnHandler( Control control ) {
        control.KeyPress += new KeyPressEventHandler( this.EntryBasedOnReturnKeyPressHandler );
    }

    protected void EntryBasedOnReturnKeyPressHandler( object sender, KeyPressEventArgs e ) {

        Control s = sender as Control;

        if ( e.KeyChar == '\r' ) {
            e.Handled = true;
            // Moves forward among tab stops, through nested controls, wrapping past the last one.
            // Handled is set first so the control itself does not also act on Enter.
            SelectNextControl( s, true, true, true, true );
        }
        else {
            base.OnKeyPress( e );
        }
    }
    
    // BINDS A SLIDER AND ITS NUMBER BOX TO THE SAME MODEL PROPERTY. THE SLIDER SPANS 0..maxValue
    // OVER ITS WHOLE RANGE; THE NUMBER BOX SHOWS THE VALUE, OR 100 TIMES IT FOR A PERCENTAGE:
    protected static void AddBindingForSliderAndUpDownEdit( string propertyName, WmParameterModelDataBindings dataSource, string dataMember, TrackBar slider, NumericUpDown upDownEdit, float maxValue, [MarshalAs(UnmanagedType.U1)] bool displayAsPercentage ) {
        slider.DataBindings.Add( WmBindingForSlider.GetBindingForSlider( propertyName, dataSource, dataMember, maxValue ) );
        upDownEdit.DataBindings.Add( WmBindingForNumericUpDown.GetBindingForUpDown( propertyName, dataSource, dataMember, maxValue, displayAsPercentage ) );
    }

    // FOR INITIALISING A DROP DOWN PANEL WITH ITS LABEL:
    protected static string GetTextForDropDownPanels() {
        return "Parameter controls";
    }
    
    // Is there an Image Object that has been opened
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool ThereIsAnImageOpen() {
        return Module.ControllerHasImageOpen( Module.GetApplicationController() );
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool ThereIsAnImageOpenThatIsntBeingProcessed() {
        
        if (ThereIsAnImageOpen()){
            int imageIdentifier = Module.GetImageIdentifier( Module.GetCurrentImageOfController( Module.GetApplicationController() ) );
            return Module.GetProcessingStatusOfImage( Module.GetProcessingManager( Module.GetApplicationController() ), imageIdentifier ) != imageIsBeingProcessedStatus;
        }
        else{
            return false;
        }
    }

    // THIS ONE IS FOR USER PARAMETER INPUTS
    // WITH TRACK BARS AS PART OF A DIAL
    // CONTAINED IN A GROUP BOX.
    protected static void InitialiseSliderScaleFromValueHolderModel( TrackBar trackBar ) {
        trackBar.Maximum = WmBindingForSlider.GetSliderMaximum();
        // Steps scale with the slider maximum: a maximum of 1000 gives page and tick steps of 100
        // and an arrow step of 10. Integer division makes the arrow step 0 when the maximum is
        // below 100.
        trackBar.LargeChange = trackBar.Maximum / 10;
        trackBar.TickFrequency = trackBar.Maximum / 10;
        trackBar.SmallChange = trackBar.Maximum / 100;
    }

    // TO DO THE OF ALL THE GUI COMPONENT INITIALISATION:
    protected virtual void InitializeComponent() {
        
        CreateControls();// ROUTINE CALL THAT MUST BE IMPLEMENTED BY SUBCLASSES

        if ( this.useSmallerFonts ) {
            // ROUTINE CALL THAT MUST BE IMPLEMENTED BY SUBCLASSES:
            InitializeComponentSmallFonts();
        }
        else {
            // ROUTINE CALL THAT MUST BE IMPLEMENTED BY SUBCLASSES:
            InitializeComponentLargeFonts();
        }
        
        WmTabIndexInitialiser.Instance.AssignTabIndices( GetOrderedArrayOfControlsForTabOrdering() );// ROUTINE CALL THAT MUST BE IMPLEMENTED BY SUBCLASSES

        SetUpControlValidation();// VIRTUAL
    }

    protected virtual void SetUpControlValidation() {
    }
    
    // METHOD TO DISABLE ALL CONTROLS IN ONE GO:
    protected virtual void DisableAllControls() {
        
        // Layout is suspended so toggling each child does not relayout the panel.
        // ResumeLayout(false) skips an immediate layout pass.
        SuspendLayout();

        // Only direct children are touched. Controls inside a disabled group box are disabled
        // through their parent.
        for ( int i = 0; i < this.Controls.Count; i++ ) {
            this.Controls[i].Enabled = false;
        }

        ResumeLayout( false );
    }

    // METHOD TO ENABLE ALL CONTROLS IN ONE GO:
    protected virtual void EnableAllControls() {
        
        SuspendLayout();

        for ( int i = 0; i < this.Controls.Count; i++ ) {
            this.Controls[i].Enabled = true;
        }

        ResumeLayout( false );
    }

    protected void EnableControlsDynamically() {
        // Controls are usable only while an image is open and not being processed. Otherwise
        // everything is disabled.
        if ( ThereIsAnImageOpenThatIsntBeingProcessed() ) {
            EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed();
        }
        else {
            DisableAllControls();
        }
    }

    /// <summary>
    /// Subclasses may override this to enable only some controls.
    /// </summary>
    protected virtual void EnableControlsDynamicallyGivenThatTheresAnImageOpenThatIsntBeingProcessed() {
        EnableAllControls();
    }

    // THIS MAY BE SUBCLASSED:
    protected virtual void AddDataBindings() {
    }

    // THIS MAY BE SUBCLASSED:
    protected virtual void RemoveDataBindings() {
    }
    
    ////// THESE METHODS ARE IMPLEMENTED IN SUBCLASSES:
    protected abstract void InitializeComponentLargeFonts();
    protected abstract void InitializeComponentSmallFonts();
    protected abstract void CreateControls();
    protected abstract Control[] GetOrderedArrayOfControlsForTabOrdering();
    protected abstract void SetAllParameterToDefaults();
    
    // THESE METHODS CANNOT BE SUBCLASSED OTHER THAN IN THIS CLASS:

    // To see if EventHandlers should respond to events
    [return: MarshalAs(UnmanagedType.U1)]
    protected bool ListenToEvents() {
        return !this.ignoreEvents;
    }
    #endregion

    #region PRIVATE ROUTINES
    private void SetAllParametersToDefaultsAndDisable() {
        
        // Handlers ignore the default values written below. The flag stays set until an image is
        // loaded.
        ignoreEvents = true;
        
        RemoveDataBindings();
        SetAllParameterToDefaults();
        DisableAllControls();

        // DON'T SET ignoreEvents = false DO IT IN THE appropriate SetAllParametersFor(New/)
        // METHOD SO THE BINDINGS AREN'T ADDED FIRST.
    }

    private void SetAllParametersForNewCurrentImage() {
        
        // Handlers that check ListenToEvents stay quiet while bindings are swapped and controls
        // change state. The flag clears only after the new bindings are in place.
        ignoreEvents = true;

        RemoveDataBindings();

        EnableControlsDynamically();
        
        AddDataBindings();
        
        ignoreEvents = false;
    }

    private void IfMyParentIsADropDownPerformLayout() {

        WmDropDownPanel dropDownPanel = Parent as WmDropDownPanel;
    }
    #endregion


    #region PRIVATE VARIABLES
    protected const bool startControlsRaised = false;

    // Processing status reported for an image that is currently being processed:
    private const int imageIsBeingProcessedStatus = 4;

    protected Size initialSize;

    protected ErrorProvider validationErrorIndicator;

    private unsafe WUIParameterPanelImageChangeMessageHandler* myMessageHandler;

    //  FOR 'listen-to-events' METHOD:
    private bool ignoreEvents;

    // To tell if I use the smaller fonts or not:
    private bool useSmallerFonts;
    
    #endregion
}
