/*
 * Drives the real main window through its own handlers and checks what a user sees: which
 * parameter panels it builds, the presets and menu states it starts with, how the font-size toggle
 * rebuilds a panel, and how presets move the panel controls and the shared parameter model
 * together. ShowMainWindow and MakeJpeg are also used by the other test classes. Every test shows
 * a fresh window, opens temporary JPEGs through Module.OpenImages, and closes the window at the
 * end. The preset test selects -Default again before closing its image, then checks that the start
 * values come back in both the controls and the model.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class MainWindowTests
{
	/// <summary>
	/// Creates the window through the program's own factory and shows it. DoEvents then runs the
	/// pending messages, so handles, layout and load-time handlers exist before a test reads any
	/// control.
	/// </summary>
	internal static WmSizeFixerApplicationForm ShowMainWindow()
	{
		WmSizeFixerApplicationForm form = WmSizeFixerProgram.CreateMainWindow();
		form.Show();
		Application.DoEvents();
		return form;
	}

	/// <summary>
	/// Writes a width-by-height JPEG to a unique temp path: white, with a black rectangle over the
	/// centre half. For example, 640x480 gives a 320x240 block at (160, 120), so the image is not
	/// uniform. The caller owns the returned file.
	/// </summary>
	internal static string MakeJpeg(int width, int height)
	{
		string path = Path.Combine(Path.GetTempPath(), "sizefixer-" + System.Guid.NewGuid() + ".jpg");
		using (Bitmap bitmap = new Bitmap(width, height))
		{
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				graphics.FillRectangle(Brushes.Black, width / 4, height / 4, width / 2, height / 2);
			}
			bitmap.Save(path, ImageFormat.Jpeg);
		}
		return path;
	}

	[Fact]
	public void BehindTheCheckTheMainWindowHasItsPanelsPresetsAndMenus()
	{
		WmSizeFixerApplicationForm form = ShowMainWindow();
		TabControl tabs = FormDriver.Field<TabControl>(form, "parametersTab");
		// Pages are ordered by TabIndex rather than by collection order, and each page's first
		// control is its panel, checked by type name.
		Assert.Equal(new[] { "WmParameterPanelOutputImageSize", "WmParameterPanelInitialDeconvolution", "WmParameterPanelUSM", "WmParameterPanelEdgeEnhance", "WmParameterPanelSaveOptions" },
			tabs.TabPages.Cast<TabPage>().OrderBy(page => page.TabIndex).Select(page => page.Controls[0].GetType().Name));
		// With no image open, the USM panel's first child starts disabled. OpenImagesTests checks
		// that it turns on while an image is open and off again after the last one closes.
		Assert.False(tabs.TabPages[2].Controls[0].Controls[0].Enabled);
		Assert.Equal("-Default", form.GetParameterPresetComboBox().SelectedItem);
		Assert.Equal("-Default", form.GetOutputSizePresetComboBox().SelectedItem);
		Assert.NotNull(form.GetNavigatorPictureBox());
		// Each top-level menu is popped first, so the enabled states read below are the ones a
		// user would see on opening that menu.
		foreach (MenuItem menu in form.Menu.MenuItems)
		{
			FormDriver.Popup(menu);
		}
		Assert.False(FormDriver.Field<MenuItem>(form, "menuFileCloseItem").Enabled);
		Assert.False(FormDriver.Field<MenuItem>(form, "menuProcessingProcessThisImageItem").Enabled);
		Assert.False(FormDriver.Field<MenuItem>(form, "menuProcessingStopProcessingItem").Enabled);
		// The About item must open exactly one modal, the about form.
		var opened = FormDriver.ClosingModals(() => FormDriver.Click(form, "menuHelpAboutSizeFixerItem_Click"));
		Assert.Equal("WmSizeFixerAboutForm", Assert.Single(opened));
		form.Close();
	}

	[Fact]
	public void SmallFontsRebuildThePanelsAndTheMenuNamesTheOtherLayout()
	{
		WmSizeFixerApplicationForm form = ShowMainWindow();
		MenuItem settings = FormDriver.Field<MenuItem>(form, "settingsMenuTopLevel");
		MenuItem toggle = FormDriver.Field<MenuItem>(form, "menuSettingsToggleFontSizeItem");
		TabControl tabs = FormDriver.Field<TabControl>(form, "parametersTab");
		// small is read before the click. If small fonts were in use, the toggle switches to
		// large, and the menu then offers "&Use small fonts"; the reverse holds for large fonts.
		bool small = Module.ShouldUseSmallFonts((WMainInterfaceController*)FormDriver.Field<WmMainInterfaceControllerWrapper>(form, "mainInterfaceControllerWrapper").Get());
		float size = tabs.TabPages[2].Controls[0].Font.Size;
		FormDriver.Click(form, "menuSettingsToggleFontSizeItem_Click");
		// The toggle's text is checked after the settings menu pops up.
		FormDriver.Popup(settings);
		Assert.Equal(small ? "&Use small fonts" : "&Use large fonts", toggle.Text);
		// The USM page still holds exactly one panel after the toggle, but its font size has
		// changed, so the panel was replaced rather than added beside the old one.
		Assert.Single(tabs.TabPages[2].Controls);
		Assert.NotEqual(size, tabs.TabPages[2].Controls[0].Font.Size);
		form.Close();
	}

	[Fact]
	public void PresetsSetWhatThePanelsShowAndAfterTheLastImageTheyStartAgain()
	{
		WmSizeFixerApplicationForm form = ShowMainWindow();
		Module.OpenImages(new[] { MakeJpeg(640, 480) });
		TabControl tabs = FormDriver.Field<TabControl>(form, "parametersTab");
		// Finds a panel by its page's TabIndex, since the collection order is not relied on.
		System.Func<int, Control> panel = tab => tabs.TabPages.Cast<TabPage>().Single(page => page.TabIndex == tab).Controls[0];
		WmParameterModelDataBindings model = WmParameterModelDataBindings.Instance;
		CheckBox superResolution = FormDriver.Field<CheckBox>(panel(1), "superResolution_UseSuperResolutionCheckbox");
		RadioButton veryGood = FormDriver.Field<RadioButton>(panel(1), "superResolution_AdvancedQualityVeryGoodCheckbox");
		CheckBox usm = FormDriver.Field<CheckBox>(panel(2), "usm_UseUSMCheckbox");
		CheckBox edges = FormDriver.Field<CheckBox>(panel(3), "edgeEnhance_UseEdgeEnhanceCheckbox");
		// A fresh window starts with super-resolution off and with USM and edge enhancement on.
		bool[] start = { superResolution.Checked, usm.Checked, edges.Checked };
		Assert.Equal(new[] { false, true, true }, start);
		// Very good is picked first, so the loop can check that model quality 3 tracks this radio
		// button through every preset.
		veryGood.Checked = true;
		// Every preset is applied in reverse list order, once with super-resolution unticked and
		// once with it ticked. After each one, the four controls must agree with the model,
		// whichever way the preset set them.
		foreach (bool ticked in new[] { false, true })
		{
			superResolution.Checked = ticked;
			foreach (string preset in form.GetParameterPresetComboBox().Items.Cast<string>().Reverse())
			{
				form.GetParameterPresetComboBox().SelectedItem = preset;
				Assert.Equal(new[] { superResolution.Checked, veryGood.Checked, usm.Checked, edges.Checked },
					new[] { model.UseSuperResolution, model.SuperResolutionQuality == 3, model.UseUSM, model.UseEdgeEnhancement });
			}
		}
		// Crisp edges turns USM off and sets the edge threshold to 30.
		form.GetParameterPresetComboBox().SelectedItem = "Crisp edges";
		Assert.False(usm.Checked);
		Assert.Equal(30, FormDriver.Field<NumericUpDown>(panel(3), "edgeEnhance_AdvancedThresholdUpDownEdit").Value);
		// For the 640x480 image, a 1920-wide output keeps the 4:3 aspect: 1920 * 480 / 640 = 1440.
		form.GetOutputSizePresetComboBox().SelectedItem = "1920 pixels wide";
		Assert.Equal("1440", FormDriver.Field<TextBox>(panel(0), "outputImage_PixelSize_HeightTextBox").Text);

		// -Default is selected before the image is closed, so once a new image opens, both the
		// checkboxes and the model show the start values again.
		form.GetParameterPresetComboBox().SelectedItem = "-Default";
		FormDriver.Click(form, "menuFileCloseItem_Click");
		Module.OpenImages(new[] { MakeJpeg(640, 480) });
		Assert.Equal(start, new[] { superResolution.Checked, usm.Checked, edges.Checked });
		Assert.Equal(start, new[] { model.UseSuperResolution, model.UseUSM, model.UseEdgeEnhancement });
		form.Close();
	}
}
