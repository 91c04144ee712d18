using System;
using System.Drawing;
using System.Runtime.InteropServices;
using SizeFixer;

/// <summary>
/// The crop dialog: it shows the current image and lets the user choose the area of it to be
/// resized, which is kept on the image (Module.BatchedImages.cs GetAreaToResize).
/// </summary>
internal partial class Module
{
	private static unsafe WmCropForm GetCropDialogForm(WCroppingDialogController* controller)
	{
		return (WmCropForm)GCHandle.FromIntPtr(new IntPtr(controller->formRoot)).Target;
	}

	/// <summary>
	/// Shows the current image in the dialog, as large as fits its picture box, with the
	/// explanation of the mode and the crop rectangle; with no image the dialog is cleared.
	/// </summary>
	public static unsafe void ShowCropPicture(WCroppingDialogController* controller)
	{
		WmCropForm form = GetCropDialogForm(controller);
		XBatchedImageImplementation* image = applicationController->currentImage;
		form.LoseStoredImage();
		controller->ReleasePicture();
		if (image == null)
		{
			form.ClearEverything();
			return;
		}
		Bitmap picture;
		lock (GetImageBitmap(image))
		{
			picture = new Bitmap(GetImageBitmap(image), GetThumbnailSize(image, form.GetCropPictureBoxSize()));
		}
		controller->pictureRoot = GCHandle.ToIntPtr(GCHandle.Alloc(picture)).ToInt32();
		form.SetCropPictureBoxImage(picture);
		form.SetExplanationText(controller->controller.photographerMode
			? "Drag to draw the area of the original image to be resized; drag inside it to move it."
			: "Drag to draw the area to be resized in the proportions of the output size; drag inside it to move it.");
		ShowCropRectangle(controller);
	}

	/// <summary>
	/// Hands the area to resize of the current image to the form in picture-box pixels.
	/// </summary>
	private static unsafe void ShowCropRectangle(WCroppingDialogController* controller)
	{
		WmCropForm form = GetCropDialogForm(controller);
		XBatchedImageImplementation* image = applicationController->currentImage;
		RectangleF area = GetAreaToResize(image);
		Point location = form.GetCropImageLocation();
		float scale = (float)form.GetImageSize().Width / image->width;
		CropDimensions dimensions;
		dimensions.x = location.X + (int)Math.Round(area.X * scale);
		dimensions.y = location.Y + (int)Math.Round(area.Y * scale);
		dimensions.width = (int)Math.Round(area.Width * scale);
		dimensions.height = (int)Math.Round(area.Height * scale);
		form.SetWidthAndHeights(&dimensions);
	}

	/// <summary>
	/// A point of the dialog's picture box in whole image pixels, kept inside the image.
	/// </summary>
	private static unsafe PointF GetCropImagePoint(WCroppingDialogController* controller, XBatchedImageImplementation* image, int x, int y)
	{
		WmCropForm form = GetCropDialogForm(controller);
		Point location = form.GetCropImageLocation();
		float scale = (float)image->width / form.GetImageSize().Width;
		return new PointF(Math.Max(0f, Math.Min(image->width, (float)Math.Round((x - location.X) * scale))),
			Math.Max(0f, Math.Min(image->height, (float)Math.Round((y - location.Y) * scale))));
	}

	/// <summary>
	/// Stores the area to resize on the image, in image pixels; a rectangle less than a pixel wide
	/// or high leaves the whole image (zero width).
	/// </summary>
	private static unsafe void SetCropArea(XBatchedImageImplementation* image, float x, float y, float width, float height)
	{
		bool empty = width < 1f || height < 1f;
		image->cropX = empty ? 0f : x;
		image->cropY = empty ? 0f : y;
		image->cropWidth = empty ? 0f : width;
		image->cropHeight = empty ? 0f : height;
	}

	/// <summary>
	/// A press at x, y of the picture box: inside a chosen crop it starts moving the crop,
	/// elsewhere it starts drawing a new one from there.
	/// </summary>
	public static unsafe void BeginCropInteraction(XCroppingDialogController* controller, int x, int y)
	{
		XBatchedImageImplementation* image = applicationController->currentImage;
		PointF point = GetCropImagePoint((WCroppingDialogController*)controller, image, x, y);
		RectangleF area = GetAreaToResize(image);
		controller->anchorX = point.X;
		controller->anchorY = point.Y;
		controller->startCropX = area.X;
		controller->startCropY = area.Y;
		controller->proportion = area.Height / area.Width;
		controller->dragMode = image->cropWidth > 0f && area.Contains(point) ? 2 : 1;
	}

	/// <summary>
	/// The mouse at x, y during a drag: a moved crop keeps its size inside the image; a drawn one
	/// spans from the press to here, in designer mode in the output's proportions (those of the
	/// area when the drag began, Module.ParameterModels.cs) and within the image.
	/// </summary>
	public static unsafe void ContinueCropInteraction(XCroppingDialogController* controller, int x, int y)
	{
		if (controller->dragMode == 0)
		{
			return;
		}
		XBatchedImageImplementation* image = applicationController->currentImage;
		PointF point = GetCropImagePoint((WCroppingDialogController*)controller, image, x, y);
		if (controller->dragMode == 2)
		{
			image->cropX = Math.Max(0f, Math.Min(image->width - image->cropWidth, controller->startCropX + point.X - controller->anchorX));
			image->cropY = Math.Max(0f, Math.Min(image->height - image->cropHeight, controller->startCropY + point.Y - controller->anchorY));
		}
		else
		{
			float width = Math.Abs(point.X - controller->anchorX);
			float height = Math.Abs(point.Y - controller->anchorY);
			if (!controller->photographerMode)
			{
				height = Math.Min(width * controller->proportion, point.Y < controller->anchorY ? controller->anchorY : image->height - controller->anchorY);
				width = height / controller->proportion;
			}
			SetCropArea(image, point.X < controller->anchorX ? controller->anchorX - width : controller->anchorX,
				point.Y < controller->anchorY ? controller->anchorY - height : controller->anchorY, width, height);
		}
		ShowCropRectangle((WCroppingDialogController*)controller);
	}

	/// <summary>
	/// The drag has ended (button released or capture lost); the Size panel shows the output size
	/// of the chosen area.
	/// </summary>
	public static unsafe void FinishCropInteraction(XCroppingDialogController* controller)
	{
		controller->dragMode = 0;
		WmUISpecificParameterModelDataBindings.Instance.FireEventChangedForAll();
	}
}

internal static class CroppingDialogInterop
{
	/// <summary>
	/// Photographer mode crops freely; designer mode keeps the output's proportions. The dialog
	/// then shows the current image.
	/// </summary>
	public static unsafe void SetPhotographerMode(XCroppingDialogController* controller, bool photographerMode)
	{
		controller->photographerMode = photographerMode;
		Module.ShowCropPicture((WCroppingDialogController*)controller);
	}
}

public unsafe partial struct WCroppingDialogController
{
	/// <summary>
	/// Lets go of the form and of the picture it shows.
	/// </summary>
	public void Unattach()
	{
		ReleasePicture();
		GCHandle.FromIntPtr(new IntPtr(formRoot)).Free();
	}

	/// <summary>
	/// Disposes the picture the form showed; the form must have let go of it first.
	/// </summary>
	public void ReleasePicture()
	{
		if (pictureRoot != 0)
		{
			GCHandle picture = GCHandle.FromIntPtr(new IntPtr(pictureRoot));
			((Image)picture.Target).Dispose();
			picture.Free();
			pictureRoot = 0;
		}
	}
}
