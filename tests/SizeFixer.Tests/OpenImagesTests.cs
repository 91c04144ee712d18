using System.Linq;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class OpenImagesTests
{
	private static string[] BatchedImages(WmSizeFixerApplicationForm form)
	{
		return FormDriver.Field<MenuItem>(form, "batchedImagesMenuTopLevel").MenuItems.Cast<MenuItem>().Select(item => item.Text).ToArray();
	}

	[Fact]
	public void OpeningTwoImagesMakesTheLastCurrentAndClosingItFallsBackToTheOther()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string first = MainWindowTests.MakeJpeg(64, 48);
		string second = MainWindowTests.MakeJpeg(40, 80);
		Module.OpenImages(new[] { first, second });
		XBatchedImageImplementation* current = Module.GetCurrentImageOfController(Module.GetApplicationController());
		Assert.Equal(second, Module.GetImageFilename(current));
		Assert.Equal(new[] { first, second }, BatchedImages(form));
		Assert.NotNull(form.GetNavigatorPictureBox().Image);
		Assert.True(FormDriver.Field<TabControl>(form, "parametersTab").TabPages[2].Controls[0].Controls[0].Enabled);
		FormDriver.Popup(FormDriver.Field<MenuItem>(form, "fileMenuTopLevel"));
		Assert.True(FormDriver.Field<MenuItem>(form, "menuFileCloseItem").Enabled);

		FormDriver.Click(form, "menuFileCloseItem_Click");
		Assert.Equal(first, Module.GetImageFilename(Module.GetCurrentImageOfController(Module.GetApplicationController())));
		FormDriver.Click(form, "menuFileCloseItem_Click");
		Assert.False(Module.ControllerHasImageOpen(Module.GetApplicationController()));
		Assert.Empty(BatchedImages(form));
		Assert.Null(form.GetNavigatorPictureBox().Image);
		Assert.False(FormDriver.Field<TabControl>(form, "parametersTab").TabPages[2].Controls[0].Controls[0].Enabled);
		form.Close();
	}

	[Fact]
	public void TheRecentListKeepsTheNewestFirstWithoutRepeatsAndReopens()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string[] files = Enumerable.Range(0, 5).Select(i => MainWindowTests.MakeJpeg(16, 16)).ToArray();
		Module.OpenImages(files);
		Module.OpenImages(new[] { files[2] });
		MenuItem file = FormDriver.Field<MenuItem>(form, "fileMenuTopLevel");
		int separator = file.MenuItems.IndexOf(FormDriver.Field<MenuItem>(form, "fileMenuExitSeparator"));
		string[] recent = file.MenuItems.Cast<MenuItem>().Skip(separator + 1).Take(4).Select(item => item.Text).ToArray();
		Assert.Equal(new[] { files[2], files[4], files[3], files[1] }, recent);
		Assert.Equal("E&xit", file.MenuItems[separator + 5].Text);
		file.MenuItems[separator + 2].PerformClick();
		Assert.Equal(files[4], Module.GetImageFilename(Module.GetCurrentImageOfController(Module.GetApplicationController())));
		form.Close();
	}

	[Fact]
	public void DroppedFilesOpenWhenTheirExtensionIsValid()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string jpeg = MainWindowTests.MakeJpeg(16, 16);
		DataObject dropped = new DataObject(DataFormats.FileDrop, new[] { jpeg, System.IO.Path.GetTempFileName() });
		form.GetType().GetMethod("WmSizeFixerApplicationForm_DragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
			.Invoke(form, new object[] { form, new DragEventArgs(dropped, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
		Assert.Equal(new[] { jpeg }, BatchedImages(form));
		form.Close();
	}

	[Fact]
	public void AFileThatIsNotAnImageIsReportedAndSkipped()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string text = System.IO.Path.GetTempFileName() + ".jpg";
		System.IO.File.WriteAllText(text, "not an image");
		var opened = FormDriver.ClosingModals(() => Module.OpenImages(new[] { text }));
		Assert.Single(opened);
		Assert.False(Module.ControllerHasImageOpen(Module.GetApplicationController()));
		form.Close();
	}
}
