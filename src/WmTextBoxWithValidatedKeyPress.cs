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

	/// <summary>
	/// The box must have been created as a WmTextBoxWithValidatedKeyPress; from then on its key
	/// presses are filtered for the given type.
	/// </summary>
	public static void SetControlToType( TextBox textBox, XSupportedTypes type )
	{
		WmTextBoxWithValidatedKeyPress validatedTextBox = ( WmTextBoxWithValidatedKeyPress ) textBox;
		if ( ! validatedTextBox.TypeIsSupported( type ) )
		{
			throw new ArgumentException( "Unsupported type for a validated text box", "type" );
		}
		validatedTextBox.myType = type;
	}

	public static void SetControlToTypeAndAddValidationBinding( TextBox textBox, XSupportedTypes type, String validationString )
	{
		SetControlToType( textBox, type );
		( ( WmTextBoxWithValidatedKeyPress ) textBox ).SetLostFocusValidationString( validationString );
	}

	public static void SetControlToTypeAndAddValidationBinding( TextBox textBox, XSupportedTypes type, String validationString, bool isWidth )
	{
		SetControlToTypeAndAddValidationBinding( textBox, type, validationString );
		( ( WmTextBoxWithValidatedKeyPress ) textBox ).SetIsTheWidthPartOfAWidthHeightCombo( isWidth );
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
	public void SetIsTheWidthPartOfAWidthHeightCombo( bool isWidth )
	{
		thisControlRepresentsOnePartOfAVector          = true;
		isTheWidthPartOfAWidthHeightCombo              = isWidth;
	}

	/// <summary>
	/// Only the plain int, float and filename kinds count as supported. The width-flagged variants
	/// and kUninitialised return false.
	/// </summary>
	bool TypeIsSupported( XSupportedTypes type )
	{
		bool retVal = false;
		switch ( type )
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

	/// <summary>
	/// A refused key is swallowed, and the error shows beside the box until the timer hides it.
	/// Control keys (backspace, Enter and the like) always pass.
	/// </summary>
	protected override void OnKeyPress( KeyPressEventArgs e )
	{
		if ( ! Char.IsControl( e.KeyChar ) && ! KeyIsAllowed( e.KeyChar ) )
		{
			e.Handled = true;
			errorProvider.SetError( this, GetErrorTextForType() );
			// Restarting gives each refused key the full 30 seconds.
			hideErrorProvider.Stop();
			hideErrorProvider.Start();
			return;
		}

		base.OnKeyPress( e );
	}

	/// <summary>
	/// Integers take digits, floats also one decimal point, and either takes a leading minus only
	/// when negatives are allowed. Filenames take anything but the characters Windows forbids.
	/// An untyped box takes everything.
	/// </summary>
	bool KeyIsAllowed( char key )
	{
		switch ( myType )
		{
			case XSupportedTypes.kIntType:
			case XSupportedTypes.kFloatType:
			{
				if ( Char.IsDigit( key ) )
				{
					return true;
				}
				if ( key == '-' )
				{
					return allowNegatives && SelectionStart == 0 && ! Text.Substring( SelectionLength ).Contains( "-" );
				}
				if ( key == '.' && myType == XSupportedTypes.kFloatType )
				{
					return ! Text.Remove( SelectionStart, SelectionLength ).Contains( "." );
				}
				return false;
			}
			case XSupportedTypes.kFilenameType:
			{
				return kCharactersNotAllowedInFilenames.IndexOf( key ) < 0;
			}
			default:
			{
				return true;
			}
		}
	}

	string GetErrorTextForType()
	{
		switch ( myType )
		{
			case XSupportedTypes.kIntType:
			{
				return "Please enter a whole number.";
			}
			case XSupportedTypes.kFloatType:
			{
				return "Please enter a number.";
			}
			default:
			{
				return "A filename cannot contain any of these characters: " + kCharactersNotAllowedInFilenames;
			}
		}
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

	const string kCharactersNotAllowedInFilenames = "\\/:*?\"<>|";

	bool    thisControlRepresentsOnePartOfAVector;
	bool    isTheWidthPartOfAWidthHeightCombo = false;
	string  lostFocusValidationString;
	XSupportedTypes myType   = XSupportedTypes.kUninitialised;
	bool allowNegatives   = false;

	System.Windows.Forms.ErrorProvider errorProvider;
	System.Windows.Forms.Timer hideErrorProvider;
}
