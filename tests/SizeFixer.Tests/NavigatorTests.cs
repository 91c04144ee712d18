/*
 * Exercises the navigator, the thumbnail of the current image on which each view is a rectangle
 * backed by an ROI. Controller and Rois reach the native controller behind the form's wrapper
 * through pointer casts. Ids walks the native ROI map with a pair of const iterators, so the tests
 * can compare ROI positions in image pixels against the MDI view windows. The tests add views at a
 * navigator point and then drag, hide, show, tile, hit-test and remove them. They also check that
 * dragging keeps a region inside the crop area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class NavigatorTests
{
	private static XMainInterfaceController* Controller(WmSizeFixerApplicationForm form)
	{
		// The wrapper's pointer is read as an XMainInterfaceController. Rois and some tests cast
		// the same pointer to WMainInterfaceController, so both casts refer to one object.
		return (XMainInterfaceController*)FormDriver.Field<WmMainInterfaceControllerWrapper>(form, "mainInterfaceControllerWrapper").Get();
	}

	private static XROIsModel* Rois(WmSizeFixerApplicationForm form)
	{
		return ((WMainInterfaceController*)Controller(form))->navigator->navigator.rois;
	}

	/// <summary>
	/// The navigator point of the thumbnail's top-left corner, plus (x, y).
	/// </summary>
	private static Point OnThumbnail(WmSizeFixerApplicationForm form, int x, int y)
	{
		PictureBox navigator = form.GetNavigatorPictureBox();
		Size thumbnail = navigator.Image.Size;
		// The thumbnail is centred in the picture box, so its top-left corner sits at half the
		// spare space on each axis. For example, a 200x150 client with a 160x120 thumbnail gives
		// (20, 15), and OnThumbnail(form, 5, 5) returns (25, 20).
		return new Point((navigator.ClientSize.Width - thumbnail.Width) / 2 + x, (navigator.ClientSize.Height - thumbnail.Height) / 2 + y);
	}

	private static void AddViewAt(WmSizeFixerApplicationForm form, Point point)
	{
		// AddView takes no point, so the position reaches it through the form's private
		// contextMenuInitialClickPoint field, set here by reflection.
		typeof(WmSizeFixerApplicationForm).GetField("contextMenuInitialClickPoint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, point);
		Module.AddView(Controller(form));
	}

	private static List<int> Ids(std.RoiMap* map)
	{
		List<int> ids = new List<int>();
		// The two stack slots hold the walking iterator at index 0 and the end iterator at index
		// 1. The loop starts at the leftmost node and stops when the two are equal, collecting the
		// keys in map order.
		int* iterators = stackalloc int[2];
		Module.End(map, (std.RoiMap.const_iterator*)(iterators + 1));
		for (Module.InitConstIterator((std.RoiMap.const_iterator*)iterators, *Module.LeftMost(map)); Module.NotEqualConst((std.RoiMap.const_iterator*)iterators, (std.RoiMap.const_iterator*)(iterators + 1)); Module.IncrementConst((std.RoiMap.const_iterator*)iterators))
		{
			ids.Add(*Module.KeyOf(Module.ConstIteratorValue((std.RoiMap.const_iterator*)iterators)));
		}
		return ids;
	}

	[Fact]
	public void AnOpenedImageGetsAViewAndViewsAreAddedDraggedHiddenShownAndRemoved()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(1200, 900) });
		XROIsModel* rois = Rois(form);
		XImageWindowViewController* view = (XImageWindowViewController*)FormDriver.Field<WmImageWindowViewControllerWrapper>(Assert.Single(form.MdiChildren), "myController").Get();
		// Waits up to 10 seconds for the first view's resultant bitmap to exist before any
		// navigator point is used.
		Assert.True(SpinWait.SpinUntil(() => Module.GcRootTarget((BitmapRoot*)view->RetreiveResultantImage().Get()) != null, 10000));

		AddViewAt(form, OnThumbnail(form, 0, 0));
		Assert.Equal(2, form.MdiChildren.Length);
		// The new view's ROI is the only one at image origin (0, 0), because it was added at the
		// thumbnail's top-left corner.
		int added = Assert.Single(Ids(&rois->rois).FindAll(id => Module.FindRoi(rois, id)->x == 0f && Module.FindRoi(rois, id)->y == 0f));

		Module.HideAllViews((WMainInterfaceController*)Controller(form));
		Assert.DoesNotContain(form.MdiChildren, view => view.Visible);
		Module.ShowAllViews((WMainInterfaceController*)Controller(form));
		Assert.All(form.MdiChildren, view => Assert.True(view.Visible));

		// Pressing inside the new rectangle and moving 20 by 10 navigator pixels moves its ROI.
		// The thumbnail is a scaled-down 1200x900 image, so the move in image pixels is more than
		// four times larger, hence x > 80 and y > 40.
		Point press = OnThumbnail(form, 5, 5);
		Module.NavigatorMouseDown(Controller(form), press.X, press.Y);
		Module.NavigatorMouseMove(Controller(form), press.X + 20, press.Y + 10);
		Module.NavigatorMouseUp(Controller(form));
		// The press also made the added ROI the active one.
		Assert.Equal(added, Module.GetActiveRoiId(rois));
		Assert.True(Module.FindRoi(rois, added)->x > 80f && Module.FindRoi(rois, added)->y > 40f);

		// With the added ROI active, RemoveView takes away both its window and its map entry.
		Module.RemoveView(Controller(form));
		Assert.Single(form.MdiChildren);
		Assert.DoesNotContain(added, Ids(&rois->rois));
		form.Close();
	}

	[Fact]
	public void TheViewsMenuTilesCascadesAndClosesTheViews()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(1200, 900) });
		AddViewAt(form, OnThumbnail(form, 0, 0));
		Form[] views = form.MdiChildren;
		// Vertical tiling puts the two views side by side, horizontal tiling stacks them, and
		// cascade offsets the second by the same amount on both axes.
		FormDriver.Field<MenuItem>(form, "menuViewTileVerticalItem").PerformClick();
		Assert.True(views[0].Top == views[1].Top && views[0].Left != views[1].Left);
		FormDriver.Field<MenuItem>(form, "menuViewTileHorizontalItem").PerformClick();
		Assert.True(views[0].Left == views[1].Left && views[0].Top != views[1].Top);
		FormDriver.Field<MenuItem>(form, "menuViewCascadeItem").PerformClick();
		Assert.True(views[0].Left != views[1].Left && views[1].Left - views[0].Left == views[1].Top - views[0].Top);
		FormDriver.Field<MenuItem>(form, "menuViewCloseAllItem").PerformClick();
		Assert.Empty(form.MdiChildren);
		// Closing all views also deletes every ROI, leaving the map empty.
		Assert.Empty(Ids(&Rois(form)->rois));
		form.Close();
	}

	[Fact]
	public void APointHitsTheLastShownRectangleThatHoldsIt()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(1200, 900) });
		XROIsModel* rois = Rois(form);
		int first = Ids(&rois->rois)[0];
		PictureBox navigator = form.GetNavigatorPictureBox();
		// The picture box's centre is the thumbnail's centre, which lies inside both the first ROI
		// and the one added there.
		Point centre = new Point(navigator.ClientSize.Width / 2, navigator.ClientSize.Height / 2);
		AddViewAt(form, centre);
		int second = Ids(&rois->rois)[1];

		// Where rectangles overlap, the hit goes to the later-added one that is shown.
		Assert.True(Module.SelectNavigatorRoiAt(Controller(form), centre.X, centre.Y));
		Assert.Equal(second, Module.GetActiveRoiId(rois));
		// The view collection holds a GCHandle to a managed ROI-to-view dictionary. Hiding the
		// second view through it makes the same point fall to the first.
		WImageViewCollectionController* views = ((WMainInterfaceController*)Controller(form))->navigator->navigator.imageViews;
		((WmROIToImageViewDictionary)GCHandle.FromIntPtr(new IntPtr(views->viewsRoot)).Target)[second].SetViewShown(false);
		Assert.True(Module.SelectNavigatorRoiAt(Controller(form), centre.X, centre.Y));
		Assert.Equal(first, Module.GetActiveRoiId(rois));
		// One pixel in from the thumbnail's corner lies in no rectangle, so the call returns false
		// and the active ROI stays the first.
		Point corner = OnThumbnail(form, 1, 1);
		Assert.False(Module.SelectNavigatorRoiAt(Controller(form), corner.X, corner.Y));
		Assert.Equal(first, Module.GetActiveRoiId(rois));
		form.Close();
	}

	[Fact]
	public void ADraggedRegionStaysInsideTheAreaToResize()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(1200, 900) });
		XBatchedImageImplementation* image = Module.GetCurrentImageOfController(Module.GetApplicationController());
		// The crop set directly on the current image spans x 100 to 1100 and y 50 to 800.
		image->cropX = 100f;
		image->cropY = 50f;
		image->cropWidth = 1000f;
		image->cropHeight = 750f;
		XROIsModel* rois = Rois(form);
		int view = Ids(&rois->rois)[0];
		PictureBox navigator = form.GetNavigatorPictureBox();
		Point centre = new Point(navigator.ClientSize.Width / 2, navigator.ClientSize.Height / 2);

		Module.NavigatorMouseDown(Controller(form), centre.X, centre.Y);
		// A drag far up-left clamps the ROI to the crop's top-left corner (100, 50). A drag far
		// down-right clamps its far edge to (1100, 800), where width and height are divided by
		// scale to give image pixels.
		Module.NavigatorMouseMove(Controller(form), centre.X - 1000, centre.Y - 1000);
		Assert.Equal(100f, Module.FindRoi(rois, view)->x);
		Assert.Equal(50f, Module.FindRoi(rois, view)->y);
		Module.NavigatorMouseMove(Controller(form), centre.X + 1000, centre.Y + 1000);
		XROIsModel.XROI* roi = Module.FindRoi(rois, view);
		Assert.Equal(1100f, roi->x + roi->width / roi->scale, 2);
		Assert.Equal(800f, roi->y + roi->height / roi->scale, 2);
		Module.NavigatorMouseUp(Controller(form));
		form.Close();
	}
}
