using System.Windows.Forms;
using SizeFixer;
class WmPreviewPanel
	: Panel
{
	private WmImageWindowViewControllerWrapper controllerWrapperForPaint;

	public WmPreviewPanel()
	{
		// With Opaque and OnPaintBackground left empty, no background is painted, so the picture
		// drawing has to cover the whole panel.
		SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(ControlStyles.UserPaint, true);
		SetStyle(ControlStyles.Opaque, true);
	}

	public void SetControllerWrapper(
		WmImageWindowViewControllerWrapper controllerWrapperForPaint_)
	{
		controllerWrapperForPaint = controllerWrapperForPaint_;
	}

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        // do nothing
    }
}
