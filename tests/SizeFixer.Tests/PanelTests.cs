/*
 * Tests a validating text box and a USM control pair directly. The theory feeds one key to a box
 * set to the float, int or filename type, and checks that a refused key is marked handled and an
 * error is set on the ErrorProvider. The fact writes the amount box through its binding, then
 * checks the model value and that the slider moved to the same fraction.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public class PanelTests
{
	[Theory]
	[InlineData((int)WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFloatType, "1", '.', true)]
	[InlineData((int)WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFloatType, "1.5", '.', false)]
	[InlineData((int)WmTextBoxWithValidatedKeyPress.XSupportedTypes.kIntType, "1", '.', false)]
	[InlineData((int)WmTextBoxWithValidatedKeyPress.XSupportedTypes.kIntType, "1", '7', true)]
	[InlineData((int)WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFilenameType, "a", '?', false)]
	[InlineData((int)WmTextBoxWithValidatedKeyPress.XSupportedTypes.kFilenameType, "a", 'b', true)]
	public void AKeyTheBoxsTypeRefusesIsSwallowedWithTheErrorShown(int type, string text, char key, bool accepted)
	{
		ErrorProvider errors = new ErrorProvider();
		WmTextBoxWithValidatedKeyPress box = new WmTextBoxWithValidatedKeyPress(errors);
		WmTextBoxWithValidatedKeyPress.SetControlToType(box, (WmTextBoxWithValidatedKeyPress.XSupportedTypes)type);
		box.Text = text;
		// The caret is put at the end, so the key is judged as appended. A '.' after "1" is
		// accepted for a float, refused after "1.5" as a second point, and refused for an int,
		// while '?' is refused in a filename.
		box.SelectionStart = text.Length;
		KeyPressEventArgs press = new KeyPressEventArgs(key);
		// OnKeyPress is protected, so it is called by reflection to run the box's own check
		// without a real keyboard event.
		typeof(WmTextBoxWithValidatedKeyPress).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { press });
		Assert.Equal(!accepted, press.Handled);
		// An accepted key leaves the error text empty, and a refused one sets it.
		Assert.Equal(!accepted, errors.GetError(box) != "");
	}

	[Fact]
	public void ASliderAndItsNumberBoxMoveTogetherWithTheModel()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(64, 48) });
		TabPage usmPage = FormDriver.Field<TabControl>(form, "parametersTab").TabPages.Cast<TabPage>().Single(page => page.TabIndex == 2);
		WmParameterPanelUSM usm = (WmParameterPanelUSM)usmPage.Controls[0];
		WmParameterModelDataBindings.Instance.UseUSM = true;
		NumericUpDown amountBox = FormDriver.Field<NumericUpDown>(usm, "usm_AdvancedAmountUpDownEdit");
		TrackBar amountSlider = FormDriver.Field<TrackBar>(usm, "usm_AdvancedAmountSlider");
		amountBox.Value = 40;
		// Binding.WriteValue pushes the box's value into the model at once. An amount of 40 is
		// stored as 0.4, and the slider sits at four tenths of its maximum.
		amountBox.DataBindings[0].WriteValue();
		Assert.Equal(0.4f, WmParameterModelDataBindings.Instance.USMAmount, 3);
		Assert.Equal(amountSlider.Maximum * 4 / 10, amountSlider.Value);
		form.Close();
	}
}
