/*
 * Exercises the trial registration form and the help menu. Each form is built on a raw module
 * block, its text boxes are filled through FormDriver, and its button handlers are invoked
 * directly while ClosingModals records which dialogs appear. A badly formatted entry is expected
 * to appear only on the ErrorProvider.
 */
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class RegistrationTests
{
	private static SizeFixerTrialRgForm Fill(string name, string serial)
	{
		SizeFixerTrialRgForm form = new SizeFixerTrialRgForm((XSizeFixerTrialRegModule*)Module.@new(4));
		form.Show();
		FormDriver.Field<TextBox>(form, "nameEditBox").Text = name;
		FormDriver.Field<TextBox>(form, "numberEditBox").Text = serial;
		return form;
	}

	[Fact]
	public void AWellFormedSerialIsAskedAboutAndRefused()
	{
		SizeFixerTrialRgForm form = Fill("A User", "ABCD-1234-EFGH");
		var opened = FormDriver.ClosingModals(() => FormDriver.Click(form, "regButton_Click"));
		// A well-formed serial must bring up exactly one message box, and the form must neither
		// return OK nor close.
		Assert.Equal("MessageBoxForm", Assert.Single(opened));
		Assert.NotEqual(DialogResult.OK, form.DialogResult);
		Assert.True(form.Visible);
		form.Close();
	}

	/// <summary>
	/// For an empty field, a missing dash, a double dash or a disallowed character, the given error
	/// text must appear on the named box.
	/// </summary>
	[Theory]
	[InlineData("", "ABCD-1234", "nameEditBox", "#14")]
	[InlineData("A User", "", "numberEditBox", "#14")]
	[InlineData("A User", "ABCD1234", "numberEditBox", "#12")]
	[InlineData("A User", "ABCD--1234", "numberEditBox", "#12")]
	[InlineData("A User", "AB?D-1234", "numberEditBox", "#12")]
	public void AnEmptyFieldOrABadlyFormedSerialIsPointedOutWithoutAskingTheService(string name, string serial, string field, string error)
	{
		SizeFixerTrialRgForm form = Fill(name, serial);
		var opened = FormDriver.ClosingModals(() => FormDriver.Click(form, "regButton_Click"));
		Assert.Empty(opened);
		ErrorProvider errors = FormDriver.Field<ErrorProvider>(form, "invalidFormatProvider");
		Assert.Equal(error, errors.GetError(FormDriver.Field<TextBox>(form, field)));
		form.Close();
	}

	[Fact]
	public void GetTrialSerialReportsThatNothingWasBoughtOrFillsInThePaidSerial()
	{
		SizeFixerTrialRgForm form = Fill("", "");
		var opened = FormDriver.ClosingModals(() => FormDriver.Click(form, "getSerialButton_Click"));
		Assert.Equal("MessageBoxForm", Assert.Single(opened));
		Assert.Equal("", FormDriver.Field<TextBox>(form, "numberEditBox").Text);
		Module.purchaseAnswer = 0;
		Module.purchaseSerial = "ABCD-1234-EFGH";
		opened = FormDriver.ClosingModals(() => FormDriver.Click(form, "getSerialButton_Click"));
		// These statics are shared, so the unpaid answer is restored right after the click.
		Module.purchaseAnswer = Module.eSellerateUnpaid;
		Assert.Empty(opened);
		Assert.Equal("ABCD-1234-EFGH", FormDriver.Field<TextBox>(form, "numberEditBox").Text);
		form.Close();
	}

	[Fact]
	public void TheHelpMenuOpensTheRegistrationFormAndReportsEachUnpaidPurchase()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		var opened = FormDriver.ClosingModals(() =>
		{
			foreach (string handler in new[] { "menuHelpRegister_Click", "menuHelpBuyHome_Click", "menuHelpBuySLR_Click", "menuHelpBuyXL_Click" })
			{
				FormDriver.Click(form, handler);
			}
		});
		// Register opens the form, and each buy item reports an unpaid purchase with one message
		// box.
		Assert.Equal(new[] { "SizeFixerTrialRgForm", "MessageBoxForm", "MessageBoxForm", "MessageBoxForm" }, opened);
		form.Close();
	}
}
