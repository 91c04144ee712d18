using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

partial class WmDropDownPanel : Panel
{
	public WmDropDownPanel( Panel childPanel_, WmScrollDirections direction, bool initiallyDroppedDownOrRight, String name, Boolean usingSmallerFonts )
	{
		childPanel = childPanel_;
		this.direction = direction;

		// isDropped is stored inverted here because the constructor flips it back before
		// ToggleButton, which flips it again, so the final state matches the requested initial
		// state.
		isDropped = !initiallyDroppedDownOrRight;

		// With the default statics this is 4 + 0 + 16 + 8 = 28 pixels of header space added to the
		// child panel's height.
		int additionalHeight = indentForButton + marginAllowedOnEitherSize + sizeAllowedForButton + hoizontonalIndent;

		if ( this.direction == WmScrollDirections.kDown )
		{
			// When folding down, the width stays fixed and only the height changes, from the
			// header alone to header plus child.
			minimumPanelSize = new Size( childPanel.Size.Width  + hoizontonalIndent, additionalHeight );
			maximumPanelSize = new Size( childPanel.Size.Width  + hoizontonalIndent,   childPanel.Size.Height + additionalHeight );
		}
		else
		{
			// When folding sideways, the height stays fixed and the collapsed panel keeps only the
			// horizontal indent as width.
			minimumPanelSize = new Size( hoizontonalIndent, childPanel.Size.Height + additionalHeight );
			maximumPanelSize = new Size( childPanel.Size.Width  + hoizontonalIndent, childPanel.Size.Height + additionalHeight );
		}

		components = new System.ComponentModel.Container();

		// Granularity 0.25 over 100 ms gives (int)(1 / 0.25) = 4 frames at a 25 ms interval.
		myTimerMechanism = new WmDropDownTimingMechanism( components, new EventHandler( OnTimerTickReceived ), 0.25F, 100, initiallyDroppedDownOrRight );

		InitialiseComponents( name, usingSmallerFonts );

		// This pre-flip cancels the flip inside ToggleButton so the button image reflects the
		// state set above.
		isDropped = !isDropped;
		ToggleButton();
		dropDownButton.Enabled = allowDropDownOrUp;
	}

	static WmDropDownPanel()
	{
		InitializeArrows();
	}

	public Size GetDifferenceFromMaxSize()
	{
		Size currentSize = this.Size;
		// Both components are zero when fully open and positive while folded or mid-animation.
		return ( maximumPanelSize - currentSize );
	}

	public void Enable()
	{
	}

	public void Disable()
	{
	}

	protected void OnButtonClicked( Object sender, EventArgs e )
	{
		ToggleButton();
		// The button state changes right away and the size catches up over the timer's frames.
		myTimerMechanism.StartTimer();
	}

	protected void ToggleButton()
	{
		this.isDropped = ! isDropped;
		if ( isDropped )
		{
			if ( downArrow != null )
			{
				dropDownButton.Text = "";
				dropDownButton.Image = downArrow;
			}
			else
			{
				dropDownButton.Text = "D";
			}
		}
		else
		{
			if ( rightArrow != null )
			{
				dropDownButton.Text = "";
				dropDownButton.Image = rightArrow;
			}
			else
			{
				dropDownButton.Text = "U";
			}
		}
	}

	protected override void OnPaint( PaintEventArgs e )
	{
		base.OnPaint( e );
	}

	void EnableOrDisable( bool enable )
	{
	}


	void WmDropDownPanel_LayoutChange( Object __unnamed000, LayoutEventArgs e )
	{
	}

	float CalculateTravelOnFramesAndTotalFrames( int framesDone, int totalFrames )
	{
		// The ratio is scaled to 0..10 radians, and 0.001 keeps the divisor nonzero on frame 0.
		// For example, 0 frames gives about 1.0 and 2 of 4 gives sin(5.001)/5.001, about -0.19.
		double retVal = ( double )( framesDone )/( double )( totalFrames )*10.0 + 0.001;
		return ( float ) ( Math.Sin( retVal ) / retVal );
	}

	public static int dropDownHeaderPanelHeight_LargeFonts = 24;
	public static int dropDownHeaderPanelHeight_SmallFonts = 20;
	public static int sizeAllowedForButton = 16;
	public static int marginAllowedOnEitherSize = 0;
	public static int verticalIndent = 8;
	public static int hoizontonalIndent = 8;
	public static int indentForButton = 4;

	protected const bool allowUpOrDownAtAll = false;
	bool allowDropDownOrUp;
	Button  dropDownButton;
	Label   myNameLabel;
	Panel   invisibilityPanel;
	Size    lastSize;

	WmDropDownTimingMechanism myTimerMechanism;

	Panel childPanel;
	Size  minimumPanelSize;
	Size  maximumPanelSize;
	Size  currentMaximumSize;
	WmScrollDirections direction;
	bool isDropped;

	System.ComponentModel.Container components;


	/// <summary>
	/// Drives the fold animation with a Forms timer owned by the panel's container, so disposing
	/// the container also disposes the timer.
	/// </summary>
	class WmDropDownTimingMechanism
	{
		public WmDropDownTimingMechanism( System.ComponentModel.Container container_, EventHandler __unnamed001 )
		{
			framesDone       = 0;
			// The default is 9 frames, while the 0.1 granularity would imply 10. The interval is
			// 0.1 * 500 = 50 ms.
			totalFrames      = 9;
			myTickDelegate   = __unnamed001;
			isGoingDownOrRightIfTimerIsRunning = true;
			granularity      = 0.1F;
			myTimer          = new System.Windows.Forms.Timer( container_ );
			myTimer.Interval = ( int )( ( double )( granularity )*500 );
			myTimer.Tick    += myTickDelegate;
		}

		public WmDropDownTimingMechanism( System.ComponentModel.Container container_, EventHandler __unnamed001, float granularity_, int totalInMilliseconds_, bool startsRaised )
		{
			framesDone       = 0;
			// The cast truncates, so a granularity that does not divide 1 evenly loses the
			// remainder frame. For example, 0.3 gives 3 frames.
			totalFrames      = ( int )( ( double )( ( 1.0F / granularity_ ) ) );
			myTickDelegate   = __unnamed001;
			isGoingDownOrRightIfTimerIsRunning = startsRaised;
			granularity      = granularity_;
			myTimer          = new System.Windows.Forms.Timer( container_ );
			myTimer.Interval = ( int )( ( double )( granularity*totalInMilliseconds_ ) );
			myTimer.Tick    += myTickDelegate;
		}

		public float GetGranularity()
		{
			return granularity;
		}

		public bool GetIsGoingDownOrRightIfTimerIsRunning()
		{
			return isGoingDownOrRightIfTimerIsRunning;
		}

		public void StartTimer()
		{
			// Restarting mid-animation goes through StopTimer, which flips the direction before
			// the timer starts again.
			if ( TimerIsRunning() )
			{
				StopTimer();
			}

			myTimer.Start();
		}

		public void StopTimer()
		{
			// The direction flips on every stop, so each Start/Stop pair reverses the next
			// animation.
			isGoingDownOrRightIfTimerIsRunning = ! isGoingDownOrRightIfTimerIsRunning;
			myTimer.Stop();
		}

		public bool TimerIsRunning()
		{
			return myTimer.Enabled;
		}

		public int GetFramesDone()
		{
			return framesDone;
		}

		public void IncrementFramesDone()
		{
			++framesDone;
		}

		public int GetTotalFrames()
		{
			return totalFrames;
		}

		int     framesDone;
		int     totalFrames;
		EventHandler     myTickDelegate;
		Timer   myTimer;
		bool    isGoingDownOrRightIfTimerIsRunning;
		float   granularity;
		bool    isRunning;
	};

	static Image downArrow;
	static Image rightArrow;
}
