/*
 * Converts between a float on the bound model, in 0..max (max 1.0 by default), and an integer
 * slider position in 0..1000. OnFormat scales, rounds and clamps on the way to the control, and
 * OnParse scales back through the public static helper, which other code can call with the same
 * maximum.
 */
using System.Windows.Forms;

class WmBindingForSlider : Binding
{
	private float maximumToSendToBinding;

	public static WmBindingForSlider GetBindingForSlider( string target, object dataSource, string source )
	{
		return GetBindingForSlider( target, dataSource, source, 1.0F );
	}

	public static WmBindingForSlider GetBindingForSlider( string target, object dataSource, string source, float maximumToSendToBinding_ )
	{
		return new WmBindingForSlider( target, dataSource, source, maximumToSendToBinding_ );
	}

	public static float GetSliderValueScaledToFloat( int sliderValue, float maxValueToSend )
	{
		// Multiplies by the reciprocal of 1000, so with max 1.0 a position of 346 gives 0.346.
		return ( float ) sliderValue * maxValueToSend * ( 1.0F / ( float ) sliderMaximum );
	}

	public static int GetSliderMaximum()
	{
		return sliderMaximum;
	}

	protected WmBindingForSlider( string target, object dataSource, string source, float maximumToSendToBinding_ ) : base( target, dataSource, source )
	{
		maximumToSendToBinding = maximumToSendToBinding_;
	}

	/// <summary>
	/// Model to slider: 0..max becomes 0..1000, rounded to the nearest step and kept in range.
	/// </summary>
	protected override void OnFormat( ConvertEventArgs cevent )
	{
		float value = System.Convert.ToSingle( cevent.Value );
		// With max 1.0, 0.3456 becomes 345.6 and rounds to 346, while 1.7 gives 1700 and the clamp
		// below brings it to 1000.
		int sliderValue = ( int ) System.Math.Round( value / maximumToSendToBinding * ( float ) sliderMaximum );
		if ( sliderValue < 0 )
		{
			sliderValue = 0;
		}
		else if ( sliderValue > sliderMaximum )
		{
			sliderValue = sliderMaximum;
		}
		cevent.Value = sliderValue;

		base.OnFormat( cevent );
	}

	/// <summary>
	/// Slider to model: 0..1000 becomes 0..max.
	/// </summary>
	protected override void OnParse( ConvertEventArgs cevent )
	{
		cevent.Value = GetSliderValueScaledToFloat( System.Convert.ToInt32( cevent.Value ), maximumToSendToBinding );

		base.OnParse( cevent );
	}

	private const int sliderMaximum = 1000;
}
