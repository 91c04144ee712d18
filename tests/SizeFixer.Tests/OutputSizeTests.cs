/*
 * Checks how the output-size bindings keep a 640x480 image's 4:3 aspect as width, height, unit,
 * document size and resolution change. It also checks that unticking resampling disables the
 * pixel-size group, which stays disabled when another image opens.
 */
using SizeFixer;
using Xunit;

public class OutputSizeTests
{
	[Fact]
	public void TheOutputSizeKeepsTheImagesAspectAndFollowsUnitsAndResolution()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(640, 480) });
		WmUISpecificParameterModelDataBindings size = WmUISpecificParameterModelDataBindings.Instance;
		// A width of 1280 gives 1280 * 480 / 640 = 960 high.
		size.OutputWidth = "1280";
		Assert.Equal("960", size.OutputHeight);
		// In unit 1, a height of 50 makes the width 50, and switching back to unit 0 shows 320
		// pixels, half of 640, so unit 1 acts as a percentage in this trace.
		size.OutputSizeUnit = 1;
		size.OutputHeight = "50";
		Assert.Equal("50", size.OutputWidth);
		size.OutputSizeUnit = 0;
		Assert.Equal("320", size.OutputWidth);

		// With resampling, 8 document units at 100 per unit give 800 pixels wide and 600 high.
		// Without resampling, a 4-unit width keeps 800 pixels and raises the resolution to 800 / 4
		// = 200.
		size.ResampleRatherThanAdjustResolution = true;
		size.OutputResolution = "100";
		size.DocumentOutputWidth = "8";
		Assert.Equal("800", size.OutputWidth);
		Assert.Equal("600", size.OutputHeight);
		size.ResampleRatherThanAdjustResolution = false;
		size.DocumentOutputWidth = "4";
		Assert.Equal("800", size.OutputWidth);
		Assert.Equal("200", size.OutputResolution);

		size.OutputWidth = "4";
		Assert.Equal("16", size.OutputHeight);

		// Unticking "Resample image" greys out the pixel size, for the next image too.
		WmParameterPanelOutputImageSize panel = (WmParameterPanelOutputImageSize)FormDriver.Field<System.Windows.Forms.TabControl>(form, "parametersTab").TabPages[0].Controls[0];
		FormDriver.Field<System.Windows.Forms.CheckBox>(panel, "outputImage_DocumentSize_AlterResolutionWithDocumentSizeChangeCheckBox").Checked = false;
		Assert.False(FormDriver.Field<System.Windows.Forms.GroupBox>(panel, "outputImage_PixelSizeGroupBox").Enabled);
		// The second image must not reset the group's disabled state.
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(64, 48) });
		Assert.False(FormDriver.Field<System.Windows.Forms.GroupBox>(panel, "outputImage_PixelSizeGroupBox").Enabled);
		form.Close();
	}
}
