using System.Drawing;
using System.Drawing.Drawing2D;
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

	/// <summary>
	/// The view's processed preview over the whole panel (stretched while a preview for a new size
	/// is computed), or the background colour before the first one.
	/// </summary>
	protected override unsafe void OnPaint(PaintEventArgs e)
	{
		Bitmap preview = Module.GcRootTarget((BitmapRoot*)((XImageWindowViewController*)controllerWrapperForPaint.Get())->RetreiveResultantImage().Get());
		if (preview == null)
		{
			e.Graphics.Clear(BackColor);
			return;
		}
		e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
		e.Graphics.DrawImage(preview, ClientRectangle);
	}
}
