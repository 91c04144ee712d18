using System.Windows.Forms;

class WmBindingForNumericUpDown : Binding
{
	float maximumValue;
	bool displayAsPercentage;

	public static WmBindingForNumericUpDown GetBindingForUpDown( string target, object dataSource, string source )
	{
		return GetBindingForUpDown( target, dataSource, source, 1.0F, false );
	}

	public static WmBindingForNumericUpDown GetBindingForUpDown( string target, object dataSource, string source, float maximumValue_, bool displayAsPercentage_ )
	{
		return new WmBindingForNumericUpDown( target, dataSource, source, maximumValue_, displayAsPercentage_ );
	}

	/// <summary>
	/// A percentage display shows 0..100 for the stored 0..1 range, so 50 becomes 0.5. Otherwise
	/// the value passes through unchanged apart from float rounding.
	/// </summary>
	public static float GetUpDownValueScaledToFloat( decimal upDownValue, bool isPercentage )
	{
		float retVal = ( float ) upDownValue;
		if ( isPercentage )
		{
			retVal *= 0.01F;
		}

		return retVal;
	}

	protected WmBindingForNumericUpDown( string target, object dataSource, string source, float maximumValue_, bool displayAsPercentage_ ) : base( target, dataSource, source )
	{
		maximumValue = maximumValue_;
		displayAsPercentage = displayAsPercentage_;
	}

	/// <summary>
	/// Model to number box: the value is kept within 0..max and shown as a percentage when the
	/// flag is set, so 0.5 with the flag shows as 50.
	/// </summary>
	protected override void OnFormat( ConvertEventArgs cevent )
	{
		float value = System.Convert.ToSingle( cevent.Value );
		if ( value < 0.0F )
		{
			value = 0.0F;
		}
		else if ( value > maximumValue )
		{
			value = maximumValue;
		}
		if ( displayAsPercentage )
		{
			value *= 100.0F;
		}
		cevent.Value = ( decimal ) value;

		base.OnFormat( cevent );
	}

	/// <summary>
	/// Number box to model, undoing the percentage display.
	/// </summary>
	protected override void OnParse( ConvertEventArgs cevent )
	{
		cevent.Value = GetUpDownValueScaledToFloat( System.Convert.ToDecimal( cevent.Value ), displayAsPercentage );

		base.OnParse( cevent );
	}
}
