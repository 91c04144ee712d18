/*
 * Connects the output-size part of the native UI-specific model to Windows Forms bindings through
 * one shared instance. Sizes and resolution are exposed as formatted strings, while units and
 * modes are exposed as numbers or flags. Setters parse the text and write the model, then raise
 * their own event and the events of related values, choosing pixel or document refreshes by the
 * resample flag. Each raise goes through an On... method and a synchronized raise_ method, and
 * several On... methods chain extra events. Combo boxes filled by the Populate methods bind to the
 * unit numbers by index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

internal partial class WmUISpecificParameterModelDataBindings
{
	/// <summary>
	/// Ten backing delegate lists, one per public event; null means there are no subscribers.
	/// </summary>
	private EventHandler outputWidthChanged;

	private EventHandler outputHeightChanged;

	private EventHandler documentOutputWidthChanged;

	private EventHandler documentOutputHeightChanged;

	private EventHandler outputResolutionChanged;

	private EventHandler outputSizeUnitChanged;

	private EventHandler documentOutputSizeUnitChanged;

	private EventHandler outputResolutionUnitChanged;

	private EventHandler cropModeIsPhotographerModeChanged;

	private EventHandler outputMegaPixelSizeChanged;

	private static WmUISpecificParameterModelDataBindings staticInstance;

	/// <summary>
	/// Set by the static constructor further down. The private constructor keeps this the only
	/// instance.
	/// </summary>
	public static WmUISpecificParameterModelDataBindings Instance => staticInstance;

	/// <summary>
	/// Sizes in pixels show as whole numbers, everything else with up to two decimals, in the
	/// current culture that the setters parse with.
	/// </summary>
	private static string FormatValue(float value, bool wholeNumber)
	{
		// Math.Round rounds half to even, so 1200.5 pixels shows as "1200" and 1201.5 as "1202". A
		// non-pixel 33.333 shows as "33.33", and 50 shows as "50".
		return wholeNumber ? Math.Round(value).ToString() : value.ToString("0.##");
	}

	/// <summary>
	/// The lists are filled in the order of the native unit numbers, which the combo boxes'
	/// SelectedIndex bindings rely on.
	/// </summary>
	public static void PopulateSizeUnitList(ComboBox.ObjectCollection items)
	{
		// Cleared first, so calling this again replaces the entries instead of appending
		// duplicates.
		items.Clear();
		// Index 0 must stay pixels, because OutputSizeUnitIsPixels treats unit 0 as pixels when it
		// chooses whole-number formatting.
		items.Add("pixels");
		items.Add("percent");
	}

	public static void PopulateDocumentSizeUnitList(ComboBox.ObjectCollection items)
	{
		items.Clear();
		items.Add("inches");
		items.Add("cm");
		items.Add("mm");
	}

	public static void PopulateResolutionUnitList(ComboBox.ObjectCollection items)
	{
		items.Clear();
		// pixels/inch is index 0 and pixels/cm is index 1. OnOutputResolutionUnitChanged makes the
		// resolution text re-read whenever this index changes.
		items.Add("pixels/inch");
		items.Add("pixels/cm");
	}

	public unsafe string OutputWidth
	{
		get
		{
			// Rounded only while the unit is pixels, so a model value of 1200.6 reads "1201" in
			// pixels and "1200.6" in any other unit.
			return FormatValue(Module.GetOutputWidth(Module.GetUISpecificParameterModel(Module.GetApplicationController())), OutputSizeUnitIsPixels());
		}
		set
		{
			if (!ReferenceEquals(value, OutputWidth))
			{
				// float.Parse runs before the model is touched, using the current culture. Text
				// such as "12a" throws FormatException, and null throws ArgumentNullException; in
				// both cases the model and bindings stay unchanged.
				Module.SetOutputWidth(Module.GetUISpecificParameterModel(Module.GetApplicationController()), float.Parse(value));
				// Raises height as well as width, the megapixel label and both document sizes.
				// Every binding that can depend on the pixel size therefore re-reads the model.
				FirePixelAndDocumentChangedEvents();
			}
		}
	}

	/// <summary>
	/// Raises only the width event. Setters reach it through FirePixelChangedEvents, and the unit
	/// and resolution handlers raise the width event directly.
	/// </summary>
	public virtual void OnOutputWidthChanged()
	{
		if (outputWidthChanged != null)
		{
			raise_OutputWidthChanged(this, EventArgs.Empty);
		}
	}

	public unsafe string OutputHeight
	{
		get
		{
			return FormatValue(Module.GetOutputHeight(Module.GetUISpecificParameterModel(Module.GetApplicationController())), OutputSizeUnitIsPixels());
		}
		set
		{
			if (!ReferenceEquals(value, OutputHeight))
			{
				Module.SetOutputHeight(Module.GetUISpecificParameterModel(Module.GetApplicationController()), float.Parse(value));
				FirePixelAndDocumentChangedEvents();
			}
		}
	}

	public virtual void OnOutputHeightChanged()
	{
		if (outputHeightChanged != null)
		{
			raise_OutputHeightChanged(this, EventArgs.Empty);
		}
	}

	public unsafe string DocumentOutputWidth
	{
		get
		{
			// Always formatted with up to two decimals, whatever the document unit is.
			return FormatValue(Module.GetDocumentOutputWidth(Module.GetUISpecificParameterModel(Module.GetApplicationController())), false);
		}
		set
		{
			if (!ReferenceEquals(value, DocumentOutputWidth))
			{
				Module.SetDocumentOutputWidth(Module.GetUISpecificParameterModel(Module.GetApplicationController()), float.Parse(value));
				// The document sizes are announced first. The resample flag then decides whether
				// the pixel size or the resolution is refreshed as the value that followed the
				// change.
				FireDocumentChangedEvents();
				// When true, the pixel sizes and the megapixel label are refreshed. When false,
				// only the resolution is refreshed; its On method also re-raises pixel height and
				// width, but only if the resolution event has subscribers.
				if (ResampleRatherThanAdjustResolution)
				{
					FirePixelChangedEvents();
				}
				else
				{
					OnOutputResolutionChanged();
				}
			}
		}
	}

	public virtual void OnDocumentOutputWidthChanged()
	{
		if (documentOutputWidthChanged != null)
		{
			raise_DocumentOutputWidthChanged(this, EventArgs.Empty);
		}
	}

	public unsafe string DocumentOutputHeight
	{
		get
		{
			return FormatValue(Module.GetDocumentOutputHeight(Module.GetUISpecificParameterModel(Module.GetApplicationController())), false);
		}
		set
		{
			if (!ReferenceEquals(value, DocumentOutputHeight))
			{
				Module.SetDocumentOutputHeight(Module.GetUISpecificParameterModel(Module.GetApplicationController()), float.Parse(value));
				FireDocumentChangedEvents();
				if (ResampleRatherThanAdjustResolution)
				{
					FirePixelChangedEvents();
				}
				else
				{
					OnOutputResolutionChanged();
				}
			}
		}
	}

	public virtual void OnDocumentOutputHeightChanged()
	{
		if (documentOutputHeightChanged != null)
		{
			raise_DocumentOutputHeightChanged(this, EventArgs.Empty);
		}
	}

	public unsafe bool ResampleRatherThanAdjustResolution
	{
		get
		{
			return Module.GetResampleRatherThanAdjustResolution(Module.GetUISpecificParameterModel(Module.GetApplicationController()));
		}
		// Writes only on change and raises no event, so no binding is told. The flag only steers
		// which events the size and resolution setters raise.
		set
		{
			XUISpecificParameterModel* model = Module.GetUISpecificParameterModel(Module.GetApplicationController());
			if (value != ResampleRatherThanAdjustResolution)
			{
				Module.SetResampleRatherThanAdjustResolution(model, value);
			}
		}
	}

	public unsafe string OutputResolution
	{
		get
		{
			// Up to two decimals, for example 300 reads "300" and 118.114 reads "118.11".
			return FormatValue(Module.GetOutputResolution(Module.GetUISpecificParameterModel(Module.GetApplicationController())), false);
		}
		set
		{
			if (!ReferenceEquals(value, OutputResolution))
			{
				Module.SetOutputResolution(Module.GetUISpecificParameterModel(Module.GetApplicationController()), float.Parse(value));
				OnOutputResolutionChanged();
				// Resampling keeps the document size and changes the pixels; otherwise the pixels
				// stay and the document size follows the new resolution.
				if (ResampleRatherThanAdjustResolution)
				{
					OnOutputMegaPixelSizeChanged();
				}
				else
				{
					FireDocumentChangedEvents();
				}
			}
		}
	}

	/// <summary>
	/// The output size in megapixels, for the Size panel's label.
	/// </summary>
	public unsafe string OutputMegaPixelSize
	{
		get
		{
			// One decimal, for example 12.34 reads "12.3 megapixels". With no setter, its label is
			// refreshed only by the pixel-size events and by the resolution setter when
			// resampling.
			return Module.GetOutputMegaPixelSize(Module.GetUISpecificParameterModel(Module.GetApplicationController())).ToString("0.0") + " megapixels";
		}
	}

	public virtual void OnOutputMegaPixelSizeChanged()
	{
		if (outputMegaPixelSizeChanged != null)
		{
			raise_OutputMegaPixelSizeChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnOutputResolutionChanged()
	{
		if (outputResolutionChanged != null)
		{
			// All three raises depend on the resolution event having subscribers. If only width
			// and height are bound, this method notifies nobody.
			raise_OutputResolutionChanged(this, EventArgs.Empty);
			raise_OutputHeightChanged(this, EventArgs.Empty);
			raise_OutputWidthChanged(this, EventArgs.Empty);
		}
	}

	public unsafe int OutputSizeUnit
	{
		get
		{
			return Module.GetOutputSizeUnit(Module.GetUISpecificParameterModel(Module.GetApplicationController()));
		}
		set
		{
			if (value != OutputSizeUnit)
			{
				Module.SetOutputSizeUnit(Module.GetUISpecificParameterModel(Module.GetApplicationController()), value);
				OnOutputSizeUnitChanged();
			}
		}
	}

	public virtual void OnOutputSizeUnitChanged()
	{
		if (outputSizeUnitChanged != null)
		{
			// Width and height are raised too, because OutputWidth and OutputHeight choose
			// whole-number or two-decimal text from this unit. As above, all three raises depend
			// on the unit event having subscribers.
			raise_OutputSizeUnitChanged(this, EventArgs.Empty);
			raise_OutputHeightChanged(this, EventArgs.Empty);
			raise_OutputWidthChanged(this, EventArgs.Empty);
		}
	}

	public bool OutputSizeUnitIsPixels()
	{
		// Unit 0 is the first entry added by PopulateSizeUnitList. Any other number, including one
		// outside the list, formats as a non-pixel unit.
		return OutputSizeUnit == 0;
	}

	public unsafe int DocumentOutputSizeUnit
	{
		get
		{
			return Module.GetDocumentOutputSizeUnit(Module.GetUISpecificParameterModel(Module.GetApplicationController()));
		}
		set
		{
			if (value != DocumentOutputSizeUnit)
			{
				Module.SetDocumentOutputSizeUnit(Module.GetUISpecificParameterModel(Module.GetApplicationController()), value);
				OnDocumentOutputSizeUnitChanged();
			}
		}
	}

	public virtual void OnDocumentOutputSizeUnitChanged()
	{
		if (documentOutputSizeUnitChanged != null)
		{
			// Document height and width are re-raised after the unit change, but only when the
			// unit event itself has subscribers.
			raise_DocumentOutputSizeUnitChanged(this, EventArgs.Empty);
			raise_DocumentOutputHeightChanged(this, EventArgs.Empty);
			raise_DocumentOutputWidthChanged(this, EventArgs.Empty);
		}
	}

	public unsafe int OutputResolutionUnit
	{
		get
		{
			return Module.GetOutputResolutionUnit(Module.GetUISpecificParameterModel(Module.GetApplicationController()));
		}
		set
		{
			if (value != OutputResolutionUnit)
			{
				Module.SetOutputResolutionUnit(Module.GetUISpecificParameterModel(Module.GetApplicationController()), value);
				OnOutputResolutionUnitChanged();
			}
		}
	}

	/// <summary>
	/// The resolution is shown in this unit, so its binding re-reads it too.
	/// </summary>
	public virtual void OnOutputResolutionUnitChanged()
	{
		if (outputResolutionUnitChanged != null)
		{
			raise_OutputResolutionUnitChanged(this, EventArgs.Empty);
			// Pixel height and width follow as well, so one unit change refreshes up to four
			// bindings.
			raise_OutputResolutionChanged(this, EventArgs.Empty);
			raise_OutputHeightChanged(this, EventArgs.Empty);
			raise_OutputWidthChanged(this, EventArgs.Empty);
		}
	}

	public unsafe bool CropModeIsPhotographerMode
	{
		get
		{
			return Module.GetCropModeIsPhotographerMode(Module.GetUISpecificParameterModel(Module.GetApplicationController()));
		}
		set
		{
			// An equal value writes nothing and raises nothing.
			if (value != CropModeIsPhotographerMode)
			{
				Module.SetCropModeIsPhotographerMode(Module.GetUISpecificParameterModel(Module.GetApplicationController()), value);
				OnCropModeIsPhotographerModeChanged();
			}
		}
	}

	public virtual void OnCropModeIsPhotographerModeChanged()
	{
		if (cropModeIsPhotographerModeChanged != null)
		{
			raise_CropModeIsPhotographerModeChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Refreshes the units, the resolution and the four size bindings (e.g. after a preset or a new
	/// image). The resample flag and crop mode are not announced here.
	/// </summary>
	public void FireEventChangedForAll()
	{
		// Width and height can each be raised up to four times in one call: from the size unit,
		// the resolution unit, the resolution and the final pixel refresh.
		OnOutputSizeUnitChanged();
		OnDocumentOutputSizeUnitChanged();
		OnOutputResolutionUnitChanged();
		OnOutputResolutionChanged();
		FirePixelAndDocumentChangedEvents();
	}

	/// <summary>
	/// The megapixel label follows the pixel size.
	/// </summary>
	private void FirePixelChangedEvents()
	{
		OnOutputHeightChanged();
		OnOutputWidthChanged();
		OnOutputMegaPixelSizeChanged();
	}

	private void FireDocumentChangedEvents()
	{
		OnDocumentOutputHeightChanged();
		OnDocumentOutputWidthChanged();
	}

	/// <summary>
	/// Pixel events come before document events. The width and height setters use this to refresh
	/// every size binding at once.
	/// </summary>
	private void FirePixelAndDocumentChangedEvents()
	{
		FirePixelChangedEvents();
		FireDocumentChangedEvents();
	}

	/// <summary>
	/// Runs before Instance is first read, so bindings never see a null instance.
	/// </summary>
	static WmUISpecificParameterModelDataBindings()
	{
		staticInstance = new WmUISpecificParameterModelDataBindings();
	}

	private WmUISpecificParameterModelDataBindings()
	{
	}

	public event EventHandler OutputWidthChanged
	{
		// Synchronized on an instance accessor locks on this object, so subscribing, unsubscribing
		// and raising are serialized. Handlers run while that lock is held.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			// Combine returns a new delegate, so a raise already in progress keeps its old list.
			outputWidthChanged = (EventHandler)Delegate.Combine(outputWidthChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			outputWidthChanged = (EventHandler)Delegate.Remove(outputWidthChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OutputWidthChanged(object sender, EventArgs e)
	{
		// Checked again under the lock, because the caller's null check ran before the lock was
		// taken.
		if (outputWidthChanged != null)
		{
			outputWidthChanged(sender, e);
		}
	}

	public event EventHandler OutputHeightChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			outputHeightChanged = (EventHandler)Delegate.Combine(outputHeightChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			outputHeightChanged = (EventHandler)Delegate.Remove(outputHeightChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OutputHeightChanged(object sender, EventArgs e)
	{
		if (outputHeightChanged != null)
		{
			outputHeightChanged(sender, e);
		}
	}

	public event EventHandler DocumentOutputWidthChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			documentOutputWidthChanged = (EventHandler)Delegate.Combine(documentOutputWidthChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			documentOutputWidthChanged = (EventHandler)Delegate.Remove(documentOutputWidthChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_DocumentOutputWidthChanged(object sender, EventArgs e)
	{
		if (documentOutputWidthChanged != null)
		{
			documentOutputWidthChanged(sender, e);
		}
	}

	public event EventHandler DocumentOutputHeightChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			documentOutputHeightChanged = (EventHandler)Delegate.Combine(documentOutputHeightChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			documentOutputHeightChanged = (EventHandler)Delegate.Remove(documentOutputHeightChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_DocumentOutputHeightChanged(object sender, EventArgs e)
	{
		if (documentOutputHeightChanged != null)
		{
			documentOutputHeightChanged(sender, e);
		}
	}

	public event EventHandler OutputResolutionChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			outputResolutionChanged = (EventHandler)Delegate.Combine(outputResolutionChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			outputResolutionChanged = (EventHandler)Delegate.Remove(outputResolutionChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OutputResolutionChanged(object sender, EventArgs e)
	{
		if (outputResolutionChanged != null)
		{
			outputResolutionChanged(sender, e);
		}
	}

	public event EventHandler OutputSizeUnitChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			outputSizeUnitChanged = (EventHandler)Delegate.Combine(outputSizeUnitChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			outputSizeUnitChanged = (EventHandler)Delegate.Remove(outputSizeUnitChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OutputSizeUnitChanged(object sender, EventArgs e)
	{
		if (outputSizeUnitChanged != null)
		{
			outputSizeUnitChanged(sender, e);
		}
	}

	public event EventHandler DocumentOutputSizeUnitChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			documentOutputSizeUnitChanged = (EventHandler)Delegate.Combine(documentOutputSizeUnitChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			documentOutputSizeUnitChanged = (EventHandler)Delegate.Remove(documentOutputSizeUnitChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_DocumentOutputSizeUnitChanged(object sender, EventArgs e)
	{
		if (documentOutputSizeUnitChanged != null)
		{
			documentOutputSizeUnitChanged(sender, e);
		}
	}

	public event EventHandler OutputResolutionUnitChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			outputResolutionUnitChanged = (EventHandler)Delegate.Combine(outputResolutionUnitChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			outputResolutionUnitChanged = (EventHandler)Delegate.Remove(outputResolutionUnitChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OutputResolutionUnitChanged(object sender, EventArgs e)
	{
		if (outputResolutionUnitChanged != null)
		{
			outputResolutionUnitChanged(sender, e);
		}
	}

	public event EventHandler CropModeIsPhotographerModeChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			cropModeIsPhotographerModeChanged = (EventHandler)Delegate.Combine(cropModeIsPhotographerModeChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			cropModeIsPhotographerModeChanged = (EventHandler)Delegate.Remove(cropModeIsPhotographerModeChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_CropModeIsPhotographerModeChanged(object sender, EventArgs e)
	{
		if (cropModeIsPhotographerModeChanged != null)
		{
			cropModeIsPhotographerModeChanged(sender, e);
		}
	}

	public event EventHandler OutputMegaPixelSizeChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			outputMegaPixelSizeChanged = (EventHandler)Delegate.Combine(outputMegaPixelSizeChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			outputMegaPixelSizeChanged = (EventHandler)Delegate.Remove(outputMegaPixelSizeChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OutputMegaPixelSizeChanged(object sender, EventArgs e)
	{
		if (outputMegaPixelSizeChanged != null)
		{
			// If a handler throws, later handlers in the list do not run. The exception reaches
			// the setter after the model was already written.
			outputMegaPixelSizeChanged(sender, e);
		}
	}
}
