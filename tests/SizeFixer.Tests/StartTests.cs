/*
 * Checks that HasValidLicence returns false for a freshly allocated module block.
 */
using SizeFixer;
using Xunit;

public unsafe class StartTests
{
	[Fact]
	public void LicenceCheckReportsNoLicenceWhileTheServiceRefuses()
	{
		Assert.False(WmSizeFixerProgram.HasValidLicence((XESellerateModule*)Module.@new(4)));
	}
}
