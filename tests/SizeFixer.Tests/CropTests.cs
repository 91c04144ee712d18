/*
 * Drives the crop window through the main form. Each test opens one generated JPEG sized to the
 * crop picture box, picks the output size panel and opens the crop form with a choose-area button.
 * It then feeds mouse events to the form's private handlers and checks the resize area the module
 * reports. Area reads the current image of the application controller, so it is meaningful only
 * after an image is open.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class CropTests
{
	/// <summary>
	/// The main window with an image the size of the crop form's picture box open, so that the
	/// picture shows it at its own size (the box may grow wider when it is shown), and the Size
	/// panel's tab selected.
	/// </summary>
	private static WmParameterPanelOutputImageSize OpenImageInSizePanel(out WmSizeFixerApplicationForm form)
	{
		form = MainWindowTests.ShowMainWindow();
		Size box = form.GetCropForm().GetCropPictureBoxSize();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(box.Width, box.Height) });
		TabControl tabs = FormDriver.Field<TabControl>(form, "parametersTab");
		// Single throws unless exactly one tab page has this panel as its first control.
		WmParameterPanelOutputImageSize panel = tabs.TabPages.Cast<TabPage>().Select(page => page.Controls[0]).OfType<WmParameterPanelOutputImageSize>().Single();
		tabs.SelectedTab = (TabPage)panel.Parent;
		return panel;
	}

	/// <summary>
	/// Presses, moves and releases the mouse on the picture, at points given in image pixels.
	/// </summary>
	private static void Drag(WmCropForm crop, int fromX, int fromY, int toX, int toY)
	{
		// Adding the image's place in the box turns image pixels into picture box coordinates, so
		// the points the tests pass are pixels of the image itself.
		Point image = crop.GetCropImageLocation();
		foreach (var step in new[] { ("cropPictureBox_MouseDown", fromX, fromY), ("cropPictureBox_MouseMove", toX, toY), ("cropPictureBox_MouseUp", toX, toY) })
		{
			// The handlers are private, so they are found by name through reflection and called
			// with the form as sender. A renamed handler makes GetMethod return null and the
			// Invoke throw.
			typeof(WmCropForm).GetMethod(step.Item1, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(crop, new object[] { crop, new MouseEventArgs(MouseButtons.Left, 1, image.X + step.Item2, image.Y + step.Item3, 0) });
		}
	}

	private static RectangleF Area()
	{
		return Module.GetAreaToResize(Module.GetCurrentImageOfController(Module.GetApplicationController()));
	}

	[Fact]
	public void TheCropFormShowsTheImageTheOutputSizeFollowsTheDraggedAreaAndTheOtherModeHidesIt()
	{
		WmParameterPanelOutputImageSize panel = OpenImageInSizePanel(out WmSizeFixerApplicationForm form);
		FormDriver.Field<Button>(panel, "outputImage_PhotoModeChooseAreaButton").PerformClick();
		WmCropForm crop = form.GetCropForm();
		Assert.True(crop.Visible);
		Assert.True(crop.HasStoredImage());

		Drag(crop, 100, 50, 300, 200);
		// A drag from (100, 50) to (300, 200) gives an area at (100, 50), 200 wide and 150 high.
		// The size panel's text boxes must show the same 200 and 150.
		Assert.Equal(new RectangleF(100, 50, 200, 150), Area());
		Assert.Equal("200", FormDriver.Field<TextBox>(panel, "outputImage_PixelSize_WidthTextBox").Text);
		Assert.Equal("150", FormDriver.Field<TextBox>(panel, "outputImage_PixelSize_HeightTextBox").Text);

		FormDriver.Field<RadioButton>(panel, "outputImage_ResizingModeDesignerModeRadioButton").Checked = true;
		Assert.False(crop.Visible);
		form.Close();
	}

	[Fact]
	public void ACropIsDrawnEitherWayWithinTheImageMovesWholeInsideItAndAClickLeavesTheWholeImage()
	{
		WmParameterPanelOutputImageSize panel = OpenImageInSizePanel(out WmSizeFixerApplicationForm form);
		FormDriver.Field<Button>(panel, "outputImage_PhotoModeChooseAreaButton").PerformClick();
		WmCropForm crop = form.GetCropForm();
		Size image = crop.GetImageSize();

		// Dragged up-left from (300, 200) to (-50, -40), the crop is clipped to the image, giving
		// (0, 0, 300, 200).
		Drag(crop, 300, 200, -50, -40);
		Assert.Equal(new RectangleF(0, 0, 300, 200), Area());
		// Pressing inside the 300 x 200 crop and dragging by the image's full size moves it whole.
		// It stops at the bottom-right corner, at (Width - 300, Height - 200).
		Drag(crop, 100, 100, 100 + image.Width, 100 + image.Height);
		Assert.Equal(new RectangleF(image.Width - 300, image.Height - 200, 300, 200), Area());
		// A press and release at the same point leaves the whole image as the area.
		Drag(crop, 10, 10, 10, 10);
		Assert.Equal(new RectangleF(0, 0, image.Width, image.Height), Area());
		form.Close();
	}

	[Fact]
	public void InDesignerModeADrawnCropKeepsTheOutputsProportionsWithinTheImage()
	{
		WmParameterPanelOutputImageSize panel = OpenImageInSizePanel(out WmSizeFixerApplicationForm form);
		FormDriver.Field<RadioButton>(panel, "outputImage_ResizingModeDesignerModeRadioButton").Checked = true;
		FormDriver.Field<Button>(panel, "outputImage_DesignModeChooseAreaButton").PerformClick();
		WmCropForm crop = form.GetCropForm();
		Size image = crop.GetImageSize();
		// The image's height over width, which the drawn crop is expected to keep in designer
		// mode.
		float proportion = (float)image.Height / image.Width;

		// A 100 x 100 drag keeps its width of 100, while its height follows the proportion rather
		// than the mouse.
		Drag(crop, 0, 0, 100, 100);
		Assert.Equal(100f, Area().Width, 3);
		Assert.Equal(proportion, Area().Height / Area().Width, 3);
		// A drag ending on the image's bottom edge keeps the bottom at the image height and still
		// keeps the proportion.
		Drag(crop, 0, image.Height - 20, 100, image.Height);
		Assert.Equal(image.Height, Area().Bottom, 3);
		Assert.Equal(proportion, Area().Height / Area().Width, 3);
		form.Close();
	}
}
