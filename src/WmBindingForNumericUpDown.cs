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
}
