using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SizeFixer;

/// <summary>
/// The navigator and the image views. Each view shows a region of interest (ROI) of the current
/// image at output scale, processed with the current parameters; the navigator shows the image's
/// thumbnail with one rectangle per shown view, which can be dragged to move the view's region.
/// The ROIs are a map from id to ROI (the tree layout of Module.RoiMaps.cs: links at 0, 4 and 8, the id
/// at 12, the ROI at 16, the colour at 40 and the nil flag at 41).
/// </summary>
internal partial class Module
{
	/// <summary>
	/// The size of a new view's region, in output pixels.
	/// </summary>
	private static readonly Size defaultViewSize = new Size(320, 240);

	/// <summary>
	/// How far a new view window is placed from the one before it.
	/// </summary>
	private const int viewWindowStep = 24;

	/// <summary>
	/// Held while a preview is computed, so that one is computed at a time.
	/// </summary>
	private static readonly object previewComputation = new object();

	/// <summary>
	/// Held while a view's workers and closed flag are read or changed.
	/// </summary>
	private static readonly object previewState = new object();

	/// <summary>
	/// An empty map: the head node is its own parent and children, and is the nil node.
	/// </summary>
	public static unsafe void InitRoiMap(std.RoiMap* map)
	{
		std.RoiMapTree._Node* head = AllocateNodes(null, 1u);
		*NodeLeft(head) = head;
		*NodeParent(head) = head;
		*NodeRight(head) = head;
		*NodeIsNil(head) = 1;
		map->head = head;
	}

	/// <summary>
	/// The first node whose id is not less than key, or the head when there is none.
	/// </summary>
	public static unsafe int uwg(std.RoiMap* map, int* key)
	{
		std.RoiMapTree._Node* result = map->head;
		std.RoiMapTree._Node* node = *Root(map);
		while (*NodeIsNil(node) == 0)
		{
			if (KeyLess(null, NodeKey(node), key))
			{
				node = *NodeRight(node);
			}
			else
			{
				result = node;
				node = *NodeLeft(node);
			}
		}
		return (int)result;
	}

	/// <summary>
	/// Steps to the next node in id order: the leftmost of the right subtree, or the first
	/// ancestor reached from its left; after the last node comes the head.
	/// </summary>
	public static unsafe void uwl(std.RoiMap.const_iterator* iterator)
	{
		std.RoiMapTree._Node* node = ConstIteratorNode(iterator);
		if (*NodeIsNil(*NodeRight(node)) == 0)
		{
			node = *NodeRight(node);
			while (*NodeIsNil(*NodeLeft(node)) == 0)
			{
				node = *NodeLeft(node);
			}
		}
		else
		{
			std.RoiMapTree._Node* parent = *NodeParent(node);
			while (*NodeIsNil(parent) == 0 && node == *NodeRight(parent))
			{
				node = parent;
				parent = *NodeParent(node);
			}
			node = parent;
		}
		InitConstIterator(iterator, node);
	}

	/// <summary>
	/// Adds a node for key, which must not be in the map yet, and returns its ROI. The tree is
	/// not rebalanced: a model holds the few ROIs of the open views.
	/// </summary>
	public static unsafe XROIsModel.XROI* InsertRoi(std.RoiMap* map, int key)
	{
		std.RoiMapTree._Node* head = map->head;
		std.RoiMapTree._Node* node = AllocateNodes(null, 1u);
		*NodeKey(node) = key;
		*NodeLeft(node) = head;
		*NodeRight(node) = head;
		std.RoiMapTree._Node* parent = head;
		std.RoiMapTree._Node** link = Root(map);
		while (*NodeIsNil(*link) == 0)
		{
			parent = *link;
			link = KeyLess(null, &key, NodeKey(parent)) ? NodeLeft(parent) : NodeRight(parent);
		}
		*link = node;
		*NodeParent(node) = parent;
		if (*LeftMost(map) == head || KeyLess(null, &key, NodeKey(*LeftMost(map))))
		{
			*LeftMost(map) = node;
		}
		if (*RightMost(map) == head || KeyLess(null, NodeKey(*RightMost(map)), &key))
		{
			*RightMost(map) = node;
		}
		map->size++;
		return (XROIsModel.XROI*)((byte*)NodeValue(node) + 4);
	}

	/// <summary>
	/// Removes the node of key, which must be in the map.
	/// </summary>
	public static unsafe void EraseRoi(std.RoiMap* map, int key)
	{
		std.RoiMapTree._Node* node = (std.RoiMapTree._Node*)uwg(map, &key);
		if (*NodeIsNil(*NodeLeft(node)) == 0 && *NodeIsNil(*NodeRight(node)) == 0)
		{
			// With two children, the next node (which has no left child) gives node its id and
			// ROI and is unlinked instead.
			std.RoiMapTree._Node* next = *NodeRight(node);
			while (*NodeIsNil(*NodeLeft(next)) == 0)
			{
				next = *NodeLeft(next);
			}
			*NodeKey(node) = *NodeKey(next);
			*(XROIsModel.XROI*)((byte*)NodeValue(node) + 4) = *(XROIsModel.XROI*)((byte*)NodeValue(next) + 4);
			node = next;
		}
		std.RoiMapTree._Node* child = *NodeIsNil(*NodeLeft(node)) == 0 ? *NodeLeft(node) : *NodeRight(node);
		std.RoiMapTree._Node* parent = *NodeParent(node);
		if (*NodeIsNil(child) == 0)
		{
			*NodeParent(child) = parent;
		}
		if (parent == map->head)
		{
			*Root(map) = child;
		}
		else if (*NodeLeft(parent) == node)
		{
			*NodeLeft(parent) = child;
		}
		else
		{
			*NodeRight(parent) = child;
		}
		if (*LeftMost(map) == node)
		{
			*LeftMost(map) = parent;
			for (std.RoiMapTree._Node* next = child; *NodeIsNil(next) == 0; next = *NodeLeft(next))
			{
				*LeftMost(map) = next;
			}
		}
		if (*RightMost(map) == node)
		{
			*RightMost(map) = parent;
			for (std.RoiMapTree._Node* next = child; *NodeIsNil(next) == 0; next = *NodeRight(next))
			{
				*RightMost(map) = next;
			}
		}
		DeallocateNode(null, node, 1u);
		map->size--;
	}

	/// <summary>
	/// The ROI of roiId, which must be in the model.
	/// </summary>
	public static unsafe XROIsModel.XROI* FindRoi(XROIsModel* model, int roiId)
	{
		int iterator;
		LowerBound(&model->rois, (std.RoiMap.iterator*)&iterator, &roiId);
		return (XROIsModel.XROI*)((byte*)IteratorValue((std.RoiMap.iterator*)&iterator) + 4);
	}

	/// <summary>
	/// The ROI's region (from its corner, its size divided by its scale), each corner multiplied
	/// by scalingFactor (x, y) and cut to whole numbers.
	/// </summary>
	public static unsafe void usx(XROIsModel* model, cg* result, int* roiId, cb* scalingFactor)
	{
		XROIsModel.XROI* roi = FindRoi(model, *roiId);
		float* scaling = (float*)scalingFactor;
		float* corners = stackalloc float[4];
		corners[0] = roi->x * scaling[0];
		corners[1] = roi->y * scaling[1];
		corners[2] = (roi->x + roi->width / roi->scale) * scaling[0];
		corners[3] = (roi->y + roi->height / roi->scale) * scaling[1];
		InitIntVectorFromFloat(RectMin(result), (cb*)corners);
		InitIntVectorFromFloat(RectMax(result), (cb*)(corners + 2));
	}

	public static unsafe void usy(XROIsModel* model, XROIsModel.XROI* target, cb* position, ca* size, float scale, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		target->x = ((float*)position)[0];
		target->y = ((float*)position)[1];
		target->width = ((int*)size)[0];
		target->height = ((int*)size)[1];
		target->scale = scale;
		target->shown = flag;
	}

	/// <summary>
	/// Brings the ROI to the output scale of the image's area to resize, its size to at most the
	/// output size and its region inside the area, and returns the region in image pixels.
	/// </summary>
	public static unsafe RectangleF FitRoiToImage(XROIsModel* model, XROIsModel.XROI* roi, XBatchedImageImplementation* image)
	{
		int* output = stackalloc int[2];
		GetModelSize(model, (ca*)output);
		RectangleF area = GetAreaToResize(image);
		SetRoiScale(roi, output[0] / area.Width);
		roi->width = Math.Max(1, Math.Min(roi->width, output[0]));
		roi->height = Math.Max(1, Math.Min(roi->height, output[1]));
		float width = roi->width / roi->scale;
		float height = roi->height / roi->scale;
		roi->x = Math.Max(area.Left, Math.Min(roi->x, area.Right - width));
		roi->y = Math.Max(area.Top, Math.Min(roi->y, area.Bottom - height));
		return new RectangleF(roi->x, roi->y, width, height);
	}

	/// <summary>
	/// The main window's navigator, made on first use with its ROI model, its views and its drag.
	/// </summary>
	private static unsafe WNavigatorController* GetNavigator(WMainInterfaceController* controller)
	{
		if (controller->navigator == null)
		{
			WNavigatorController* navigator = (WNavigatorController*)@new((uint)sizeof(WNavigatorController));
			GcRootConstruct((PictureBoxRoot*)&navigator->pictureBoxRoot, GcRootTarget((ApplicationFormRoot*)&controller->formRoot).GetNavigatorPictureBox());
			navigator->navigator.rois = (XROIsModel*)@new((uint)sizeof(XROIsModel));
			InitRoiMap(&navigator->navigator.rois->rois);
			navigator->navigator.imageViews = (WImageViewCollectionController*)@new((uint)sizeof(WImageViewCollectionController));
			navigator->navigator.imageViews->viewsRoot = GCHandle.ToIntPtr(GCHandle.Alloc(new WmROIToImageViewDictionary())).ToInt32();
			navigator->navigator.capturer = (SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI*)@new((uint)sizeof(SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI));
			controller->navigator = navigator;
		}
		return controller->navigator;
	}

	private static unsafe WmROIToImageViewDictionary GetImageViews(WNavigatorController* navigator)
	{
		return (WmROIToImageViewDictionary)GCHandle.FromIntPtr(new IntPtr(navigator->navigator.imageViews->viewsRoot)).Target;
	}

	private static unsafe PictureBox GetNavigatorPictureBox(WNavigatorController* navigator)
	{
		int root;
		GetPictureBoxRoot(navigator, (PictureBoxRoot*)&root);
		PictureBox pictureBox = GetPictureBox((PictureBoxRoot*)&root);
		GcRootDestroy((PictureBoxRoot*)&root);
		return pictureBox;
	}

	/// <summary>
	/// Where the navigator's centred thumbnail starts, and its pixels per image pixel in scaling
	/// (x, y); false when no image is current.
	/// </summary>
	private static unsafe bool GetNavigatorScaling(WNavigatorController* navigator, float* scaling, Point* origin)
	{
		XBatchedImageImplementation* image = navigator->navigator.imageViews->collection.image;
		if (image == null)
		{
			return false;
		}
		PictureBox pictureBox = GetNavigatorPictureBox(navigator);
		Size thumbnail = GetThumbnailSize(image, pictureBox.Size);
		scaling[0] = (float)thumbnail.Width / image->width;
		scaling[1] = (float)thumbnail.Height / image->height;
		*origin = new Point((pictureBox.ClientSize.Width - thumbnail.Width) / 2, (pictureBox.ClientSize.Height - thumbnail.Height) / 2);
		return true;
	}

	/// <summary>
	/// The rectangle of every shown view on the thumbnail.
	/// </summary>
	public static unsafe void PaintNavigator(XMainInterfaceController* controller, Graphics graphics)
	{
		WNavigatorController* navigator = GetNavigator((WMainInterfaceController*)controller);
		XROIsModel* model = navigator->navigator.rois;
		float* scaling = stackalloc float[2];
		Point origin;
		if (!GetNavigatorScaling(navigator, scaling, &origin))
		{
			return;
		}
		int* bounds = stackalloc int[4];
		int* iterators = stackalloc int[2];
		End(&model->rois, (std.RoiMap.const_iterator*)(iterators + 1));
		for (InitConstIterator((std.RoiMap.const_iterator*)iterators, *LeftMost(&model->rois)); NotEqualConst((std.RoiMap.const_iterator*)iterators, (std.RoiMap.const_iterator*)(iterators + 1)); IncrementConst((std.RoiMap.const_iterator*)iterators))
		{
			std.tc* value = ConstIteratorValue((std.RoiMap.const_iterator*)iterators);
			if (GetRoiFlag((XROIsModel.XROI*)((byte*)value + 4)))
			{
				GetRoiBounds(model, (cg*)bounds, KeyOf(value), (cb*)scaling);
				graphics.DrawRectangle(Pens.Red, origin.X + bounds[0], origin.Y + bounds[1], bounds[2] - bounds[0], bounds[3] - bounds[1]);
			}
		}
	}

	/// <summary>
	/// The id of the last shown ROI whose rectangle on the navigator holds the point, or 0.
	/// </summary>
	public static unsafe int NavigatorRoiAt(WNavigatorController* navigator, int x, int y)
	{
		XROIsModel* model = navigator->navigator.rois;
		float* scaling = stackalloc float[2];
		Point origin;
		int found = 0;
		if (!GetNavigatorScaling(navigator, scaling, &origin))
		{
			return found;
		}
		float* point = stackalloc float[2];
		point[0] = x - origin.X;
		point[1] = y - origin.Y;
		int* bounds = stackalloc int[4];
		float* rectangle = stackalloc float[4];
		int* masks = stackalloc int[2];
		int* iterators = stackalloc int[2];
		End(&model->rois, (std.RoiMap.const_iterator*)(iterators + 1));
		for (InitConstIterator((std.RoiMap.const_iterator*)iterators, *LeftMost(&model->rois)); NotEqualConst((std.RoiMap.const_iterator*)iterators, (std.RoiMap.const_iterator*)(iterators + 1)); IncrementConst((std.RoiMap.const_iterator*)iterators))
		{
			std.tc* value = ConstIteratorValue((std.RoiMap.const_iterator*)iterators);
			if (GetRoiFlag((XROIsModel.XROI*)((byte*)value + 4)))
			{
				GetRoiBounds(model, (cg*)bounds, KeyOf(value), (cb*)scaling);
				for (int i = 0; i < 4; i++)
				{
					rectangle[i] = bounds[i];
				}
				ContainmentMasks((std.uc*)masks, (cf*)rectangle, (cb*)point, null, null);
				found = masks[0] == 3 && masks[1] == 3 ? *KeyOf(value) : found;
			}
		}
		return found;
	}

	/// <summary>
	/// Makes the ROI whose rectangle holds the point active; false when there is none.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool SelectNavigatorRoiAt(XMainInterfaceController* controller, int x, int y)
	{
		WNavigatorController* navigator = GetNavigator((WMainInterfaceController*)controller);
		int roiId = NavigatorRoiAt(navigator, x, y);
		if (roiId != 0)
		{
			navigator->navigator.rois->activeRoiId = roiId;
		}
		return roiId != 0;
	}

	/// <summary>
	/// A press on a rectangle selects its ROI and starts dragging it.
	/// </summary>
	public static unsafe void NavigatorMouseDown(XMainInterfaceController* controller, int x, int y)
	{
		if (SelectNavigatorRoiAt(controller, x, y))
		{
			WNavigatorController* navigator = GetNavigator((WMainInterfaceController*)controller);
			BeginRoiDrag(navigator->navigator.capturer, navigator->navigator.rois, GetActiveRoiId(navigator->navigator.rois), x, y);
		}
	}

	public static unsafe void NavigatorMouseMove(XMainInterfaceController* controller, int x, int y)
	{
		WNavigatorController* navigator = GetNavigator((WMainInterfaceController*)controller);
		SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI* capturer = navigator->navigator.capturer;
		float* scaling = stackalloc float[2];
		Point origin;
		if (IsButtonPressed(&capturer->mouseStatus) && GetNavigatorScaling(navigator, scaling, &origin))
		{
			DragRoi(navigator, capturer, (x - capturer->mouseStatus.x) / scaling[0], (y - capturer->mouseStatus.y) / scaling[1]);
		}
	}

	public static unsafe void NavigatorMouseUp(XMainInterfaceController* controller)
	{
		GetNavigator((WMainInterfaceController*)controller)->navigator.capturer->mouseStatus.pressed = false;
	}

	/// <summary>
	/// Remembers the press at (x, y) and where the ROI of roiId was then.
	/// </summary>
	public static unsafe void BeginRoiDrag(SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI* capturer, XROIsModel* model, int roiId, int x, int y)
	{
		XROIsModel.XROI* roi = FindRoi(model, roiId);
		capturer->mouseStatus.x = x;
		capturer->mouseStatus.y = y;
		capturer->mouseStatus.pressed = true;
		capturer->startX = roi->x;
		capturer->startY = roi->y;
		capturer->initiatingRoiId = roiId;
	}

	/// <summary>
	/// Moves the dragged ROI by (dx, dy) image pixels from where it was at the press, and has its
	/// view recomputed.
	/// </summary>
	public static unsafe void DragRoi(WNavigatorController* navigator, SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI* capturer, float dx, float dy)
	{
		int roiId = GetInitiatingRoiId(capturer);
		XROIsModel.XROI* roi = FindRoi(navigator->navigator.rois, roiId);
		roi->x = capturer->startX + dx;
		roi->y = capturer->startY + dy;
		GetImageViews(navigator)[roiId].RecomputePreview();
	}

	/// <summary>
	/// The views belong to the current image: when another image becomes current, the views close
	/// and the new image gets its first view, over the middle of its area to resize.
	/// </summary>
	public static unsafe void MakeViewsOfCurrentImage(XBatchedImageImplementation* image)
	{
		WNavigatorController* navigator = GetNavigator((WMainInterfaceController*)applicationController->mainInterfaceController);
		if (navigator->navigator.imageViews->collection.image == image)
		{
			return;
		}
		WmROIToImageViewDictionary views = GetImageViews(navigator);
		WmImageViewForm[] forms = new WmImageViewForm[views.Count];
		views.Values.CopyTo(forms, 0);
		foreach (WmImageViewForm form in forms)
		{
			form.Close();
		}
		navigator->navigator.imageViews->collection.image = image;
		if (image != null)
		{
			RectangleF area = GetAreaToResize(image);
			AddRoiView(navigator, new PointF(area.X + area.Width / 2f, area.Y + area.Height / 2f));
		}
	}

	/// <summary>
	/// A new ROI of the default size centred on centre (image pixels), with its view.
	/// </summary>
	private static unsafe void AddRoiView(WNavigatorController* navigator, PointF centre)
	{
		XROIsModel* model = navigator->navigator.rois;
		int* output = stackalloc int[2];
		GetModelSize(model, (ca*)output);
		float scale = output[0] / GetAreaToResize(navigator->navigator.imageViews->collection.image).Width;
		float* position = stackalloc float[2];
		position[0] = centre.X - defaultViewSize.Width / scale / 2f;
		position[1] = centre.Y - defaultViewSize.Height / scale / 2f;
		int* size = stackalloc int[2];
		size[0] = defaultViewSize.Width;
		size[1] = defaultViewSize.Height;
		int roiId = NextRoiId(model);
		usy(model, InsertRoi(&model->rois, roiId), (cb*)position, (ca*)size, scale, true);
		int step = GetImageViews(navigator).Count * viewWindowStep;
		OpenImageWindowView(navigator, roiId, new Point(step, step));
	}

	/// <summary>
	/// The navigator's "Add view": a view centred where the context menu was opened.
	/// </summary>
	public static unsafe void AddView(XMainInterfaceController* controller)
	{
		WMainInterfaceController* mainInterface = (WMainInterfaceController*)controller;
		WNavigatorController* navigator = GetNavigator(mainInterface);
		float* scaling = stackalloc float[2];
		Point origin;
		GetNavigatorScaling(navigator, scaling, &origin);
		Point click = GcRootTarget((ApplicationFormRoot*)&mainInterface->formRoot).GetContextMenuInitialClickPoint();
		AddRoiView(navigator, new PointF((click.X - origin.X) / scaling[0], (click.Y - origin.Y) / scaling[1]));
	}

	/// <summary>
	/// The navigator's "Remove view": closes the view of the active ROI.
	/// </summary>
	public static unsafe void RemoveView(XMainInterfaceController* controller)
	{
		WNavigatorController* navigator = GetNavigator((WMainInterfaceController*)controller);
		GetImageViews(navigator)[GetActiveRoiId(navigator->navigator.rois)].Close();
	}

	public static unsafe void ShowAllViews(WMainInterfaceController* controller)
	{
		foreach (WmImageViewForm form in GetImageViews(GetNavigator(controller)).Values)
		{
			form.SetViewShown(true);
		}
	}

	public static unsafe void HideAllViews(WMainInterfaceController* controller)
	{
		foreach (WmImageViewForm form in GetImageViews(GetNavigator(controller)).Values)
		{
			form.SetViewShown(false);
		}
	}

	/// <summary>
	/// Opens a view window at location on the ROI of roiId, sized to show the ROI.
	/// </summary>
	private static unsafe void OpenImageWindowView(WNavigatorController* navigator, int roiId, Point location)
	{
		ImagesTemp.WImageWindowViewController* view = (ImagesTemp.WImageWindowViewController*)@new((uint)sizeof(ImagesTemp.WImageWindowViewController));
		view->view.navigator = navigator;
		view->view.roiId = roiId;
		view->view.progress = (XProgressBar*)@new(12u);
		GcRootConstruct((std.bwo*)&view->resultRoot);
		GcRootConstruct((std.bwo*)&view->rawRoot);
		WmImageViewForm form = WmImageViewForm.ManufactureImageViewForm((int*)view);
		GetImageViews(navigator).Add(roiId, form);
		form.MdiParent = GetMainForm();
		form.Location = location;
		XROIsModel.XROI* roi = FindRoi(navigator->navigator.rois, roiId);
		form.SetWindowSizeLargeEnoughToDisplay(new Size(roi->width, roi->height));
		form.Show();
		ImageWindowViewSizeChanged(view, (BitmapRoot*)&view->resultRoot, (BitmapRoot*)&view->rawRoot);
	}

	/// <summary>
	/// The ROI takes the size the window can show (at most the output size), the preview panel
	/// the ROI's size, and the preview is recomputed into the result and raw image slots.
	/// </summary>
	public static unsafe void ImageWindowViewSizeChanged(ImagesTemp.WImageWindowViewController* view, BitmapRoot* result, BitmapRoot* raw)
	{
		if (view->view.minimized)
		{
			return;
		}
		WmImageViewForm form = GcRootTarget((ImageViewFormRoot*)&view->formRoot);
		Size area = form.GetAreaOfWhichCurrentWindowSizeAllowsDisplay();
		XROIsModel.XROI* roi = FindRoi(view->view.navigator->navigator.rois, view->view.roiId);
		roi->width = area.Width;
		roi->height = area.Height;
		RecomputeImageWindowView(view, result, raw);
		form.GetPreviewPanel().Size = new Size(roi->width, roi->height);
		form.SetViewPanelTopAndLeft(Point.Empty);
	}

	/// <summary>
	/// Fits the view's ROI to the image, redraws the navigator, cuts the ROI's region from the
	/// image into raw and has a worker process it into result with a copy of the current
	/// parameters, showing its progress on the view's bar. The views of an image that is no longer
	/// current (they close once the new image's panels are set) are left as they are.
	/// </summary>
	public static unsafe void RecomputeImageWindowView(ImagesTemp.WImageWindowViewController* view, BitmapRoot* result, BitmapRoot* raw)
	{
		WNavigatorController* navigator = view->view.navigator;
		XBatchedImageImplementation* image = navigator->navigator.imageViews->collection.image;
		if (image != applicationController->currentImage)
		{
			return;
		}
		XROIsModel.XROI* roi = FindRoi(navigator->navigator.rois, view->view.roiId);
		RectangleF region = FitRoiToImage(navigator->navigator.rois, roi, image);
		GetNavigatorPictureBox(navigator).Invalidate();
		Bitmap source = GetImageBitmap(image);
		Rectangle bounds = Rectangle.Intersect(Rectangle.FromLTRB((int)Math.Floor(region.Left), (int)Math.Floor(region.Top), (int)Math.Ceiling(region.Right), (int)Math.Ceiling(region.Bottom)), new Rectangle(Point.Empty, source.Size));
		Bitmap rawRegion;
		lock (source)
		{
			rawRegion = source.Clone(bounds, PixelFormat.Format24bppRgb);
		}
		GcRootAssign((ImageRoot*)raw, rawRegion);
		RectangleF area = new RectangleF(region.X - bounds.X, region.Y - bounds.Y, region.Width, region.Height);
		Size size = new Size(roi->width, roi->height);
		XParameterModel parameters = *applicationController->parameterModel;
		WmImageViewForm form = GcRootTarget((ImageViewFormRoot*)&view->formRoot);
		int generation;
		lock (previewState)
		{
			generation = ++view->view.generation;
			view->view.workers++;
		}
		form.UpdateProgressBarThreadSafely(0f);
		int viewAddress = (int)view;
		int resultAddress = (int)result;
		ThreadPool.QueueUserWorkItem(delegate
		{
			ComputePreview(viewAddress, generation, rawRegion, area, size, parameters, resultAddress, form);
		});
	}

	/// <summary>
	/// A worker: unless a newer request has come meanwhile, processes area of raw to size,
	/// reporting the progress every 100 ms, and puts the preview into the result slot. The last
	/// worker of a view hides its bar, or frees the view if it has closed.
	/// </summary>
	private static unsafe void ComputePreview(int viewAddress, int generation, Bitmap raw, RectangleF area, Size size, XParameterModel parameters, int resultAddress, WmImageViewForm form)
	{
		ImagesTemp.WImageWindowViewController* view = (ImagesTemp.WImageWindowViewController*)viewAddress;
		Bitmap preview = null;
		bool[] finished = { false };
		lock (previewComputation)
		{
			if (generation == view->view.generation)
			{
				using (ManualResetEvent stopped = new ManualResetEvent(false))
				{
					System.Threading.Timer timer = new System.Threading.Timer(delegate { ReportPreviewProgress(viewAddress, form, finished); }, null, 0, 100);
					preview = ProcessImageRegion(raw, area, size, &parameters, view->view.progress);
					timer.Dispose(stopped);
					stopped.WaitOne();
				}
			}
		}
		lock (previewState)
		{
			finished[0] = true;
			view->view.workers--;
			if (!view->view.closed && preview != null)
			{
				GcRootAssign((ImageRoot*)resultAddress, preview);
				form.RepaintThreadSafely();
			}
			if (!view->view.closed && view->view.workers == 0)
			{
				form.UpdateProgressBarThreadSafely(1f);
			}
			if (view->view.closed && view->view.workers == 0)
			{
				FreeImageWindowView(view);
			}
		}
	}

	/// <summary>
	/// A late tick, after its worker has finished, no longer touches the view.
	/// </summary>
	private static unsafe void ReportPreviewProgress(int viewAddress, WmImageViewForm form, bool[] finished)
	{
		ImagesTemp.WImageWindowViewController* view = (ImagesTemp.WImageWindowViewController*)viewAddress;
		lock (previewState)
		{
			if (!finished[0] && !view->view.closed)
			{
				form.UpdateProgressBarThreadSafely(ProgressBarFraction(view->view.progress));
			}
		}
	}

	/// <summary>
	/// The wrapper lets the view go: its form's gcroot is freed, and the view itself once no
	/// worker is left on it.
	/// </summary>
	public static unsafe void ReleaseImageWindowView(ImagesTemp.WImageWindowViewController* view)
	{
		lock (previewState)
		{
			view->view.closed = true;
			GcRootDestroy((FormRoot*)&view->formRoot);
			if (view->view.workers == 0)
			{
				FreeImageWindowView(view);
			}
		}
	}

	private static unsafe void FreeImageWindowView(ImagesTemp.WImageWindowViewController* view)
	{
		GcRootDestroy((std.bwo*)&view->resultRoot);
		GcRootDestroy((std.bwo*)&view->rawRoot);
		delete(view->view.progress);
		delete(view);
	}

	/// <summary>
	/// A closed view window: its form leaves the views and its ROI the model.
	/// </summary>
	public static unsafe void ImageWindowViewClosed(ImagesTemp.WImageWindowViewController* view)
	{
		WNavigatorController* navigator = view->view.navigator;
		XROIsModel* model = navigator->navigator.rois;
		GetImageViews(navigator).Remove(view->view.roiId);
		EraseRoi(&model->rois, view->view.roiId);
		model->activeRoiId = GetActiveRoiId(model) == view->view.roiId ? 0 : GetActiveRoiId(model);
		GetNavigatorPictureBox(navigator).Invalidate();
	}

	/// <summary>
	/// Shows or hides the view window, and its rectangle on the navigator with it.
	/// </summary>
	public static unsafe void ShowImageWindowView(ImagesTemp.WImageWindowViewController* view, [MarshalAs(UnmanagedType.U1)] bool shown)
	{
		GcRootTarget((ImageViewFormRoot*)&view->formRoot).Visible = shown;
		SetRoiFlag(FindRoi(view->view.navigator->navigator.rois, view->view.roiId), shown);
		GetNavigatorPictureBox(view->view.navigator).Invalidate();
	}

	/// <summary>
	/// A copy of the view's ROI under a new id, with its own window next to this one's.
	/// </summary>
	public static unsafe void DuplicateImageWindowView(ImagesTemp.WImageWindowViewController* view)
	{
		WNavigatorController* navigator = view->view.navigator;
		XROIsModel* model = navigator->navigator.rois;
		int roiId = NextRoiId(model);
		CopyRoi(model, InsertRoi(&model->rois, roiId), FindRoi(model, view->view.roiId));
		OpenImageWindowView(navigator, roiId, new Point(view->view.windowX + viewWindowStep, view->view.windowY + viewWindowStep));
	}

	/// <summary>
	/// A drag on the preview moves the region the other way, as if the image were pulled.
	/// </summary>
	public static unsafe void ImageWindowViewMouseMove(ImagesTemp.WImageWindowViewController* view, int x, int y)
	{
		SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI* capturer = &view->view.capturer;
		if (IsButtonPressed(&capturer->mouseStatus))
		{
			float scale = GetRoiScale(FindRoi(view->view.navigator->navigator.rois, view->view.roiId));
			DragRoi(view->view.navigator, capturer, (capturer->mouseStatus.x - x) / scale, (capturer->mouseStatus.y - y) / scale);
		}
	}
}

/// <summary>
/// What the image view form asks of its controller; the form holds the W controller, whose X part
/// starts it.
/// </summary>
public unsafe partial struct XImageWindowViewController
{
	public void HasBeenMaximized()
	{
		minimized = false;
	}

	/// <summary>
	/// A minimized window keeps its ROI's size.
	/// </summary>
	public void HasBeenMinimized()
	{
		minimized = true;
	}

	public void HasBeenRestored()
	{
		minimized = false;
	}

	/// <summary>
	/// The activated view's ROI becomes the active one.
	/// </summary>
	public void Activated()
	{
		navigator->navigator.rois->activeRoiId = roiId;
	}

	public void Duplicate()
	{
		fixed (XImageWindowViewController* self = &this)
		{
			Module.DuplicateImageWindowView((ImagesTemp.WImageWindowViewController*)self);
		}
	}

	public void WindowMovedWithValues(int x, int y)
	{
		windowX = x;
		windowY = y;
	}

	/// <summary>
	/// The slot of the processed preview (no count is kept: the view owns it).
	/// </summary>
	public boost.SharedPtrA RetreiveResultantImage()
	{
		fixed (XImageWindowViewController* self = &this)
		{
			boost.SharedPtrA image = default(boost.SharedPtrA);
			image.pointer = &((ImagesTemp.WImageWindowViewController*)self)->resultRoot;
			return image;
		}
	}

	/// <summary>
	/// The slot of the region the preview is made from.
	/// </summary>
	public boost.SharedPtrA GetRawImagePreWxH()
	{
		fixed (XImageWindowViewController* self = &this)
		{
			boost.SharedPtrA image = default(boost.SharedPtrA);
			image.pointer = &((ImagesTemp.WImageWindowViewController*)self)->rawRoot;
			return image;
		}
	}

	public void WindowSizeHasChanged(void* resultantImage, void* rawImage, bool maximized)
	{
		fixed (XImageWindowViewController* self = &this)
		{
			Module.ImageWindowViewSizeChanged((ImagesTemp.WImageWindowViewController*)self, (BitmapRoot*)resultantImage, (BitmapRoot*)rawImage);
		}
	}

	public void RecomputePreview()
	{
		fixed (XImageWindowViewController* self = &this)
		{
			ImagesTemp.WImageWindowViewController* view = (ImagesTemp.WImageWindowViewController*)self;
			Module.RecomputeImageWindowView(view, (BitmapRoot*)&view->resultRoot, (BitmapRoot*)&view->rawRoot);
		}
	}

	public void SetShown(bool shown)
	{
		fixed (XImageWindowViewController* self = &this)
		{
			Module.ShowImageWindowView((ImagesTemp.WImageWindowViewController*)self, shown);
		}
	}

	public void WindowHasClosed()
	{
		fixed (XImageWindowViewController* self = &this)
		{
			Module.ImageWindowViewClosed((ImagesTemp.WImageWindowViewController*)self);
		}
	}

	public void PreviewMouseDown(int x, int y)
	{
		fixed (SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI* drag = &capturer)
		{
			Module.BeginRoiDrag(drag, navigator->navigator.rois, roiId, x, y);
		}
	}

	public void PreviewMouseMove(int x, int y)
	{
		fixed (XImageWindowViewController* self = &this)
		{
			Module.ImageWindowViewMouseMove((ImagesTemp.WImageWindowViewController*)self, x, y);
		}
	}

	public void PreviewMouseUp()
	{
		capturer.mouseStatus.pressed = false;
	}
}
