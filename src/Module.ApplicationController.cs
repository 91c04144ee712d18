/*
 * Keeps one application controller behind a static pointer, built by CreateApplicationController,
 * and joins the main window to it. AttachMainInterfaceController stores the window controller on
 * both the application and menu controllers, adds the five parameter panels, disables Process and
 * Save, and makes two combo-box preset lists. Preset selections apply the selected name to the
 * application controller. The menu popup handlers enable items from whether an image is open and
 * whether the processing manager is busy. The font-size toggle saves the new setting and then
 * rebuilds the panels.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SizeFixer;

/// <summary>The main window's controls that the native side addresses by number.</summary>
public enum XMainInterfaceControl
{
	/// <summary>
	/// The values are implicit, 0 to 4, and are cast to int for SetEnableStateOfControl, so
	/// reordering them changes which control a number reaches.
	/// </summary>
	kProcessAndSaveButton,
	kOriginalImageInformationButton,
	kParameterPresetComboBox,
	kOutputSizePresetComboBox,
	kNavigator
}

/// <summary>The main window's menu items that the native side addresses by number.</summary>
public enum XMainInterfaceMenuItem
{
	/// <summary>
	/// Implicit values 0 to 7, cast to int for SetEnableStateOfMenuItem and SetMenuItemText; the
	/// order is the numbering the callee receives.
	/// </summary>
	kFileClose,
	kFileRemoveMultiple,
	kProcessThisImage,
	kStopProcessing,
	kProcessAllSeenImages,
	kProcessAllImages,
	kBatchedImages,
	kToggleFontSize
}

internal partial class Module
{
	/// <summary>
	/// Null until CreateApplicationController runs. The other methods here dereference it without a
	/// check, so they need it to have been created first.
	/// </summary>
	private static unsafe XApplicationController* applicationController;

	/// <summary>
	/// Made once by the start, behind the licence check: the models, the menu controller and the
	/// services.
	/// </summary>
	public static unsafe XApplicationController* CreateApplicationController()
	{
		applicationController = (XApplicationController*)@new((uint)sizeof(XApplicationController));
		InitialiseParameterModels(applicationController);
		// The menu controller's mainInterfaceController is left for AttachMainInterfaceController
		// to set; until then menu handlers have no window to reach.
		applicationController->menuController = (XMenuController*)@new((uint)sizeof(XMenuController));
		CreateProcessingManagerAndServices(applicationController);
		return applicationController;
	}

	public static unsafe XApplicationController* GetApplicationController()
	{
		return applicationController;
	}

	/// <summary>
	/// Joins a new main interface controller (its form already held at +0x3c) to the application
	/// controller and fills the parameter tabs.
	/// </summary>
	public static unsafe void AttachMainInterfaceController(WMainInterfaceController* controller)
	{
		// Both controllers get the same window, so menu handlers reach it through
		// menu->mainInterfaceController and the rest through the application controller.
		applicationController->mainInterfaceController = (XMainInterfaceController*)controller;
		applicationController->menuController->mainInterfaceController = controller;
		AddParameterPanels(controller, ShouldUseSmallFonts(controller));
		// The button starts disabled; MakeImageCurrent enables it once an image is current.
		SetEnableStateOfControl(controller, (int)XMainInterfaceControl.kProcessAndSaveButton, false);
		WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
		// The flag picks the names ryk loads: true for parameter presets, false for output-size
		// presets.
		controller->parameterPresets = (XParameterPresetListController*)CreatePresetList(form.GetParameterPresetComboBox(), true);
		ryx(controller->parameterPresets);
		controller->outputSizePresets = (XOutputSizePresetListController*)CreatePresetList(form.GetOutputSizePresetComboBox(), false);
		rys(controller->outputSizePresets);
	}

	/// <summary>
	/// Allocates a list, roots the combo box in it and records which kind of preset it lists;
	/// nothing is loaded into the box here.
	/// </summary>
	public static unsafe WListControllerForComboBoxSupportBase* CreatePresetList(ComboBox comboBox, [MarshalAs(UnmanagedType.U1)] bool listsParameterPresets)
	{
		WListControllerForComboBoxSupportBase* list = (WListControllerForComboBoxSupportBase*)@new((uint)sizeof(WListControllerForComboBoxSupportBase));
		GcRootConstruct((ComboBoxRoot*)&list->comboBoxRoot, comboBox);
		list->listsParameterPresets = listsParameterPresets;
		return list;
	}

	/// <summary>
	/// Fills the list's combo box with its presets, "-Default" first.
	/// </summary>
	public static unsafe void ryk(WListControllerForComboBoxSupportBase* list)
	{
		// comboBoxRoot holds a GCHandle as a number, turned back into a handle to reach the
		// ComboBox.
		ComboBox comboBox = (ComboBox)GCHandle.FromIntPtr(new System.IntPtr(list->comboBoxRoot)).Target;
		// Clearing first makes a repeated call replace the items rather than append to them.
		comboBox.Items.Clear();
		comboBox.Items.AddRange(list->listsParameterPresets ? GetParameterPresetNames() : GetOutputSizePresetNames());
	}

	public static unsafe void ParameterPresetChanged(XMainInterfaceController* controller)
	{
		// The name is read from the main form. SelectedItem is null when nothing is selected, and
		// then no preset is applied.
		string name = GetMainForm().GetParameterPresetComboBox().SelectedItem as string;
		if (name != null)
		{
			ApplyParameterPreset(applicationController, name);
		}
	}

	public static unsafe void OutputSizePresetChanged(XMainInterfaceController* controller)
	{
		string name = GetMainForm().GetOutputSizePresetComboBox().SelectedItem as string;
		if (name != null)
		{
			ApplyOutputSizePreset(applicationController, name);
		}
	}

	/// <summary>
	/// The five panels in their tabs, in TabIndex order, each held by a gcroot in the controller.
	/// </summary>
	public static unsafe void AddParameterPanels(WMainInterfaceController* controller, [MarshalAs(UnmanagedType.U1)] bool useSmallFonts)
	{
		WmSizeFixerApplicationForm form = GcRootTarget((ApplicationFormRoot*)&controller->formRoot);
		// Held in a variable because this panel goes into the array at index 1 and also gets a
		// root of its own.
		WmParameterPanelInitialDeconvolution superResolutionPanel = new WmParameterPanelInitialDeconvolution(useSmallFonts);
		WmParameterPanel[] panels = new WmParameterPanel[]
		{
			new WmParameterPanelOutputImageSize(useSmallFonts), superResolutionPanel, new WmParameterPanelUSM(useSmallFonts),
			new WmParameterPanelEdgeEnhance(useSmallFonts), new WmParameterPanelSaveOptions(useSmallFonts)
		};
		// The same index is the root slot and the tab page, so the array order decides the tab: 0
		// output size, 1 initial deconvolution, 2 USM, 3 edge enhance, 4 save options.
		for (int page = 0; page < panels.Length; page++)
		{
			GcRootConstruct((ParameterPanelRoot*)&controller->panelRoots[page], panels[page]);
			form.AddPanelToTabPage(panels[page], page);
		}
		// A second, separately typed root to the panel already rooted at panelRoots[1];
		// OnCurrentImageChanged reaches the panel through it.
		GcRootConstruct((InitialDeconvolutionPanelRoot*)&controller->superResolutionPanelRoot, superResolutionPanel);
	}

	public static unsafe void RemoveParameterPanels(WMainInterfaceController* controller)
	{
		// The tabs are cleared before the roots are destroyed. The count 5 must match the length
		// of the array in AddParameterPanels.
		ClearAllParameterTabPanels(controller);
		for (int page = 0; page < 5; page++)
		{
			GcRootDestroy((ParameterPanelRoot*)&controller->panelRoots[page]);
		}
		// Both roots of the deconvolution panel are released: the slot-1 root in the loop and this
		// one.
		GcRootDestroy((InitialDeconvolutionPanelRoot*)&controller->superResolutionPanelRoot);
	}

	public static unsafe XMenuController* GetMenuController(XMainInterfaceController* controller)
	{
		return applicationController->menuController;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ControllerHasImageOpen(XApplicationController* controller)
	{
		// A non-null current image is what "image open" means to every menu handler.
		return controller->currentImage != null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsProcessing(XProcessingManager* manager)
	{
		return manager->processing;
	}

	public static unsafe void FileMenuPopup(XMenuController* menu)
	{
		// Close and Remove Multiple depend only on an image being open.
		bool imageOpen = ControllerHasImageOpen(applicationController);
		SetEnableStateOfMenuItem(menu->mainInterfaceController, (int)XMainInterfaceMenuItem.kFileClose, imageOpen);
		SetEnableStateOfMenuItem(menu->mainInterfaceController, (int)XMainInterfaceMenuItem.kFileRemoveMultiple, imageOpen);
	}

	/// <summary>
	/// Processing starts only with an image open and nothing being processed; Stop only while
	/// something is.
	/// </summary>
	public static unsafe void ProcessingMenuPopup(XMenuController* menu)
	{
		bool imageOpen = ControllerHasImageOpen(applicationController);
		bool processing = IsProcessing(applicationController->processingManager);
		// For example, with an image open and a job running, the three processing items are
		// disabled and Stop is enabled; with no image, only Stop follows processing.
		SetEnableStateOfMenuItem(menu->mainInterfaceController, (int)XMainInterfaceMenuItem.kProcessThisImage, imageOpen && !processing);
		SetEnableStateOfMenuItem(menu->mainInterfaceController, (int)XMainInterfaceMenuItem.kStopProcessing, processing);
		SetEnableStateOfMenuItem(menu->mainInterfaceController, (int)XMainInterfaceMenuItem.kProcessAllSeenImages, imageOpen && !processing);
		SetEnableStateOfMenuItem(menu->mainInterfaceController, (int)XMainInterfaceMenuItem.kProcessAllImages, imageOpen && !processing);
	}

	/// <summary>
	/// The item names the layout it switches to.
	/// </summary>
	public static unsafe void SettingsMenuPopup(XMenuController* menu)
	{
		std.z text;
		// The label names the opposite of the current setting: with small fonts in use it reads
		// "&Use large fonts". The & marks the menu mnemonic.
		StlStringFromDotNetString(ShouldUseSmallFonts(menu->mainInterfaceController) ? "&Use large fonts" : "&Use small fonts", &text);
		SetMenuItemText(menu->mainInterfaceController, (int)XMainInterfaceMenuItem.kToggleFontSize, &text);
	}

	/// <summary>
	/// Switches the font-size setting and rebuilds the panels in the other layout.
	/// </summary>
	public static unsafe void ToggleFontSize(XMenuController* menu)
	{
		// The new value is saved in the UI-specific model first and then passed straight to
		// AddParameterPanels rather than read again.
		bool useSmallFonts = !ShouldUseSmallFonts(menu->mainInterfaceController);
		SetUseSmallFonts(GetUISpecificParameterModel(GetApplicationController()), useSmallFonts);
		RemoveParameterPanels(menu->mainInterfaceController);
		AddParameterPanels(menu->mainInterfaceController, useSmallFonts);
	}
}
