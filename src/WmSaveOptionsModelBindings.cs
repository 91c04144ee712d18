/*
 * Exposes the save options reached through Module.GetSaveOptions(Module.GetSettings()) as one
 * shared object with change events, suited to data binding. Each getter fetches the settings and
 * save options again and reads one value. Each setter first reads the current value, writes only
 * when the new one differs, and then raises events. Writing the output filename, scheme directory,
 * prefix, suffix or numbered base name raises one shared group of ten filename events, while the
 * two scheme flags and the bit depth each raise only their own event. The derived properties split
 * OutputFilename on its last backslash or period on every read, and subscribing and raising are
 * serialized by a lock on the instance.
 */
using System;

partial class WmSaveOptionsModelBindings
{
    /// <summary>
    /// Returns the one instance built by the static constructor, which runs before any member of
    /// the type is first used, so this never returns null.
    /// </summary>
    public static WmSaveOptionsModelBindings Instance
    {
        get
        {
            return staticInstance;
        }
    }
    /// <summary>
    /// use either unique filenames or numbered filenames.
    /// </summary>
    public unsafe bool UseUniqueFilename
    {
        // Both accessors marshal the bool as a single byte (U1) rather than the default four-byte
        // form.
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            // Nothing is cached in this class, so a change made elsewhere through Module shows up
            // on the next read.
            return Module.GetUseUniqueFilename(Module.GetSaveOptions(Module.GetSettings()));
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            // The comparison costs one extra read. Assigning the current value does nothing and
            // raises no event, so a handler that writes back the value it was just told about does
            // not set off another notification.
            if(value != UseUniqueFilename)
            {
                Module.SetUseUniqueFilename(Module.GetSaveOptions(Module.GetSettings()), value);
                // Only UseUniqueFilenameChanged is raised here. Listeners of the filename group or
                // of UseNumberedFilenameSchemeChanged get no notification from this write.
                OnUseUniqueFilenameChanged();
            }
        }
    }
    /// <summary>
    /// use either unique filenames or numbered filenames.
    /// </summary>
    public virtual void OnUseUniqueFilenameChanged()
    {
        // The field is checked here without the lock and checked again inside
        // raise_UseUniqueFilenameChanged under the lock; the second check is the one that holds if
        // the last handler is removed in between. Because the method is virtual, an override can
        // change or suppress the notification.
        if(null != useUniqueFilenameChanged) raise_UseUniqueFilenameChanged(this, System.EventArgs.Empty);
    }
    /// <summary>
    /// use either unique filenames or numbered filenames.
    /// </summary>
    public unsafe bool UseNumberedFilenameScheme
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            return Module.GetUseNumberedFilenameScheme(Module.GetSaveOptions(Module.GetSettings()));
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            // only do work if the value is new
            if(value != UseNumberedFilenameScheme)
            {
                // set the new value
                Module.SetUseNumberedFilenameScheme(Module.GetSaveOptions(Module.GetSettings()), value);
                // update all the dependants
                OnUseNumberedFilenameSchemeChanged();
            }
        }
    }
    /// <summary>
    /// use either unique filenames or numbered filenames.
    /// </summary>
    public virtual void OnUseNumberedFilenameSchemeChanged()
    {
        // Raised only by the UseNumberedFilenameScheme setter; FireEventChangedForAll does not
        // reach it.
        if(null != useNumberedFilenameSchemeChanged) raise_UseNumberedFilenameSchemeChanged(this, System.EventArgs.Empty);
    }
    /// <summary>
    /// 8 or 16 bits per channel; 0 matches the source image.
    /// </summary>
    public unsafe int OutputBitDepth
    {
        get
        {
            // Returns whatever int Module holds. A stored 0 comes back as 0 and is not turned into
            // the source image's depth here.
            return Module.GetOutputBitDepth(Module.GetSaveOptions(Module.GetSettings()));
        }
        set
        {
            // No range check is made before SetOutputBitDepth, so any int that differs from the
            // current value is written and announced.
            if(value != OutputBitDepth)
            {
                Module.SetOutputBitDepth(Module.GetSaveOptions(Module.GetSettings()), value);
                OnOutputBitDepthChanged();
            }
        }
    }
    public virtual void OnOutputBitDepthChanged()
    {
        if(null != outputBitDepthChanged) raise_OutputBitDepthChanged(this, System.EventArgs.Empty);
    }
    /// <summary>
    /// The output filename with its directory path; empty until one is chosen. Never null.
    /// </summary>
    public unsafe string OutputFilename
    {
        get
        {
            // The summary's never-null promise matters to the derived properties below, which call
            // LastIndexOf on this result without checking for null.
            return Module.GetOutputFilename(Module.GetSaveOptions(Module.GetSettings()));
        }
        set
        {
            // String != compares by value, so assigning an equal but separate string object does
            // nothing.
            if(value != OutputFilename)
            {
                Module.SetOutputFilename(Module.GetSaveOptions(Module.GetSettings()), value);
                // Raises all ten filename events, not just OutputFilenameChanged, because several
                // of them describe values derived from OutputFilename by the properties below.
                OnAnythingToDoWithFilenamesChanged();
            }
        }
    }
    /// <summary>
    /// The directory that the filename schemes write to.
    /// </summary>
    public unsafe string SchemeDirectory
    {
        get
        {
            return Module.GetSchemeDirectory(Module.GetSaveOptions(Module.GetSettings()));
        }
        set
        {
            if(value != SchemeDirectory)
            {
                Module.SetSchemeDirectory(Module.GetSaveOptions(Module.GetSettings()), value);
                // Raises the same full group as the OutputFilename setter, so a handler cannot
                // tell from the event which of the five filename properties changed.
                OnAnythingToDoWithFilenamesChanged();
            }
        }
    }
    /// <summary>
    /// Base filename stored in the save options; it reads and writes through the current save
    /// options like the other strings and raises the full filename group on change.
    /// </summary>
    public unsafe string NumberedBaseFilename
    {
        get
        {
            return Module.GetNumberedBaseFilename(Module.GetSaveOptions(Module.GetSettings()));
        }
        set
        {
            if(value != NumberedBaseFilename)
            {
                Module.SetNumberedBaseFilename(Module.GetSaveOptions(Module.GetSettings()), value);
                OnAnythingToDoWithFilenamesChanged();
            }
        }
    }
    /// <summary>
    /// Prefix stored in the save options, read and written the same way; a change raises the full
    /// filename group.
    /// </summary>
    public unsafe string SchemeFilenamePrefix
    {
        get
        {
            return Module.GetSchemeFilenamePrefix(Module.GetSaveOptions(Module.GetSettings()));
        }
        set
        {
            if(value != SchemeFilenamePrefix)
            {
                Module.SetSchemeFilenamePrefix(Module.GetSaveOptions(Module.GetSettings()), value);
                OnAnythingToDoWithFilenamesChanged();
            }
        }
    }
    /// <summary>
    /// Suffix stored in the save options; it follows the same compare, write and notify steps as
    /// the prefix.
    /// </summary>
    public unsafe string SchemeFilenameSuffix
    {
        get
        {
            return Module.GetSchemeFilenameSuffix(Module.GetSaveOptions(Module.GetSettings()));
        }
        set
        {
            if(value != SchemeFilenameSuffix)
            {
                Module.SetSchemeFilenameSuffix(Module.GetSaveOptions(Module.GetSettings()), value);
                OnAnythingToDoWithFilenamesChanged();
            }
        }
    }
    public string OutputFilenameWithoutPath
    {
        // Only backslash counts as a separator. For "C:\out\img.png" the last backslash is at
        // index 6, so Substring(7, 14 - 6 - 1) gives "img.png". A path ending in a backslash gives
        // "", and a name with no backslash, including the empty string, is returned whole.
        get
        {
            // get the output filename including the directory path
            string output = OutputFilename;
            // find the last slash in the path
            int lastSlashIndex = output.LastIndexOf('\\');
            // remove the path from the filename
            if(-1 != lastSlashIndex)
                return output.Substring(lastSlashIndex + 1, output.Length - lastSlashIndex - 1);
            else
                return output;
        }
    }
    public string OutputPathWithoutFilename
    {
        // For "C:\out\img.png" this returns "C:\out" with no trailing backslash, and for
        // "C:\img.png" it returns "C:". An empty OutputFilename comes back empty.
        get
        {
            // get the output filename including the directory path
            string output = OutputFilename;
            // find the last slash in the path
            int lastSlashIndex = output.LastIndexOf('\\');
            // remove the filename (and keep only the path) to the filename
            if(-1 != lastSlashIndex)
                return output.Substring(0, lastSlashIndex);
            else
                // this should be an error because path should never equal whole filename
                // but this shouldn't happen
                return output;
        }
    }
    /// <summary>
    /// The period is searched for in the full path, so the directory stays in the result.
    /// "C:\out\img.png" gives "C:\out\img", and "a.tar.gz" gives "a.tar".
    /// </summary>
    public string OutputFilenameWithoutExtension
    {
        // A trailing period, as in "img.", gives "img", and an empty OutputFilename comes back
        // empty.
        get
        {
            // get the output filename including the directory path
            string output = OutputFilename;
            // find the position of the period before the file extension
            int lastPeriodIndex = output.LastIndexOf('.');
            // remove the extension
            if(-1 != lastPeriodIndex)
                return output.Substring(0, lastPeriodIndex);
            else
                // this should be an error because extension should never equal whole filename
                // but this shouldn't happen
                return output;
        }
    }
    public string OutputFilenameExtension
    {
        // For "C:\out\img.png" the last period is at index 10, so Substring(11, 14 - 10 - 1) gives
        // "png" without the dot. A trailing period gives "", and "a.tar.gz" gives only "gz".
        get
        {
            // get the output filename including the directory path
            string output = OutputFilename;
            // find the position of the period before the file extension
            int lastPeriodIndex = output.LastIndexOf('.');
            // keep only the extension (without the period)
            if(-1 != lastPeriodIndex)
                return output.Substring(lastPeriodIndex + 1, output.Length - lastPeriodIndex - 1);
            else
                // this should be an error because extension should never equal whole filename
                // but this shouldn't happen
                return output;
        }
    }
    /// <summary>
    /// Raises only the filename group through OnAnythingToDoWithFilenamesChanged.
    /// UseUniqueFilenameChanged, UseNumberedFilenameSchemeChanged and OutputBitDepthChanged are not
    /// raised. Calling it makes listeners of that group reread even when none of the setters here
    /// was used.
    /// </summary>
    public void FireEventChangedForAll()
    {
        OnAnythingToDoWithFilenamesChanged();
    }
    /// <summary>
    /// Raises the ten events in the order listed, each only when it has handlers. Nothing here
    /// catches exceptions, so a handler that throws stops the events after it from being raised.
    /// Each raise_ call takes the lock on its own, so subscriptions can change between two of them.
    /// </summary>
    private void OnAnythingToDoWithFilenamesChanged()
    {
        if(null != outputFilenameChanged) raise_OutputFilenameChanged(this, System.EventArgs.Empty);
        if(null != uniqueFilenameWithoutPathChanged) raise_UniqueFilenameWithoutPathChanged(this, System.EventArgs.Empty);
        if(null != outputPathWithoutFilenameChanged) raise_OutputPathWithoutFilenameChanged(this, System.EventArgs.Empty);
        if(null != filenameWithoutExtensionChanged) raise_FilenameWithoutExtensionChanged(this, System.EventArgs.Empty);
        if(null != filenameExtensionChanged) raise_FilenameExtensionChanged(this, System.EventArgs.Empty);
        if(null != schemeDirectoryChanged) raise_SchemeDirectoryChanged(this, System.EventArgs.Empty);
        if(null != schemeFilenamePrefixChanged) raise_SchemeFilenamePrefixChanged(this, System.EventArgs.Empty);
        if(null != schemeFilenameSuffixChanged) raise_SchemeFilenameSuffixChanged(this, System.EventArgs.Empty);
        if(null != numberedBaseFilenameChanged) raise_NumberedBaseFilenameChanged(this, System.EventArgs.Empty);
        // DefaultOutputDirectoryChanged is raised only from here; no setter in this class raises
        // it directly.
        if(null != defaultOutputDirectoryChanged) raise_DefaultOutputDirectoryChanged(this, System.EventArgs.Empty);
    }
    /// <summary>
    /// Runs once, before the first use of the type, so the instance is created exactly once per
    /// application domain and Instance needs no locking.
    /// </summary>
    static WmSaveOptionsModelBindings()
    {
        // this is a singleton, equal to exactly one static instance.
        staticInstance = new WmSaveOptionsModelBindings();
    }
    /// <summary>
    /// Private, so code outside the class cannot create a second instance. All option values live
    /// behind Module, and this object holds only the handler lists.
    /// </summary>
    private WmSaveOptionsModelBindings()
    {
    }
    /// <summary>
    /// Synchronized locks on this instance for the whole call, the same lock the event add and
    /// remove accessors take, so a handler list cannot change while it is being invoked. Handlers
    /// run with that lock held. The lock is reentrant, so a handler may subscribe or unsubscribe on
    /// its own thread, but other threads doing so wait until the handlers return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_UseUniqueFilenameChanged(object sender, System.EventArgs e)
    {
        // The null check is repeated under the lock because the caller's check was made without
        // it.
        if(useUniqueFilenameChanged != null) useUniqueFilenameChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_UseNumberedFilenameSchemeChanged(object sender, System.EventArgs e)
    {
        if(useNumberedFilenameSchemeChanged != null) useNumberedFilenameSchemeChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_OutputBitDepthChanged(object sender, System.EventArgs e)
    {
        if(outputBitDepthChanged != null) outputBitDepthChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_OutputFilenameChanged(object sender, System.EventArgs e)
    {
        if(outputFilenameChanged != null) outputFilenameChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_UniqueFilenameWithoutPathChanged(object sender, System.EventArgs e)
    {
        if(uniqueFilenameWithoutPathChanged != null) uniqueFilenameWithoutPathChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_OutputPathWithoutFilenameChanged(object sender, System.EventArgs e)
    {
        if(outputPathWithoutFilenameChanged != null) outputPathWithoutFilenameChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_FilenameWithoutExtensionChanged(object sender, System.EventArgs e)
    {
        if(filenameWithoutExtensionChanged != null) filenameWithoutExtensionChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_FilenameExtensionChanged(object sender, System.EventArgs e)
    {
        if(filenameExtensionChanged != null) filenameExtensionChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_SchemeDirectoryChanged(object sender, System.EventArgs e)
    {
        if(schemeDirectoryChanged != null) schemeDirectoryChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_SchemeFilenamePrefixChanged(object sender, System.EventArgs e)
    {
        if(schemeFilenamePrefixChanged != null) schemeFilenamePrefixChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_SchemeFilenameSuffixChanged(object sender, System.EventArgs e)
    {
        if(schemeFilenameSuffixChanged != null) schemeFilenameSuffixChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_NumberedBaseFilenameChanged(object sender, System.EventArgs e)
    {
        if(numberedBaseFilenameChanged != null) numberedBaseFilenameChanged(sender, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected void raise_DefaultOutputDirectoryChanged(object sender, System.EventArgs e)
    {
        // Every call in this class passes this as sender and EventArgs.Empty, so handlers get no
        // detail about what changed and must reread the properties.
        if(defaultOutputDirectoryChanged != null) defaultOutputDirectoryChanged(sender, e);
    }
    /// <summary>
    /// Backing delegate for UseUniqueFilenameChanged. It is null while no handler is subscribed,
    /// and every null check before raising depends on that.
    /// </summary>
    private System.EventHandler useUniqueFilenameChanged;
    public event System.EventHandler UseUniqueFilenameChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            // Delegate.Combine returns value itself when the field is null, so the first
            // subscription just stores it. Adding the same handler twice makes it run twice.
            useUniqueFilenameChanged = (System.EventHandler)System.Delegate.Combine(useUniqueFilenameChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            // Delegate.Remove drops the last matching occurrence and returns null once the list is
            // empty. Removing a handler that was never added leaves the field unchanged.
            useUniqueFilenameChanged = (System.EventHandler)System.Delegate.Remove(useUniqueFilenameChanged, value);
        }
    }
    private System.EventHandler useNumberedFilenameSchemeChanged;
    public event System.EventHandler UseNumberedFilenameSchemeChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            useNumberedFilenameSchemeChanged = (System.EventHandler)System.Delegate.Combine(useNumberedFilenameSchemeChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            useNumberedFilenameSchemeChanged = (System.EventHandler)System.Delegate.Remove(useNumberedFilenameSchemeChanged, value);
        }
    }
    /// <summary>
    /// Same pattern as above: one private backing delegate for each public event, with add and
    /// remove locked on this instance.
    /// </summary>
    private System.EventHandler outputBitDepthChanged;
    public event System.EventHandler OutputBitDepthChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            outputBitDepthChanged = (System.EventHandler)System.Delegate.Combine(outputBitDepthChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            outputBitDepthChanged = (System.EventHandler)System.Delegate.Remove(outputBitDepthChanged, value);
        }
    }
    private System.EventHandler outputFilenameChanged;
    public event System.EventHandler OutputFilenameChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            outputFilenameChanged = (System.EventHandler)System.Delegate.Combine(outputFilenameChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            outputFilenameChanged = (System.EventHandler)System.Delegate.Remove(outputFilenameChanged, value);
        }
    }
    private System.EventHandler uniqueFilenameWithoutPathChanged;
    public event System.EventHandler UniqueFilenameWithoutPathChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            uniqueFilenameWithoutPathChanged = (System.EventHandler)System.Delegate.Combine(uniqueFilenameWithoutPathChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            uniqueFilenameWithoutPathChanged = (System.EventHandler)System.Delegate.Remove(uniqueFilenameWithoutPathChanged, value);
        }
    }
    private System.EventHandler outputPathWithoutFilenameChanged;
    public event System.EventHandler OutputPathWithoutFilenameChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            outputPathWithoutFilenameChanged = (System.EventHandler)System.Delegate.Combine(outputPathWithoutFilenameChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            outputPathWithoutFilenameChanged = (System.EventHandler)System.Delegate.Remove(outputPathWithoutFilenameChanged, value);
        }
    }
    private System.EventHandler filenameWithoutExtensionChanged;
    public event System.EventHandler FilenameWithoutExtensionChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            filenameWithoutExtensionChanged = (System.EventHandler)System.Delegate.Combine(filenameWithoutExtensionChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            filenameWithoutExtensionChanged = (System.EventHandler)System.Delegate.Remove(filenameWithoutExtensionChanged, value);
        }
    }
    private System.EventHandler filenameExtensionChanged;
    public event System.EventHandler FilenameExtensionChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            filenameExtensionChanged = (System.EventHandler)System.Delegate.Combine(filenameExtensionChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            filenameExtensionChanged = (System.EventHandler)System.Delegate.Remove(filenameExtensionChanged, value);
        }
    }
    private System.EventHandler schemeDirectoryChanged;
    public event System.EventHandler SchemeDirectoryChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            schemeDirectoryChanged = (System.EventHandler)System.Delegate.Combine(schemeDirectoryChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            schemeDirectoryChanged = (System.EventHandler)System.Delegate.Remove(schemeDirectoryChanged, value);
        }
    }
    private System.EventHandler schemeFilenamePrefixChanged;
    public event System.EventHandler SchemeFilenamePrefixChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            schemeFilenamePrefixChanged = (System.EventHandler)System.Delegate.Combine(schemeFilenamePrefixChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            schemeFilenamePrefixChanged = (System.EventHandler)System.Delegate.Remove(schemeFilenamePrefixChanged, value);
        }
    }
    private System.EventHandler schemeFilenameSuffixChanged;
    public event System.EventHandler SchemeFilenameSuffixChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            schemeFilenameSuffixChanged = (System.EventHandler)System.Delegate.Combine(schemeFilenameSuffixChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            schemeFilenameSuffixChanged = (System.EventHandler)System.Delegate.Remove(schemeFilenameSuffixChanged, value);
        }
    }
    private System.EventHandler numberedBaseFilenameChanged;
    public event System.EventHandler NumberedBaseFilenameChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            numberedBaseFilenameChanged = (System.EventHandler)System.Delegate.Combine(numberedBaseFilenameChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            numberedBaseFilenameChanged = (System.EventHandler)System.Delegate.Remove(numberedBaseFilenameChanged, value);
        }
    }
    /// <summary>
    /// This event has no property of its own in this class, so listeners hear it only as part of
    /// the filename group.
    /// </summary>
    private System.EventHandler defaultOutputDirectoryChanged;
    public event System.EventHandler DefaultOutputDirectoryChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            defaultOutputDirectoryChanged = (System.EventHandler)System.Delegate.Combine(defaultOutputDirectoryChanged, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            defaultOutputDirectoryChanged = (System.EventHandler)System.Delegate.Remove(defaultOutputDirectoryChanged, value);
        }
    }
    /// <summary>
    /// Assigned once in the static constructor and never reassigned in this class; Instance returns
    /// it.
    /// </summary>
    private static WmSaveOptionsModelBindings staticInstance;
}
