/*
 * Covers how images enter and leave the batch. The tests open several images, switch between them
 * through the batched-images menu, and close them. They also cover the File menu's recent list,
 * adding a folder through the folder browser, removing a ticked set, dropping files, and refusing
 * a file that is not an image. BatchedImages reads the menu the form keeps for the open batch, and
 * Current asks the application controller for the current image's filename, so each step is
 * checked in both the UI and the controller.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class OpenImagesTests
{
	private static string[] BatchedImages(WmSizeFixerApplicationForm form)
	{
		// Item texts are full paths, in the order the images were opened.
		return FormDriver.Field<MenuItem>(form, "batchedImagesMenuTopLevel").MenuItems.Cast<MenuItem>().Select(item => item.Text).ToArray();
	}

	private static string Current()
	{
		return Module.GetImageFilename(Module.GetCurrentImageOfController(Module.GetApplicationController()));
	}

	[Fact]
	public void OpeningTwoImagesMakesTheLastCurrentTheMenuSwitchesAndClosingItFallsBackToTheOther()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string first = MainWindowTests.MakeJpeg(64, 48);
		string second = MainWindowTests.MakeJpeg(40, 80);
		// Opening a batch makes its last file current, here the second.
		Module.OpenImages(new[] { first, second });
		Assert.Equal(second, Current());
		Assert.Equal(new[] { first, second }, BatchedImages(form));
		MenuItem batched = FormDriver.Field<MenuItem>(form, "batchedImagesMenuTopLevel");
		// Clicking an entry in the batched-images menu makes that image current.
		batched.MenuItems[0].PerformClick();
		Assert.Equal(first, Current());
		batched.MenuItems[1].PerformClick();
		Assert.Equal(second, Current());
		Assert.NotNull(form.GetNavigatorPictureBox().Image);
		Assert.True(FormDriver.Field<TabControl>(form, "parametersTab").TabPages[2].Controls[0].Controls[0].Enabled);
		FormDriver.Popup(FormDriver.Field<MenuItem>(form, "fileMenuTopLevel"));
		Assert.True(FormDriver.Field<MenuItem>(form, "menuFileCloseItem").Enabled);

		// Closing the current image falls back to the one left. Closing that one leaves no image
		// open, an empty menu, no thumbnail and the USM panel disabled again.
		FormDriver.Click(form, "menuFileCloseItem_Click");
		Assert.Equal(first, Current());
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
		// Five files are opened, then the third is opened again. Only four recent entries sit
		// after the exit separator, newest first, and the reopened file moves to the top instead
		// of appearing twice, so files[0] drops off.
		string[] files = Enumerable.Range(0, 5).Select(i => MainWindowTests.MakeJpeg(16, 16)).ToArray();
		Module.OpenImages(files);
		Module.OpenImages(new[] { files[2] });
		MenuItem file = FormDriver.Field<MenuItem>(form, "fileMenuTopLevel");
		int separator = file.MenuItems.IndexOf(FormDriver.Field<MenuItem>(form, "fileMenuExitSeparator"));
		string[] recent = file.MenuItems.Cast<MenuItem>().Skip(separator + 1).Take(4).Select(item => item.Text).ToArray();
		Assert.Equal(new[] { files[2], files[4], files[3], files[1] }, recent);
		Assert.Equal("E&xit", file.MenuItems[separator + 5].Text);
		// separator + 2 is the second recent entry, files[4], and clicking it makes that image
		// current.
		file.MenuItems[separator + 2].PerformClick();
		Assert.Equal(files[4], Module.GetImageFilename(Module.GetCurrentImageOfController(Module.GetApplicationController())));
		form.Close();
	}

	/// <summary>
	/// The folder is chosen in the folder browser by expanding My Computer down to it.
	/// </summary>
	[Fact]
	public void AddingADirectoryOpensItsImagesAndRemovingMultipleClosesTheTickedOnes()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sizefixer-" + System.Guid.NewGuid())).FullName;
		string[] images = Enumerable.Range(0, 3).Select(i => Path.Combine(directory, i + ".jpg")).ToArray();
		foreach (string image in images)
		{
			File.Move(MainWindowTests.MakeJpeg(16, 16), image);
		}
		// A text file is put beside the images, and the check below expects only the three JPEGs,
		// so it is not opened.
		File.WriteAllText(Path.Combine(directory, "notes.txt"), "");
		FormDriver.ClosingModals(() => FormDriver.Click(form, "menuFileAddDirectoryItem_Click"), dialog =>
		{
			TreeView tree = dialog.Controls.OfType<TreeView>().Single();
			TreeNode node = tree.Nodes[0];
			// Walks down from the tree's root. At each step it expands the node and moves to the
			// child that is My Computer or whose Tag is a prefix of the target path, stopping when
			// the Tag equals the folder itself.
			while ((string)node.Tag != directory)
			{
				node.Expand();
				node = node.Nodes.Cast<TreeNode>().First(child => (string)child.Tag == "MyComputer://" || directory.StartsWith((string)child.Tag));
			}
			tree.SelectedNode = node;
			dialog.AcceptButton.PerformClick();
		});
		// The menu is sorted before comparing, so the check does not depend on the order the
		// folder's files were opened in.
		Assert.Equal(images, BatchedImages(form).OrderBy(name => name));

		FormDriver.ClosingModals(() => FormDriver.Click(form, "menuFileRemoveMultipleItem_Click"), picker =>
		{
			CheckedListBox list = picker.Controls.OfType<CheckedListBox>().Single();
			for (int index = 0; index < list.Items.Count; index++)
			{
				// Every entry except images[1] is ticked, then the picker's only button is
				// clicked. The ticked images are the ones closed.
				list.SetItemChecked(index, (string)list.Items[index] != images[1]);
			}
			picker.Controls.OfType<Button>().Single().PerformClick();
		});
		Assert.Equal(new[] { images[1] }, BatchedImages(form));
		form.Close();
	}

	[Fact]
	public void DroppedFilesAreCopiedAndOpenWhenTheirExtensionIsValid()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string jpeg = MainWindowTests.MakeJpeg(16, 16);
		// The drop carries a JPEG and a temp file with the .tmp extension, and only the JPEG is
		// expected to open.
		DataObject dropped = new DataObject(DataFormats.FileDrop, new[] { jpeg, System.IO.Path.GetTempFileName() });
		DragEventArgs over = new DragEventArgs(dropped, 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
		// The drag handlers are private, so they are invoked by reflection. DragOver must choose
		// Copy even though Move is also allowed.
		form.GetType().GetMethod("WmSizeFixerApplicationForm_DragOver", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
			.Invoke(form, new object[] { form, over });
		Assert.Equal(DragDropEffects.Copy, over.Effect);
		form.GetType().GetMethod("WmSizeFixerApplicationForm_DragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
			.Invoke(form, new object[] { form, new DragEventArgs(dropped, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
		// After the drop, only the JPEG's path appears in the batch.
		Assert.Equal(new[] { jpeg }, BatchedImages(form));
		form.Close();
	}

	[Fact]
	public void AFileThatIsNotAnImageIsReportedAndSkipped()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		// The name ends in .jpg but the file holds text. Exactly one modal reports it, and
		// afterwards no image is open.
		string text = System.IO.Path.GetTempFileName() + ".jpg";
		System.IO.File.WriteAllText(text, "not an image");
		var opened = FormDriver.ClosingModals(() => Module.OpenImages(new[] { text }));
		Assert.Single(opened);
		Assert.False(Module.ControllerHasImageOpen(Module.GetApplicationController()));
		form.Close();
	}
}
