/*
 * Shows a child panel under a header holding a fold button and a name label, and animates the
 * whole panel between a folded size and the full size. A click runs ToggleButton, which flips
 * isDropped and swaps the arrow, then starts the nested timing object. Each of its ticks calls
 * OnTimerTickReceived, which reads isDropped to choose the start and end sizes. It resizes along a
 * damped sin(x)/x curve until the last frame snaps to the end size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

enum WmScrollDirections { kDown, kRight }

partial class WmDropDownPanel : Panel
{
	public WmDropDownPanel( Panel childPanel_, WmScrollDirections direction, bool startControlsRaised, String name, Boolean usingSmallerFonts )
	{
		childPanel = childPanel_;
		this.direction = direction;

		// The panel ends dropped when startControlsRaised is false, as the timer below takes it:
		// isDropped starts as the opposite of the flag, and the pre-flip and ToggleButton's flip
		// below cancel out.
		isDropped = !startControlsRaised;

		// Header height plus a bottom margin: 4 + 0 + 16 + 8 = 28 with the default statics, so a
		// 200×100 child folding down gives 208×28 folded and 208×128 open.
		int additionalHeight = indentForButton + marginAllowedOnEitherSize + sizeAllowedForButton + horizontalIndent;

		if ( this.direction == WmScrollDirections.kDown )
		{
			minimumPanelSize = new Size( childPanel.Size.Width  + horizontalIndent, additionalHeight );
			maximumPanelSize = new Size( childPanel.Size.Width  + horizontalIndent,   childPanel.Size.Height + additionalHeight );
		}
		else
		{
			// Folding right keeps the full height and leaves only the 8-pixel indent as width, so
			// the same child gives 8×128 folded.
			minimumPanelSize = new Size( horizontalIndent, childPanel.Size.Height + additionalHeight );
			maximumPanelSize = new Size( childPanel.Size.Width  + horizontalIndent, childPanel.Size.Height + additionalHeight );
		}

		components = new System.ComponentModel.Container();

		// Granularity 0.25 over 100 ms gives 4 frames of 25 ms each.
		myTimerMechanism = new WmDropDownTimingMechanism( components, new EventHandler( OnTimerTickReceived ), 0.25F, 100, startControlsRaised );

		InitialiseComponents( name, usingSmallerFonts );

		// ToggleButton is the only code that sets the arrow image, and it also flips isDropped, so
		// flipping here first leaves the state unchanged once the arrow is set.
		isDropped = !isDropped;
		ToggleButton();
		// allowDropDownOrUp comes from the constant allowUpOrDownAtAll, which is false, so the
		// button is created disabled.
		dropDownButton.Enabled = allowDropDownOrUp;
	}

	static WmDropDownPanel()
	{
		InitializeArrows();
	}

	/// <summary>
	/// Builds the header (the fold button and the name) above the child panel. isDropped already
	/// holds the state the constructor ends with (its two flips cancel out), so the panel starts at
	/// the size that matches the button's arrow.
	/// </summary>
	void InitialiseComponents( String name, Boolean usingSmallerFonts )
	{
		allowDropDownOrUp = allowUpOrDownAtAll;

		int headerHeight = usingSmallerFonts ? dropDownHeaderPanelHeight_SmallFonts : dropDownHeaderPanelHeight_LargeFonts;

		this.SuspendLayout();
		// 
		// dropDownButton
		// 
		dropDownButton = new Button();
		dropDownButton.FlatStyle = FlatStyle.Flat;
		dropDownButton.Location = new Point( indentForButton, indentForButton + marginAllowedOnEitherSize );
		dropDownButton.Name = "dropDownButton";
		dropDownButton.Size = new Size( sizeAllowedForButton, sizeAllowedForButton );
		dropDownButton.TabStop = false;
		dropDownButton.Click += new EventHandler( OnButtonClicked );
		// 
		// myNameLabel
		// 
		myNameLabel = new Label();
		myNameLabel.Font = new Font( "Microsoft Sans Serif", usingSmallerFonts ? 6.75F : 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( ( Byte )( 0 ) ) );
		myNameLabel.Location = new Point( indentForButton + sizeAllowedForButton + indentForButton, indentForButton );
		myNameLabel.Name = "myNameLabel";
		// With the defaults the label starts at x 24, so a 208-wide panel gives it 184 pixels, and
		// its height is 20 or 16 depending on the font size.
		myNameLabel.Size = new Size( maximumPanelSize.Width - myNameLabel.Location.X, headerHeight - indentForButton );
		myNameLabel.Text = name;
		// 
		// childPanel
		// 
		childPanel.Location = new Point( horizontalIndent, indentForButton + marginAllowedOnEitherSize + sizeAllowedForButton + indentForButton );
		// 
		// WmDropDownPanel
		// 
		this.Controls.Add( dropDownButton );
		this.Controls.Add( myNameLabel );
		this.Controls.Add( childPanel );
		this.Size = isDropped ? maximumPanelSize : minimumPanelSize;
		this.ResumeLayout( false );
	}

	/// <summary>
	/// One animation frame. isDropped already holds the state being moved to, because the button
	/// is toggled before the timer starts. The size travels from the other extreme towards it,
	/// overshooting a little on the way, and lands on it exactly on the last frame.
	/// </summary>
	void OnTimerTickReceived( Object sender, EventArgs e )
	{
		Size targetSize = isDropped ? maximumPanelSize : minimumPanelSize;
		Size startSize  = isDropped ? minimumPanelSize : maximumPanelSize;

		myTimerMechanism.IncrementFramesDone();
		int framesDone  = myTimerMechanism.GetFramesDone();
		int totalFrames = myTimerMechanism.GetTotalFrames();

		// The count is raised before it is read, so with 4 frames ticks 1 to 3 take the else
		// branch. Tick 4 lands exactly on the target, stops the timer and zeroes the count for the
		// next run.
		if ( framesDone >= totalFrames )
		{
			this.Size = targetSize;
			myTimerMechanism.StopTimer();
			myTimerMechanism.ResetFramesDone();
		}
		else
		{
			// travelLeft is the fraction of the start-to-target gap still to cover. With 4 frames
			// it is about 0.239, -0.192 and 0.125 for frames 1 to 3, and the negative value pushes
			// the size past the target.
			float travelLeft = CalculateTravelOnFramesAndTotalFrames( framesDone, totalFrames );
			this.Size = new Size( targetSize.Width  + ( int )( ( startSize.Width  - targetSize.Width  ) * travelLeft ),
								  targetSize.Height + ( int )( ( startSize.Height - targetSize.Height ) * travelLeft ) );
		}
	}

	/// <summary>
	/// The program carries no arrow images, so both are drawn here: a small black triangle on a
	/// transparent square the size of the button.
	/// </summary>
	static void InitializeArrows()
	{
		downArrow = new Bitmap( sizeAllowedForButton, sizeAllowedForButton );
		using ( Graphics g = Graphics.FromImage( downArrow ) )
		{
			g.FillPolygon( Brushes.Black, new Point[] { new Point( 4, 6 ), new Point( 12, 6 ), new Point( 8, 10 ) } );
		}

		rightArrow = new Bitmap( sizeAllowedForButton, sizeAllowedForButton );
		using ( Graphics g = Graphics.FromImage( rightArrow ) )
		{
			g.FillPolygon( Brushes.Black, new Point[] { new Point( 6, 4 ), new Point( 6, 12 ), new Point( 10, 8 ) } );
		}
	}

	public Size GetDifferenceFromMaxSize()
	{
		// Size subtraction works per axis: a kDown panel folded at 208×28 with a 208×128 maximum
		// gives 0×100.
		Size currentSize = this.Size;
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
		// A click during a run restarts the timer, but framesDone is only cleared on the last
		// frame. The count therefore carries on from that frame towards the new target.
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


	void WmDropDownPanel_LayoutChange( Object sender, LayoutEventArgs e )
	{
	}

	float CalculateTravelOnFramesAndTotalFrames( int framesDone, int totalFrames )
	{
		// Stretches frame/total from 0..1 to 0..10 radians. The added 0.001 keeps the angle above
		// zero, so the division below never has a zero divisor.
		double angle = ( double )( framesDone )/( double )( totalFrames )*10.0 + 0.001;
		// At the last frame this would be about -0.054, not 0, which is why the tick handler snaps
		// to the target instead of calling it.
		return ( float ) ( Math.Sin( angle ) / angle );
	}

	public static int dropDownHeaderPanelHeight_LargeFonts = 24;
	public static int dropDownHeaderPanelHeight_SmallFonts = 20;
	public static int sizeAllowedForButton = 16;
	public static int marginAllowedOnEitherSize = 0;
	public static int verticalIndent = 8;
	public static int horizontalIndent = 8;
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


	class WmDropDownTimingMechanism
	{
		public WmDropDownTimingMechanism( System.ComponentModel.Container container_, EventHandler tickHandler )
		{
			framesDone       = 0;
			totalFrames      = 9;
			myTickDelegate   = tickHandler;
			isGoingDownOrRightIfTimerIsRunning = true;
			granularity      = 0.1F;
			myTimer          = new System.Windows.Forms.Timer( container_ );
			myTimer.Interval = ( int )( ( double )( granularity )*500 );
			myTimer.Tick    += myTickDelegate;
		}

		public WmDropDownTimingMechanism( System.ComponentModel.Container container_, EventHandler tickHandler, float granularity_, int totalInMilliseconds_, bool startsRaised )
		{
			framesDone       = 0;
			// The frame count is 1/granularity truncated toward zero: 0.25 gives 4 and 0.3 gives
			// 3.
			totalFrames      = ( int )( ( double )( ( 1.0F / granularity_ ) ) );
			myTickDelegate   = tickHandler;
			isGoingDownOrRightIfTimerIsRunning = startsRaised;
			granularity      = granularity_;
			myTimer          = new System.Windows.Forms.Timer( container_ );
			// Each tick lasts granularity × total, so frames × interval comes back to roughly the
			// requested total, e.g. 4 × 25 = 100 ms.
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
			// Restarting goes through StopTimer, so it flips the direction flag just as a finished
			// run does.
			if ( TimerIsRunning() )
			{
				StopTimer();
			}

			myTimer.Start();
		}

		public void StopTimer()
		{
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

		public void ResetFramesDone()
		{
			framesDone = 0;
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
