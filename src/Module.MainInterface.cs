/*
 * Bridges native controller structures, reached through raw pointers and fixed byte offsets, to
 * the managed WinForms side of the interface. The interface forwarders find the main form through
 * the GCHandle kept in the controller's formRoot and call one form method each. The
 * GcRootConstruct and GcRootDestroy pairs own those handles, which are stored as 32-bit integers
 * in the root slots, so a slot must be filled before any read and freed exactly once. The
 * remaining helpers work on two-word shared pointers (object pointer at offset 0, counted base at
 * +4) and on three-word vectors whose words sit at +4, +8 and +0xc.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualC;
using SizeFixer;

internal partial class Module
{
    /// <summary>
    /// Returns false for every controller, and never reads the pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ryd(XListControllerForComboBoxSupportBase* controller)
    {
        return false;
    }

    /// <summary>
    /// Clears a shared-pointer holder that is nested inside the object passed in.
    /// </summary>
    public static unsafe void ryh(std.SharedPtrHolder* holder)
    {
        uint count;
        std.SharedPtrHolder* inner;
        // The nested holder begins 4 bytes in, so its counted-base word ends up 8 bytes past
        // holder.
        inner = (std.SharedPtrHolder*)((nint)holder + 4);
        // This word is the control-block pointer; zero means the holder is empty.
        count = (uint)(*(int*)((nint)inner + 4));
        // An empty holder skips apnx, so a zeroed holder can go through this without touching any
        // control block.
        if (count != 0)
        {
            apnx((boost.detail.sp_counted_base*)count);
        }
    }

    /// <summary>
    /// Forwards to ryk after reinterpreting the pointer, which works only while the combo-box
    /// support part sits at offset 0 of this controller.
    /// </summary>
    public static unsafe void ryn(XListControllerForComboBoxSupport* controller)
    {
        ryk((WListControllerForComboBoxSupportBase*)controller);
    }

    /// <summary>
    /// Returns false for every output-size preset list controller; it is the opposite of ryq.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ryp(XOutputSizePresetListController* controller)
    {
        return false;
    }

    /// <summary>
    /// Returns true for every output-size preset list controller, whatever the pointer is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ryq(XOutputSizePresetListController* controller)
    {
        return true;
    }

    /// <summary>
    /// Shares ryk with ryn and ryx by casting the controller to the combo-box support base at
    /// offset 0.
    /// </summary>
    public static unsafe void rys(XOutputSizePresetListController* controller)
    {
        ryk((WListControllerForComboBoxSupportBase*)controller);
    }

    /// <summary>
    /// Returns true for every parameter preset list controller; ryv returns the opposite.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ryu(XParameterPresetListController* controller)
    {
        return true;
    }

    /// <summary>
    /// Returns false for every parameter preset list controller, whatever the pointer is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ryv(XParameterPresetListController* controller)
    {
        return false;
    }

    /// <summary>
    /// Forwards to ryk in the same way as ryn and rys.
    /// </summary>
    public static unsafe void ryx(XParameterPresetListController* controller)
    {
        ryk((WListControllerForComboBoxSupportBase*)controller);
    }

    /// <summary>
    /// Runs two steps on the inner part of the handler, which starts 20 bytes in.
    /// </summary>
    public static unsafe void rzb(WParameterPanelSuperResolutionMessageHandler* handler)
    {
        WParameterPanelSuperResolutionMessageHandler* inner;

        // Both calls below get this inner address, not the handler's own address.
        inner = (WParameterPanelSuperResolutionMessageHandler*)((nint)handler + 20);
        // rzc runs before rxm, and sej keeps the same order with sek and rxm.
        rzc(inner);
        rxm((XSpecificMessagesHandler*)inner);
    }

    /// <summary>
    /// Empties the text stored 12 bytes into the ticket and frees its heap block when it has one.
    /// </summary>
    public static unsafe void rzd(XPermissionTicket* ticket)
    {
        XPermissionTicket* text;
        // Every offset below is counted from this inner address, not from the ticket.
        text = (XPermissionTicket*)((nint)ticket + 12);
        // Only a word at +0x18 greater than 15 makes the word at +4 be deleted. With 15 or less,
        // nothing is freed.
        if (0xf < (uint)(*(int*)((nint)text + 0x18)))
        {
            delete((void*)(*(int*)((nint)text + 4)));
        }
        *(int*)((nint)text + 0x18) = 0xf;
        *(int*)((nint)text + 0x14) = 0;
        *(sbyte*)((nint)text + 4) = 0;
    }

    /// <summary>
    /// Reads one byte 8 bytes into the ticket and returns true only when it is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool rze(XPermissionTicket* ticket)
    {
        return *(byte*)((nint)ticket + 8) == 0;
    }

    /// <summary>
    /// Reads one byte 0x28 bytes into the ticket; any nonzero value gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool rzf(XPermissionTicket* ticket)
    {
        return *(byte*)((nint)ticket + 0x28) != 0;
    }

    /// <summary>
    /// Every forwarder from here down to GetNavigatorSize follows the same pattern: it resolves the
    /// form and makes a single call on it. SetMainWindowText and ShouldUseSmallFonts are the
    /// exceptions.
    /// </summary>
    public static unsafe void ShowOutputProcessListForm(WMainInterfaceController* controller)
    {
        // The main form is reached through the GCHandle in the controller's formRoot, a 32-bit
        // value at offset 0x3c. A zero value makes the conversion throw InvalidOperationException, and a
        // target that is not a WmSizeFixerApplicationForm throws InvalidCastException. The handle
        // must therefore be set before any of these forwarders runs and freed only after the last
        // one.
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.ShowOutputProcessListForm();
    }

    /// <summary>
    /// The enabled flag arrives marshalled as a one-byte bool and is passed on to the form
    /// unchanged.
    /// </summary>
    public static unsafe void ChangeEnableStateOfParameterTabPanels(WMainInterfaceController* controller, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.ChangeEnableStateOfParameterTabPanels(enabled);
    }

    public static unsafe void ChangeVisibleStateOfParameterTabPanels(WMainInterfaceController* controller, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.ChangeVisibleStateOfParameterTabPanels(visible);
    }

    public static unsafe void ClearAllParameterTabPanels(WMainInterfaceController* controller)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.ClearAllParameterTabPanels();
    }

    /// <summary>
    /// The answer comes entirely from the form, and it returns as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ParameterTabsAreAllEmpty(WMainInterfaceController* controller)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        return form.ParameterTabsAreAllEmpty();
    }

    public static unsafe void ChangeParameterDisplayToShowSaveOptionsTab(WMainInterfaceController* controller)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.ChangeParameterDisplayToShowSaveOptionsTab();
    }

    /// <summary>
    /// Replaces the recently used list instead of adding to it.
    /// </summary>
    public static unsafe void SetRecentlyUsedDocuments(WMainInterfaceController* controller, std.StringVector* documents)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        // Clearing first matters: otherwise the vector's entries would be appended after the ones
        // the form already shows.
        form.ClearCurrentRecentlyUsedDocuments();
        // The native string vector goes to the form as a pointer, and the form reads the entries
        // itself.
        form.AddVectorElementsAsRecentlyUsedDocuments(documents);
    }

    public static unsafe void SetDefaultParameterSets(WMainInterfaceController* controller)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetDefaultParameterSets();
    }

    /// <summary>
    /// control is an integer id that the form maps to one of its controls; this code does not check
    /// it.
    /// </summary>
    public static unsafe void SetEnableStateOfControl(WMainInterfaceController* controller, int control, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetEnableStateOfControl(control, enabled);
    }

    public static unsafe void SetVisibilityOfControl(WMainInterfaceController* controller, int control, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetVisibilityOfControl(control, visible);
    }

    /// <summary>
    /// The native string pointer goes to the form unconverted, unlike SetMainWindowText, which
    /// converts it here.
    /// </summary>
    public static unsafe void SetControlText(WMainInterfaceController* controller, int control, std.z* text)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetControlText(control, text);
    }

    public static unsafe void SetEnableStateOfMenuItem(WMainInterfaceController* controller, int control, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetEnableStateOfMenuItem(control, enabled);
    }

    public static unsafe void SetVisibilityOfMenuItem(WMainInterfaceController* controller, int control, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetVisibilityOfMenuItem(control, visible);
    }

    public static unsafe void SetMenuItemText(WMainInterfaceController* controller, int control, std.z* text)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetMenuItemText(control, text);
    }

    public static unsafe void SetToolTipForControl(WMainInterfaceController* controller, int control, std.z* text)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        form.SetToolTipForControl(control, text);
    }

    /// <summary>
    /// Sets the caption of the main window through a direct cast to Control, without using
    /// GcRootTarget.
    /// </summary>
    public static unsafe void SetMainWindowText(WMainInterfaceController* controller, std.z* s)
    {
        // This cast needs only a Control, so any Control held by the handle passes, not only
        // WmSizeFixerApplicationForm.
        Control form = (Control)((GCHandle)new System.IntPtr(*(int*)((nint)controller + 0x3c))).Target;
        // Converts the native string to a .NET string before assigning it to Text.
        form.Text = DotNetStringFromSTLString(s);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ShouldUseSmallFonts(WMainInterfaceController* controller)
    {
        // When GetFontSizeChosen(parameter) is true, GetUseSmallFonts decides the answer. Otherwise the primary screen's
        // height decides it: 900 pixels gives true and 1080 gives false. Only the primary screen
        // is checked, whichever screen shows the window.
        XUISpecificParameterModel* parameter = GetUISpecificParameterModel(GetApplicationController());
        if (GetFontSizeChosen(parameter))
        {
            return GetUseSmallFonts(parameter);
        }
        else
        {
            // Bounds covers the whole primary screen, taskbar included, not just the working area.
            Rectangle screenRect = Screen.PrimaryScreen.Bounds;

            // The boundary is strict: a height of 999 gives true, and exactly 1000 gives false.
            return screenRect.Height < 1000;
        }
    }

    /// <summary>
    /// The form decides visibility; the value is passed through unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool OutputProcessingListFormIsVisible(WMainInterfaceController* controller)
    {
        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        return form.OutputProcessingListFormIsVisible();
    }

    /// <summary>
    /// Fills the caller's MathVector and returns the same pointer, so the call can be nested in an
    /// expression.
    /// </summary>
    public static unsafe MathVector* GetNavigatorSize(WMainInterfaceController* controller, MathVector* result)
    {
        Size navigatorSize;

        WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
        navigatorSize = form.GetNavigatorSize();
        // MathVectorFromSize copies the managed Size into the native vector that result points to.
        MathVectorFromSize(result, navigatorSize);
        return result;
    }

    /// <summary>
    /// Returns the pointer unchanged without touching the vector.
    /// </summary>
    [SpecialName]
    public static unsafe MathVector* sao(MathVector* vector)
    {
        return vector;
    }

    /// <summary>
    /// Destroys the elements of a vector of shared pointers, frees its buffer and leaves it empty.
    /// </summary>
    public static unsafe void sap(std.SharedPtrVector* vector)
    {
        uint first;
        // The word at +4 is the first element. Zero means no buffer, and both the element loop and
        // the delete are then skipped.
        first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0)
        {
            // Visits [first, last) in 8-byte steps. For example, first 0x1000 and last 0x1018 give
            // three elements.
            scg((boost.SharedPtrElement*)first, (boost.SharedPtrElement*)(*(int*)((nint)vector + 8)), (std.SharedPtrAllocator*)vector, default(std._Nonscalar_ptr_iterator_tag));
            // The buffer is freed only after every element has been released.
            delete((void*)(*(int*)((nint)vector + 4)));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 0xc) = 0;
    }

    /// <summary>
    /// Empties a two-word shared pointer by zeroing both the object word and the counted-base word.
    /// sas, sat, sau, saw and say below do the same for their types.
    /// </summary>
    [SpecialName]
    public static unsafe boost.SharedPtrA* sar(boost.SharedPtrA* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    [SpecialName]
    public static unsafe boost.SharedPtrB* sas(boost.SharedPtrB* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    [SpecialName]
    public static unsafe boost.NavigatorControllerPtr* sat(boost.NavigatorControllerPtr* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    [SpecialName]
    public static unsafe boost.ParameterPresetListControllerPtr* sau(boost.ParameterPresetListControllerPtr* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    [SpecialName]
    public static unsafe boost.OutputSizePresetListControllerPtr* saw(boost.OutputSizePresetListControllerPtr* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    [SpecialName]
    public static unsafe boost.ImageViewCollectionControllerPtr* say(boost.ImageViewCollectionControllerPtr* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    /// <summary>
    /// The new slot gets its own handle, so the copy and the source must each be passed to
    /// GcRootDestroy.
    /// </summary>
    [SpecialName]
    public static unsafe ApplicationFormRoot* GcRootConstruct(ApplicationFormRoot* root, ApplicationFormRoot* r)
    {
        // The source handle is read from the first word of r, and a zero there makes the
        // conversion throw.
        GCHandle source = (GCHandle)new System.IntPtr(*(int*)r);
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(source.Target)).ToInt32();
        return root;
    }

    public static unsafe void GcRootDestroy(ApplicationFormRoot* root)
    {
        // This frees the handle and zeroes the slot. A second call on the zeroed slot throws, and
        // so does GcRootTarget on it.
        ((GCHandle)new System.IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// This throws if the slot was already freed by GcRootDestroy.
    /// </summary>
    public static unsafe WmSizeFixerApplicationForm GcRootTarget(ApplicationFormRoot* root)
    {
        return (WmSizeFixerApplicationForm)((GCHandle)new System.IntPtr(*(int*)root)).Target;
    }

    [SpecialName]
    public static unsafe ManagedRoot* GcRootConstruct(ManagedRoot* root, ManagedRoot* r)
    {
        // Each copy holds its own handle to the same target.
        GCHandle source = (GCHandle)new System.IntPtr(*(int*)r);
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(source.Target)).ToInt32();
        return root;
    }

    /// <summary>
    /// Stores a new handle for the information form in the root's first word.
    /// </summary>
    [SpecialName]
    public static unsafe OriginalImageInformationFormRoot* GcRootConstruct(OriginalImageInformationFormRoot* root, WmOriginalImageInformationForm t)
    {
        // A Normal handle keeps t reachable until GcRootDestroy frees it. The object is not pinned, so only
        // the handle value may be kept, never an address of the object.
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(t)).ToInt32();
        return root;
    }

    [SpecialName]
    public static unsafe OriginalImageInformationFormRoot* GcRootConstruct(OriginalImageInformationFormRoot* root, OriginalImageInformationFormRoot* r)
    {
        // A fresh handle per copy, freed separately by GcRootDestroy.
        GCHandle source = (GCHandle)new System.IntPtr(*(int*)r);
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(source.Target)).ToInt32();
        return root;
    }

    public static unsafe void GcRootDestroy(OriginalImageInformationFormRoot* root)
    {
        ((GCHandle)new System.IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Roots a PictureBox in the slot. The matching release is GcRootDestroy(PictureBoxRoot*).
    /// </summary>
    [SpecialName]
    public static unsafe PictureBoxRoot* GcRootConstruct(PictureBoxRoot* root, PictureBox t)
    {
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(t)).ToInt32();
        return root;
    }

    [SpecialName]
    public static unsafe PictureBoxRoot* GcRootConstruct(PictureBoxRoot* root, PictureBoxRoot* r)
    {
        // Each copy is freed separately by GcRootDestroy.
        GCHandle source = (GCHandle)new System.IntPtr(*(int*)r);
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(source.Target)).ToInt32();
        return root;
    }

    public static unsafe void GcRootDestroy(PictureBoxRoot* root)
    {
        ((GCHandle)new System.IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Roots a ComboBox in the slot. The handle stays alive until GcRootDestroy(ComboBoxRoot*)
    /// frees it.
    /// </summary>
    [SpecialName]
    public static unsafe ComboBoxRoot* GcRootConstruct(ComboBoxRoot* root, ComboBox t)
    {
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(t)).ToInt32();
        return root;
    }

    [SpecialName]
    public static unsafe ComboBoxRoot* GcRootConstruct(ComboBoxRoot* root, ComboBoxRoot* r)
    {
        // Each copy is freed separately by GcRootDestroy.
        GCHandle source = (GCHandle)new System.IntPtr(*(int*)r);
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(source.Target)).ToInt32();
        return root;
    }

    public static unsafe void GcRootDestroy(ComboBoxRoot* root)
    {
        ((GCHandle)new System.IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }

    [SpecialName]
    public static unsafe ParameterPanelRoot* GcRootConstruct(ParameterPanelRoot* root, WmParameterPanel t)
    {
        // ParameterPanelRoot has no copy overload here, and its handle is freed by GcRootDestroy.
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(t)).ToInt32();
        return root;
    }

    public static unsafe void GcRootDestroy(ParameterPanelRoot* root)
    {
        ((GCHandle)new System.IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Roots the initial-deconvolution panel, with one handle per slot.
    /// </summary>
    [SpecialName]
    public static unsafe InitialDeconvolutionPanelRoot* GcRootConstruct(InitialDeconvolutionPanelRoot* root, WmParameterPanelInitialDeconvolution t)
    {
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(t)).ToInt32();
        return root;
    }

    [SpecialName]
    public static unsafe InitialDeconvolutionPanelRoot* GcRootConstruct(InitialDeconvolutionPanelRoot* root, InitialDeconvolutionPanelRoot* r)
    {
        // Each copy is freed separately by GcRootDestroy.
        GCHandle source = (GCHandle)new System.IntPtr(*(int*)r);
        *(int*)root = ((System.IntPtr)GCHandle.Alloc(source.Target)).ToInt32();
        return root;
    }

    public static unsafe void GcRootDestroy(InitialDeconvolutionPanelRoot* root)
    {
        ((GCHandle)new System.IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Copies a two-word shared pointer and passes the shared control block to apno; sbr, sbs, scm
    /// and the two-argument sas do the same.
    /// </summary>
    [SpecialName]
    public static unsafe boost.SharedPtrC* sbq(boost.SharedPtrC* target, boost.SharedPtrC* source)
    {
        uint count;
        // The counted base is read before any write, so the copy is still correct when target and
        // source are the same object.
        count = (uint)(*(int*)((nint)source + 4));
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = (int)count;
        // A null control block, as in an empty pointer, is copied without calling apno.
        if (count != 0)
        {
            apno((boost.detail.sp_counted_base*)count);
        }
        return target;
    }

    [SpecialName]
    public static unsafe boost.SharedPtrD* sbr(boost.SharedPtrD* target, boost.SharedPtrD* source)
    {
        uint count;
        count = (uint)(*(int*)((nint)source + 4));
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = (int)count;
        if (count != 0)
        {
            apno((boost.detail.sp_counted_base*)count);
        }
        return target;
    }

    [SpecialName]
    public static unsafe boost.SharedPtrE* sbs(boost.SharedPtrE* target, boost.SharedPtrE* source)
    {
        uint count;
        count = (uint)(*(int*)((nint)source + 4));
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = (int)count;
        if (count != 0)
        {
            apno((boost.detail.sp_counted_base*)count);
        }
        return target;
    }

    /// <summary>
    /// Performs the same steps as sap: it releases the elements, frees the buffer and zeroes all
    /// three words.
    /// </summary>
    public static unsafe void sbw(std.SharedPtrVector* vector)
    {
        uint first;
        first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0)
        {
            scg((boost.SharedPtrElement*)first, (boost.SharedPtrElement*)(*(int*)((nint)vector + 8)), (std.SharedPtrAllocator*)vector, default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)(*(int*)((nint)vector + 4)));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 0xc) = 0;
    }

    /// <summary>
    /// Passes the allocator as the vector pointer; scg does not use it.
    /// </summary>
    public static unsafe void sbx(std.SharedPtrVector* vector, boost.SharedPtrElement* _First, boost.SharedPtrElement* _Last)
    {
        scg(_First, _Last, (std.SharedPtrAllocator*)vector, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Frees the block with delete, ignoring both count and allocator.
    /// </summary>
    public static unsafe void sby(std.SharedPtrAllocator* allocator, boost.SharedPtrElement* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Adds the default tag and then forwards to the four-argument scg.
    /// </summary>
    public static unsafe void scg(boost.SharedPtrElement* _First, boost.SharedPtrElement* _Last, std.SharedPtrAllocator* _Al)
    {
        scg(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Returns the address of the i-th 32-bit slot in the vector; for example, i = 2 gives vector +
    /// 8. The index is not checked against any length.
    /// </summary>
    public static unsafe int* sch(MathVector* vector, uint i)
    {
        // The product i * 4 is computed in 32-bit arithmetic before it is added to the address.
        return (int*)((int)(i * 4) + (nint)vector);
    }

    /// <summary>
    /// Swaps two shared pointers word by word; no reference counts change, because ownership only
    /// moves.
    /// </summary>
    public static unsafe void sci(boost.NavigatorControllerPtr* self, boost.NavigatorControllerPtr* other)
    {
        boost.detail.sp_counted_base* tmp;
        XNavigatorController* scpy;

        // Swaps the object words first, using scpy to hold the old self value.
        scpy = *(XNavigatorController**)self;
        *(int*)self = *(int*)other;
        *(XNavigatorController**)other = scpy;
        // Then swaps the counted-base words at +4, so each pointer keeps its object matched with
        // its control block.
        tmp = *(boost.detail.sp_counted_base**)((nint)other + 4);
        *(int*)((nint)other + 4) = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = (int)tmp;
    }

    /// <summary>
    /// Same two-word swap as sci, for parameter preset list pointers.
    /// </summary>
    public static unsafe void scj(boost.ParameterPresetListControllerPtr* self, boost.ParameterPresetListControllerPtr* other)
    {
        boost.detail.sp_counted_base* tmp;
        XParameterPresetListController* scpy;

        scpy = *(XParameterPresetListController**)self;
        *(int*)self = *(int*)other;
        *(XParameterPresetListController**)other = scpy;
        tmp = *(boost.detail.sp_counted_base**)((nint)other + 4);
        *(int*)((nint)other + 4) = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = (int)tmp;
    }

    /// <summary>
    /// Same two-word swap as sci, for output-size preset list pointers.
    /// </summary>
    public static unsafe void sck(boost.OutputSizePresetListControllerPtr* self, boost.OutputSizePresetListControllerPtr* other)
    {
        boost.detail.sp_counted_base* tmp;
        XOutputSizePresetListController* scpy;

        scpy = *(XOutputSizePresetListController**)self;
        *(int*)self = *(int*)other;
        *(XOutputSizePresetListController**)other = scpy;
        tmp = *(boost.detail.sp_counted_base**)((nint)other + 4);
        *(int*)((nint)other + 4) = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = (int)tmp;
    }

    /// <summary>
    /// Same two-word swap as sci, for image-view collection pointers.
    /// </summary>
    public static unsafe void scl(boost.ImageViewCollectionControllerPtr* self, boost.ImageViewCollectionControllerPtr* other)
    {
        boost.detail.sp_counted_base* tmp;
        XImageViewCollectionController* scpy;

        scpy = *(XImageViewCollectionController**)self;
        *(int*)self = *(int*)other;
        *(XImageViewCollectionController**)other = scpy;
        tmp = *(boost.detail.sp_counted_base**)((nint)other + 4);
        *(int*)((nint)other + 4) = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = (int)tmp;
    }

    /// <summary>
    /// Copies an SharedPtrF in the same way as sbq.
    /// </summary>
    [SpecialName]
    public static unsafe boost.SharedPtrF* scm(boost.SharedPtrF* target, boost.SharedPtrF* source)
    {
        uint count;
        count = (uint)(*(int*)((nint)source + 4));
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = (int)count;
        if (count != 0)
        {
            apno((boost.detail.sp_counted_base*)count);
        }
        return target;
    }

    /// <summary>
    /// Returns tag unchanged and ignores other.
    /// </summary>
    [SpecialName]
    public static unsafe std.IteratorTag* scn(std.IteratorTag* tag, std.IteratorTag* other)
    {
        return tag;
    }

    /// <summary>
    /// Converts four floats into four ints by truncation toward zero; for example, {1.9, -0.5, 3.0,
    /// 7.99} becomes {1, 0, 3, 7}.
    /// </summary>
    public static unsafe void sco(FloatPointPair* src, IntPointPair* dst)
    {
        IntPointPair* target;
        uint index;
        nint sourceOffset;

        // Runs exactly twice (index 0 and 1), and each pass writes two slots.
        index = 0;
        target = (IntPointPair*)((nint)dst + 8);
        // Because of this offset, source + target points at the source float that sits at the same
        // position as target.
        sourceOffset = (nint)src - (nint)dst;
        // Each pass writes dst[index] from src[index] and dst[index + 2] from src[index + 2].
        do
        {
            *(int*)((nint)target - 8) = (int)(*(float*)((int)(index * 4) + (nint)src));
            *(int*)target = (int)(*(float*)(sourceOffset + (nint)target));
            // The target moves one 4-byte slot per pass, in step with index.
            index = index + 1;
            target = (IntPointPair*)((nint)target + 4);
        } while (index < 2);
    }

    /// <summary>
    /// Returns a default tag and ignores both arguments; it is used to pick the tagged scg
    /// overload.
    /// </summary>
    public static unsafe std._Nonscalar_ptr_iterator_tag scu(boost.SharedPtrElement** first, boost.SharedPtrElement** last)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();
        return tag;
    }

    /// <summary>
    /// Calls sdg on each 8-byte element in [_First, _Last).
    /// </summary>
    public static unsafe void scg(boost.SharedPtrElement* _First, boost.SharedPtrElement* _Last, std.SharedPtrAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // An empty range does nothing. _Last must be reachable from _First in 8-byte steps, or the
        // loop never stops at it.
        if (_First != _Last)
        {
            do
            {
                sdg(_First);
                // An element is 8 bytes: one object word followed by one counted-base word.
                _First = (boost.SharedPtrElement*)((nint)_First + 8);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Swaps two raw controller pointers; scw, scx and scy do the same for their types.
    /// </summary>
    public static unsafe void scv(XNavigatorController** _Left, XNavigatorController** _Right)
    {
        XNavigatorController* _Tmp;

        _Tmp = *(XNavigatorController**)_Left;
        *(XNavigatorController**)_Left = *(XNavigatorController**)_Right;
        *(XNavigatorController**)_Right = _Tmp;
    }

    public static unsafe void scw(XParameterPresetListController** _Left, XParameterPresetListController** _Right)
    {
        XParameterPresetListController* _Tmp;

        _Tmp = *(XParameterPresetListController**)_Left;
        *(XParameterPresetListController**)_Left = *(XParameterPresetListController**)_Right;
        *(XParameterPresetListController**)_Right = _Tmp;
    }

    public static unsafe void scx(XOutputSizePresetListController** _Left, XOutputSizePresetListController** _Right)
    {
        XOutputSizePresetListController* _Tmp;

        _Tmp = *(XOutputSizePresetListController**)_Left;
        *(XOutputSizePresetListController**)_Left = *(XOutputSizePresetListController**)_Right;
        *(XOutputSizePresetListController**)_Right = _Tmp;
    }

    public static unsafe void scy(XImageViewCollectionController** _Left, XImageViewCollectionController** _Right)
    {
        XImageViewCollectionController* _Tmp;

        _Tmp = *(XImageViewCollectionController**)_Left;
        *(XImageViewCollectionController**)_Left = *(XImageViewCollectionController**)_Right;
        *(XImageViewCollectionController**)_Right = _Tmp;
    }

    /// <summary>
    /// Ignores the allocator and releases the element through sdg.
    /// </summary>
    public static unsafe void scz(std.SharedPtrAllocator* allocator, boost.SharedPtrElement* _Ptr)
    {
        sdg(_Ptr);
    }

    /// <summary>
    /// Releases one element through sdg without freeing its memory.
    /// </summary>
    public static unsafe void sde(boost.SharedPtrElement* _Ptr)
    {
        sdg(_Ptr);
    }

    /// <summary>
    /// Releases the element and, when bit 0 of flags is set, frees it as well.
    /// </summary>
    public static unsafe void* sdf(boost.SharedPtrElement* element, uint flags)
    {
        sdg(element);
        // Other bits in flags are ignored; flags 0 releases the element without freeing it.
        if ((flags & 1) != 0)
        {
            delete((void*)element);
        }
        // Returns the address it was given, whether or not that memory was freed.
        return (void*)element;
    }

    /// <summary>
    /// Releases one shared-pointer element by calling apnx on its counted base at +4.
    /// </summary>
    public static unsafe void sdg(boost.SharedPtrElement* element)
    {
        uint count;
        count = (uint)(*(int*)((nint)element + 4));
        // An empty element (counted base 0) skips apnx.
        if (count != 0)
        {
            apnx((boost.detail.sp_counted_base*)count);
        }
    }

    /// <summary>
    /// Returns null for every type query; sdm, sdp and sds do the same for their counters.
    /// </summary>
    public static unsafe void* sdj(boost.detail.CountedImplA* counter, type_info* typeInfo)
    {
        return null;
    }

    public static unsafe void* sdm(boost.detail.CountedImplB* counter, type_info* typeInfo)
    {
        return null;
    }

    public static unsafe void* sdp(boost.detail.CountedImplC* counter, type_info* typeInfo)
    {
        return null;
    }

    public static unsafe void* sds(boost.detail.CountedImplD* counter, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Returns a default scalar-pointer tag and ignores both pointers.
    /// </summary>
    public static unsafe std._Scalar_ptr_iterator_tag sef(int* first, int* last)
    {
        std._Scalar_ptr_iterator_tag tag = new std._Scalar_ptr_iterator_tag();
        return tag;
    }

    /// <summary>
    /// Runs sek and then rxm on the part of the handler that starts 0x54 bytes in.
    /// </summary>
    public static unsafe void sej(WMainInterfaceMessageHandler* handler)
    {
        WMainInterfaceMessageHandler* inner;
        // Both sek and rxm get this inner address.
        inner = (WMainInterfaceMessageHandler*)((nint)handler + 0x54);

        // sek runs before rxm, the same order rzb uses with rzc.
        sek(inner);
        rxm((XSpecificMessagesHandler*)inner);
    }

    /// <summary>
    /// Forwards to sei with the pointer reinterpreted, which depends on the two handler layouts
    /// starting at the same address.
    /// </summary>
    public static unsafe void sek(WMainInterfaceMessageHandler* handler)
    {
        sei((XMainInterfaceMessageHandler*)handler);
    }

    /// <summary>
    /// This overload copies an SharedPtrB, unlike the one-argument sas, which empties it.
    /// </summary>
    [SpecialName]
    public static unsafe boost.SharedPtrB* sas(boost.SharedPtrB* target, boost.SharedPtrB* source)
    {
        uint count;
        count = (uint)(*(int*)((nint)source + 4));
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = (int)count;
        if (count != 0)
        {
            apno((boost.detail.sp_counted_base*)count);
        }
        return target;
    }

    /// <summary>
    /// Raises change events only for the UI-specific parameter bindings and ignores the handler.
    /// </summary>
    public static unsafe void sem(WMainInterfaceMessageHandler* handler)
    {
        WmUISpecificParameterModelDataBindings.Instance.FireEventChangedForAll();
    }

    /// <summary>
    /// Raises change events on three binding sets in a fixed order: UI-specific parameters, then
    /// parameters, then save options.
    /// </summary>
    public static unsafe void sen(WMainInterfaceMessageHandler* handler)
    {
        WmUISpecificParameterModelDataBindings.Instance.FireEventChangedForAll();
        WmParameterModelDataBindings.Instance.FireEventChangedForAll();
        WmSaveOptionsModelBindings.Instance.FireEventChangedForAll();

    }

    /// <summary>
    /// Frees a vector's buffer without per-element work and zeroes its three words.
    /// </summary>
    public static unsafe void seu(std.PlainVector* vector)
    {
        uint first;

        // Zero here means no buffer, so there is nothing to delete; the words are still zeroed.
        first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 0xc) = 0;
    }

    /// <summary>
    /// Performs the same steps as seu: it deletes the buffer at +4, if there is one, and zeroes +4,
    /// +8 and +0xc.
    /// </summary>
    public static unsafe void sff(std.PlainVector* vector)
    {
        uint first;

        first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 0xc) = 0;
    }
}
