using System;
using System.Windows.Forms;

class WmTextBoxWithValidatedKeyPress : System.Windows.Forms.TextBox
{
	public WmTextBoxWithValidatedKeyPress( ErrorProvider errorProvider_ )
	{
		errorProvider = errorProvider_;
		hideErrorProvider = new Timer();
		// The error text stays visible for 30 seconds after the timer is started, then the tick
		// clears it.
		hideErrorProvider.Interval = 30000;
		hideErrorProvider.Tick += new EventHandler( this.OnTimerTick );
	}

	public void SetLostFocusValidationString( String s )
	{
		lostFocusValidationString = s;
	}

	public void SetAllowNegativeNumbers( bool allow )
	{
		allowNegatives = allow;
	}

	/// <summary>
	/// Marks this box as one half of a width/height pair. The flag records which half it is.
	/// </summary>
	public void SetSsTheWidthPartOfAWidthHeightCombo( bool isWidth )
	{
		thisControlRepresentsOnePartOfAVector          = true;
		isTheWidthPartOfAWidthHeightCombo              = isWidth;
	}

	/// <summary>
	/// Only the plain int, float and filename kinds count as supported. The width-flagged variants
	/// and kUninitialised return false.
	/// </summary>
	bool TypeIsSupported( XSupportedTypes t/*ype*/ )
	{
		bool retVal = false;
		switch ( t/*ype*/ )
		{
			case XSupportedTypes.kIntType:
			case XSupportedTypes.kFloatType:
			case XSupportedTypes.kFilenameType:
			{
				retVal = true;
			}
			break;
			default:
			{
				retVal = false;
			}
			break;
		}

		return retVal;
	}

    void OnTimerTick( Object sender, EventArgs e )
    {
		// An empty string clears the error icon from this control.
		errorProvider.SetError( this, "" );
		// Stopping makes this a one-shot hide, so the timer has to be started again for the next
		// error.
		hideErrorProvider.Stop();
		hideErrorProvider.Enabled = false;
    }

	public enum XSupportedTypes
	{
		kUninitialised					= 0,
		kIntType						= 1,
		kIntTypeWithBoolRepresentingValueIsWidth = 2,
		kFloatType						= 3,
		kFloatTypeWithBoolRepresentingValueIsWidth = 4,
		kFilenameType					= 5
	};

	bool    thisControlRepresentsOnePartOfAVector;
	bool    isTheWidthPartOfAWidthHeightCombo = false;
	string  lostFocusValidationString;
	XSupportedTypes myType   = XSupportedTypes.kUninitialised;
	bool allowNegatives   = false;

	System.Windows.Forms.ErrorProvider errorProvider;
	System.Windows.Forms.Timer hideErrorProvider;
}
