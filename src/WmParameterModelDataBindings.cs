/*
 * Exposes the sharpening settings of the native parameter model as .NET properties and events
 * through one shared instance, so controls can bind to them. Each getter and setter looks up the
 * model pointer again through the application controller, so no value is cached on the managed
 * side. A setter reads the current value, writes only when the new one differs, and then calls its
 * On... method. That method hands off to a synchronized raise_ method, which invokes the
 * subscribers. FireEventChangedForAll replays the ten notifications without touching the model.
 */
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// The super-resolution, unsharp-mask and edge-enhancement settings, held in the application
/// controller's native parameter model. Each setter writes the model and fires its ...Changed
/// event; whoever changes the model directly must call the matching On... method, or bound
/// controls keep showing the old value.
/// </summary>
internal class WmParameterModelDataBindings
{
	/// <summary>
	/// Each of these ten fields holds the combined delegate list behind the matching public event.
	/// Null means there are no subscribers, which is what the On... methods test before raising.
	/// </summary>
	private EventHandler useSuperResolutionChanged;

	private EventHandler superResolutionRadiusChanged;

	private EventHandler superResolutionThresholdChanged;

	private EventHandler overrideSuperResolutionAutomaticSettingsChanged;

	private EventHandler useUSMChanged;

	private EventHandler usmThresholdChanged;

	private EventHandler usmAmountChanged;

	private EventHandler usmRadiusChanged;

	private EventHandler useEdgeEnhancementChanged;

	private EventHandler edgeEnhancementThresholdChanged;

	/// <summary>
	/// Created once by the static constructor before the type is first used. The constructor is
	/// private, so this stays the only instance that subscribers can attach to.
	/// </summary>
	private static WmParameterModelDataBindings staticInstance;

	static WmParameterModelDataBindings()
	{
		staticInstance = new WmParameterModelDataBindings();
	}

	public static WmParameterModelDataBindings Instance => staticInstance;

	/// <summary>
	/// Resolved on every access rather than stored, so each read or write goes through the
	/// application controller to the current model. A setter that changes a value makes two
	/// lookups: one in the getter it compares against and one for the write.
	/// </summary>
	private static unsafe XParameterModel* Model => Module.GetParameterModel(Module.GetApplicationController());

	public unsafe bool UseSuperResolution
	{
		get
		{
			return Module.GetUseSuperResolution(Model);
		}
		set
		{
			// The model is written and the event raised only when the new value differs from the
			// stored one. Assigning the same value twice therefore notifies once, and a bound
			// control writing back the value it just read causes no further notification.
			if (value != UseSuperResolution)
			{
				// The model is updated before the event, so handlers that read the property back
				// already see the new value.
				Module.SetUseSuperResolution(Model, value);
				OnUseSuperResolutionChanged();
			}
		}
	}

	public unsafe float SuperResolutionRadius
	{
		get
		{
			return Module.GetSuperResolutionRadius(Model);
		}
		set
		{
			// Floats are compared exactly: 1.5 against a stored 1.5 does nothing, but 1.5 against
			// 1.50001 writes and notifies.
			if (value != SuperResolutionRadius)
			{
				Module.SetSuperResolutionRadius(Model, value);
				OnSuperResolutionRadiusChanged();
			}
		}
	}

	public unsafe float SuperResolutionThreshold
	{
		get
		{
			return Module.GetSuperResolutionThreshold(Model);
		}
		set
		{
			if (value != SuperResolutionThreshold)
			{
				Module.SetSuperResolutionThreshold(Model, value);
				OnSuperResolutionThresholdChanged();
			}
		}
	}

	/// <summary>
	/// Has no change event: the panel reads it when it binds.
	/// </summary>
	public unsafe int SuperResolutionQuality
	{
		get
		{
			return Module.GetSuperResolutionQuality(Model);
		}
		set
		{
			// Written unconditionally, so repeating the same value still calls into the model, and
			// no event follows either way.
			Module.SetSuperResolutionQuality(Model, value);
		}
	}

	public unsafe bool UseUSM
	{
		get
		{
			return Module.GetUseUSM(Model);
		}
		set
		{
			if (value != UseUSM)
			{
				Module.SetUseUSM(Model, value);
				OnUseUSMChanged();
			}
		}
	}

	public unsafe float USMAmount
	{
		get
		{
			return Module.GetUSMAmount(Model);
		}
		set
		{
			if (value != USMAmount)
			{
				Module.SetUSMAmount(Model, value);
				OnUSMAmountChanged();
			}
		}
	}

	public unsafe float USMRadius
	{
		get
		{
			return Module.GetUSMRadius(Model);
		}
		set
		{
			if (value != USMRadius)
			{
				Module.SetUSMRadius(Model, value);
				OnUSMRadiusChanged();
			}
		}
	}

	public unsafe float USMThreshold
	{
		get
		{
			return Module.GetUSMThreshold(Model);
		}
		set
		{
			if (value != USMThreshold)
			{
				Module.SetUSMThreshold(Model, value);
				OnUSMThresholdChanged();
			}
		}
	}

	public unsafe bool UseEdgeEnhancement
	{
		get
		{
			return Module.GetUseEdgeEnhancement(Model);
		}
		set
		{
			if (value != UseEdgeEnhancement)
			{
				Module.SetUseEdgeEnhancement(Model, value);
				OnUseEdgeEnhancementChanged();
			}
		}
	}

	public unsafe float EdgeEnhancementThreshold
	{
		get
		{
			return Module.GetEdgeEnhancementThreshold(Model);
		}
		set
		{
			if (value != EdgeEnhancementThreshold)
			{
				Module.SetEdgeEnhancementThreshold(Model, value);
				OnEdgeEnhancementThresholdChanged();
			}
		}
	}

	/// <summary>
	/// Returns at once when nobody has subscribed. Otherwise it passes this instance as sender with
	/// empty arguments, so handlers must read the property to learn the new value.
	/// </summary>
	public virtual void OnUseSuperResolutionChanged()
	{
		if (useSuperResolutionChanged != null)
		{
			raise_UseSuperResolutionChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnSuperResolutionRadiusChanged()
	{
		if (superResolutionRadiusChanged != null)
		{
			raise_SuperResolutionRadiusChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnSuperResolutionThresholdChanged()
	{
		if (superResolutionThresholdChanged != null)
		{
			raise_SuperResolutionThresholdChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// No setter in this class calls this. The event is raised only here, either directly or
	/// through FireEventChangedForAll.
	/// </summary>
	public virtual void OnOverrideSuperResolutionAutomaticSettingsChanged()
	{
		if (overrideSuperResolutionAutomaticSettingsChanged != null)
		{
			raise_OverrideSuperResolutionAutomaticSettingsChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnUseUSMChanged()
	{
		if (useUSMChanged != null)
		{
			raise_UseUSMChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnUSMThresholdChanged()
	{
		if (usmThresholdChanged != null)
		{
			raise_USMThresholdChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnUSMAmountChanged()
	{
		if (usmAmountChanged != null)
		{
			raise_USMAmountChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnUSMRadiusChanged()
	{
		if (usmRadiusChanged != null)
		{
			raise_USMRadiusChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnUseEdgeEnhancementChanged()
	{
		if (useEdgeEnhancementChanged != null)
		{
			raise_UseEdgeEnhancementChanged(this, EventArgs.Empty);
		}
	}

	public virtual void OnEdgeEnhancementThresholdChanged()
	{
		if (edgeEnhancementThresholdChanged != null)
		{
			raise_EdgeEnhancementThresholdChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Raises all ten events in reverse declaration order, each only when it has subscribers. It
	/// neither reads nor writes the model, so its only effect is that bound controls re-read their
	/// properties.
	/// </summary>
	public void FireEventChangedForAll()
	{
		OnEdgeEnhancementThresholdChanged();
		OnUseEdgeEnhancementChanged();
		OnUSMRadiusChanged();
		OnUSMAmountChanged();
		OnUSMThresholdChanged();
		OnUseUSMChanged();
		OnOverrideSuperResolutionAutomaticSettingsChanged();
		OnSuperResolutionThresholdChanged();
		OnSuperResolutionRadiusChanged();
		OnUseSuperResolutionChanged();
	}

	/// <summary>
	/// Private, so Instance is the only object of this type.
	/// </summary>
	private WmParameterModelDataBindings()
	{
	}

	public event EventHandler UseSuperResolutionChanged
	{
		// Synchronized on an instance accessor locks on the object itself. Adding, removing and
		// raising these events are therefore serialized against one another.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			// Delegate.Combine builds a new delegate, so a raise already in progress keeps the
			// list it started with. Combining with a null field yields just the new handler.
			useSuperResolutionChanged = (EventHandler)Delegate.Combine(useSuperResolutionChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			// Removing a handler that was never added leaves the list unchanged. Removing the last
			// one sets the field back to null.
			useSuperResolutionChanged = (EventHandler)Delegate.Remove(useSuperResolutionChanged, value);
		}
	}

	/// <summary>
	/// Handlers run while the instance lock is held, so a subscribe or raise from another thread
	/// waits until this call returns. Handlers on the same thread can still subscribe or set
	/// properties, because the lock is reentrant.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_UseSuperResolutionChanged(object sender, EventArgs e)
	{
		// Checked again under the lock, because the check in the On... method ran before the lock
		// was taken and the last subscriber may have left in between.
		if (useSuperResolutionChanged != null)
		{
			useSuperResolutionChanged(sender, e);
		}
	}

	public event EventHandler SuperResolutionRadiusChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			superResolutionRadiusChanged = (EventHandler)Delegate.Combine(superResolutionRadiusChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			superResolutionRadiusChanged = (EventHandler)Delegate.Remove(superResolutionRadiusChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_SuperResolutionRadiusChanged(object sender, EventArgs e)
	{
		if (superResolutionRadiusChanged != null)
		{
			superResolutionRadiusChanged(sender, e);
		}
	}

	public event EventHandler SuperResolutionThresholdChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			superResolutionThresholdChanged = (EventHandler)Delegate.Combine(superResolutionThresholdChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			superResolutionThresholdChanged = (EventHandler)Delegate.Remove(superResolutionThresholdChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_SuperResolutionThresholdChanged(object sender, EventArgs e)
	{
		if (superResolutionThresholdChanged != null)
		{
			superResolutionThresholdChanged(sender, e);
		}
	}

	public event EventHandler OverrideSuperResolutionAutomaticSettingsChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			overrideSuperResolutionAutomaticSettingsChanged = (EventHandler)Delegate.Combine(overrideSuperResolutionAutomaticSettingsChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			overrideSuperResolutionAutomaticSettingsChanged = (EventHandler)Delegate.Remove(overrideSuperResolutionAutomaticSettingsChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OverrideSuperResolutionAutomaticSettingsChanged(object sender, EventArgs e)
	{
		if (overrideSuperResolutionAutomaticSettingsChanged != null)
		{
			overrideSuperResolutionAutomaticSettingsChanged(sender, e);
		}
	}

	public event EventHandler UseUSMChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			useUSMChanged = (EventHandler)Delegate.Combine(useUSMChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			useUSMChanged = (EventHandler)Delegate.Remove(useUSMChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_UseUSMChanged(object sender, EventArgs e)
	{
		if (useUSMChanged != null)
		{
			useUSMChanged(sender, e);
		}
	}

	public event EventHandler USMThresholdChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			usmThresholdChanged = (EventHandler)Delegate.Combine(usmThresholdChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			usmThresholdChanged = (EventHandler)Delegate.Remove(usmThresholdChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_USMThresholdChanged(object sender, EventArgs e)
	{
		if (usmThresholdChanged != null)
		{
			usmThresholdChanged(sender, e);
		}
	}

	public event EventHandler USMAmountChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			usmAmountChanged = (EventHandler)Delegate.Combine(usmAmountChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			usmAmountChanged = (EventHandler)Delegate.Remove(usmAmountChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_USMAmountChanged(object sender, EventArgs e)
	{
		if (usmAmountChanged != null)
		{
			usmAmountChanged(sender, e);
		}
	}

	public event EventHandler USMRadiusChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			usmRadiusChanged = (EventHandler)Delegate.Combine(usmRadiusChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			usmRadiusChanged = (EventHandler)Delegate.Remove(usmRadiusChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_USMRadiusChanged(object sender, EventArgs e)
	{
		if (usmRadiusChanged != null)
		{
			usmRadiusChanged(sender, e);
		}
	}

	public event EventHandler UseEdgeEnhancementChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			useEdgeEnhancementChanged = (EventHandler)Delegate.Combine(useEdgeEnhancementChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			useEdgeEnhancementChanged = (EventHandler)Delegate.Remove(useEdgeEnhancementChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_UseEdgeEnhancementChanged(object sender, EventArgs e)
	{
		if (useEdgeEnhancementChanged != null)
		{
			useEdgeEnhancementChanged(sender, e);
		}
	}

	/// <summary>
	/// The same add, remove and raise pattern repeats for each of the ten events; only the backing
	/// field differs.
	/// </summary>
	public event EventHandler EdgeEnhancementThresholdChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			edgeEnhancementThresholdChanged = (EventHandler)Delegate.Combine(edgeEnhancementThresholdChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			edgeEnhancementThresholdChanged = (EventHandler)Delegate.Remove(edgeEnhancementThresholdChanged, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_EdgeEnhancementThresholdChanged(object sender, EventArgs e)
	{
		if (edgeEnhancementThresholdChanged != null)
		{
			// If a handler throws, the later handlers in the list do not run. The exception then
			// reaches the setter after the model has already been written.
			edgeEnhancementThresholdChanged(sender, e);
		}
	}
}
