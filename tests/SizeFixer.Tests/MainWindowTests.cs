using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class MainWindowTests
{
	internal static WmSizeFixerApplicationForm ShowMainWindow()
	{
		WmSizeFixerApplicationForm form = WmSizeFixerProgram.CreateMainWindow();
		form.Show();
		Application.DoEvents();
		return form;
	}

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
		Assert.Equal(new[] { "WmParameterPanelOutputImageSize", "WmParameterPanelInitialDeconvolution", "WmParameterPanelUSM", "WmParameterPanelEdgeEnhance", "WmParameterPanelSaveOptions" },
			tabs.TabPages.Cast<TabPage>().OrderBy(page => page.TabIndex).Select(page => page.Controls[0].GetType().Name));
		Assert.False(tabs.TabPages[2].Controls[0].Controls[0].Enabled);
		Assert.Equal("-Default", form.GetParameterPresetComboBox().SelectedItem);
		Assert.Equal("-Default", form.GetOutputSizePresetComboBox().SelectedItem);
		Assert.NotNull(form.GetNavigatorPictureBox());
		foreach (MenuItem menu in form.Menu.MenuItems)
		{
			FormDriver.Popup(menu);
		}
		Assert.False(FormDriver.Field<MenuItem>(form, "menuFileCloseItem").Enabled);
		Assert.False(FormDriver.Field<MenuItem>(form, "menuProcessingProcessThisImageItem").Enabled);
		Assert.False(FormDriver.Field<MenuItem>(form, "menuProcessingStopProcessingItem").Enabled);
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
		bool small = Module.sad((WMainInterfaceController*)FormDriver.Field<WmMainInterfaceControllerWrapper>(form, "mainInterfaceControllerWrapper").Get());
		float size = tabs.TabPages[2].Controls[0].Font.Size;
		FormDriver.Click(form, "menuSettingsToggleFontSizeItem_Click");
		FormDriver.Popup(settings);
		Assert.Equal(small ? "&Use small fonts" : "&Use large fonts", toggle.Text);
		Assert.Single(tabs.TabPages[2].Controls);
		Assert.NotEqual(size, tabs.TabPages[2].Controls[0].Font.Size);
		form.Close();
	}

	[Fact]
	public void ChoosingAPresetChangesThePanelsValues()
	{
		WmSizeFixerApplicationForm form = ShowMainWindow();
		form.GetParameterPresetComboBox().SelectedItem = "Sharpen strongly";
		Assert.True(WmParameterModelDataBindings.Instance.UseUSM);
		Assert.Equal(0.8f, WmParameterModelDataBindings.Instance.USMAmount, 3);
		form.GetParameterPresetComboBox().SelectedItem = "-Default";
		Assert.False(WmParameterModelDataBindings.Instance.UseUSM);
		form.Close();
	}
}
