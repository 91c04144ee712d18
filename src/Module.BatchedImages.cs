/*
 * Keeps the open images as a singly linked list starting at applicationController->firstImage.
 * Each node holds GCHandles to its Bitmap and filename, plus an identifier from a rising counter.
 * OpenImages loads files, appends them, records them as recent documents and makes the last
 * success current. MakeImageCurrent then refreshes the navigator thumbnail, panels, button and
 * Batched images menu, and calls OnCurrentImageChanged and MakeViewsOfCurrentImage. CloseImage
 * unlinks a node, picks a neighbour to show, and only afterwards frees the handles and the node.
 * AddRecentDocument keeps a newest-first array of at most four filenames.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SizeFixer;

internal partial class Module
{
	/// <summary>
	/// Capacity of the recent array: once four distinct files are listed, opening a fifth drops the
	/// oldest.
	/// </summary>
	private const int recentDocumentsKept = 4;

	/// <summary>
	/// Pre-incremented before use, so the first image gets 1 and 0 is never an identifier;
	/// OnCurrentImageChanged uses 0 for no image.
	/// </summary>
	private static int lastImageIdentifier;

	public static unsafe Bitmap GetImageBitmap(XBatchedImageImplementation* image)
	{
		return GcRootTarget((BitmapRoot*)&image->bitmapRoot);
	}

	public static unsafe string GetImageFilename(XBatchedImageImplementation* image)
	{
		// OpenImages stores the handle as an Int32, which is widened back into an IntPtr here.
		return (string)GCHandle.FromIntPtr(new IntPtr(image->filenameRoot)).Target;
	}

	/// <summary>
	/// The area to be resized: the crop chosen for the image, or the whole image.
	/// </summary>
	public static unsafe RectangleF GetAreaToResize(XBatchedImageImplementation* image)
	{
		// A positive cropWidth marks a chosen crop, and SetCropArea writes zero for none. For
		// example, an uncropped 4000x3000 image gives (0, 0, 4000, 3000).
		if (image->cropWidth > 0f)
		{
			return new RectangleF(image->cropX, image->cropY, image->cropWidth, image->cropHeight);
		}
		return new RectangleF(0f, 0f, image->width, image->height);
	}

	public static unsafe XBatchedImageImplementation* GetCurrentImageOfController(XApplicationController* controller)
	{
		return controller->currentImage;
	}

	public static unsafe int GetImageIdentifier(XBatchedImageImplementation* image)
	{
		return image->identifier;
	}

	private static unsafe WmSizeFixerApplicationForm GetMainForm()
	{
		// Needs AttachMainInterfaceController to have run, because it reads the window through the
		// application controller.
		return GcRootTarget((ApplicationFormRoot*)&((WMainInterfaceController*)applicationController->mainInterfaceController)->formRoot);
	}

	public static unsafe void FileOpen(XMenuController* menu)
	{
		OpenImages(WmFileDialogFunctions.GetMultipleFilenamesFromOpenDialog(null));
	}

	/// <summary>
	/// Opens each file as a batched image, with the switching progress window while it loads;
	/// a file that is not an image is reported and skipped. The last one opened becomes current.
	/// </summary>
	public static unsafe void OpenImages(string[] filenames)
	{
		XBatchedImageImplementation* opened = null;
		foreach (string filename in filenames)
		{
			// A two-step progress window: half is filled before reading and half after. It is
			// closed even for a failed file, because the catch does not rethrow.
			WmImageSwitchingProgressForm progressForm = new WmImageSwitchingProgressForm(2);
			progressForm.Show();
			progressForm.IncrementProgressBarByThreadSafely(0.5f);
			try
			{
				// An unreadable file or non-image bytes throw here, before any node is allocated,
				// so a failure leaves the list unchanged.
				Bitmap bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(filename)));
				XBatchedImageImplementation* image = (XBatchedImageImplementation*)@new((uint)sizeof(XBatchedImageImplementation));
				image->identifier = ++lastImageIdentifier;
				image->width = bitmap.Width;
				image->height = bitmap.Height;
				// The handles keep the Bitmap and filename alive for the unmanaged node.
				// CloseImage is what frees them.
				image->bitmapRoot = GCHandle.ToIntPtr(GCHandle.Alloc(bitmap)).ToInt32();
				image->filenameRoot = GCHandle.ToIntPtr(GCHandle.Alloc(filename)).ToInt32();
				// Walks pointer-to-link up to the null link. On an empty list that link is
				// firstImage itself, so no special case is needed.
				XBatchedImageImplementation** last = &applicationController->firstImage;
				while (*last != null)
				{
					last = &(*last)->next;
				}
				*last = image;
				// Only files that loaded are recorded as recent documents.
				AddRecentDocument(filename);
				opened = image;
			}
			catch (Exception exception)
			{
				// The error is titled with the filename, and the loop goes on to the next file.
				MessageBox.Show(GetMainForm(), exception.Message, filename);
			}
			progressForm.IncrementProgressBarByThreadSafely(0.5f);
			progressForm.CloseDialogThreadSafely();
		}
		// Only the last successful file becomes current; if every file fails, the current image is
		// unchanged.
		if (opened != null)
		{
			MakeImageCurrent(opened);
		}
	}

	/// <summary>
	/// The navigator shows the image's thumbnail, the panels are enabled and refreshed for it, and
	/// the Batched images menu lists every open image.
	/// </summary>
	public static unsafe void MakeImageCurrent(XBatchedImageImplementation* image)
	{
		WMainInterfaceController* mainInterface = (WMainInterfaceController*)applicationController->mainInterfaceController;
		applicationController->currentImage = image;
		WmSizeFixerApplicationForm form = GetMainForm();
		form.CloseCropWindow();
		PictureBox navigator = form.GetNavigatorPictureBox();
		// The previous thumbnail is disposed before it is replaced, since each call makes a new
		// one.
		if (navigator.Image != null)
		{
			navigator.Image.Dispose();
			navigator.Image = null;
		}
		if (image != null)
		{
			image->seen = true;
			Size thumbnailSize = GetThumbnailSize(image, navigator.Size);
			// The bitmap object is the lock that the crop dialog and the information window also
			// take before reading it.
			lock (GetImageBitmap(image))
			{
				navigator.Image = GetImageBitmap(image).GetThumbnailImage(thumbnailSize.Width, thumbnailSize.Height, null, IntPtr.Zero);
			}
		}
		OnCurrentImageChanged(image);
		// A null image disables the panels and the Process and Save button.
		ChangeEnableStateOfParameterTabPanels(mainInterface, image != null);
		SetEnableStateOfControl(mainInterface, (int)XMainInterfaceControl.kProcessAndSaveButton, image != null);
		sen(null);
		System.Collections.Generic.List<string> filenames = new System.Collections.Generic.List<string>();
		int currentIndex = -1;
		for (XBatchedImageImplementation* listed = applicationController->firstImage; listed != null; listed = listed->next)
		{
			// currentIndex stays -1 when image is null. For a list A, B, C with image B, it is 1.
			currentIndex = listed == image ? filenames.Count : currentIndex;
			filenames.Add(GetImageFilename(listed));
		}
		form.ShowBatchedImages(filenames.ToArray(), currentIndex);
		MakeViewsOfCurrentImage(image);
	}

	/// <summary>
	/// The largest size with the image's aspect that fits in bounds.
	/// </summary>
	public static unsafe Size GetThumbnailSize(XBatchedImageImplementation* image, Size bounds)
	{
		// For example, bounds 200x150 and an image of 4000x2000 give a scale of min(0.05, 0.075) =
		// 0.05, so 200x100. Math.Max keeps a very thin side at least one pixel.
		float scale = Math.Min((float)bounds.Width / image->width, (float)bounds.Height / image->height);
		return new Size(Math.Max(1, (int)(image->width * scale)), Math.Max(1, (int)(image->height * scale)));
	}

	public static unsafe XBatchedImageImplementation* GetBatchedImage(int index)
	{
		XBatchedImageImplementation* image = applicationController->firstImage;
		// Index 2 returns the third node. An index past the end returns null, which
		// MakeImageCurrent treats as no current image.
		while (image != null && index-- > 0)
		{
			image = image->next;
		}
		return image;
	}

	public static unsafe void SwitchToBatchedImage(XMenuController* menu, int index)
	{
		WmImageSwitchingProgressForm progressForm = new WmImageSwitchingProgressForm(1);
		progressForm.Show();
		MakeImageCurrent(GetBatchedImage(index));
		progressForm.IncrementProgressBarByThreadSafely(1f);
		progressForm.CloseDialogThreadSafely();
	}

	public static unsafe void FileClose(XMenuController* menu)
	{
		CloseImage(applicationController->currentImage);
	}

	/// <summary>
	/// Removes the image and frees it; when it was current, the next open image (or the one
	/// before it) becomes current, and with none the panels go back to their disabled defaults.
	/// </summary>
	public static unsafe void CloseImage(XBatchedImageImplementation* image)
	{
		// The image must be in the list: the walk stops only at the link that points to it. Its
		// jobs are cancelled before it is unlinked.
		CancelProcessingJobsOfImage(image);
		XBatchedImageImplementation* previous = null;
		XBatchedImageImplementation** link = &applicationController->firstImage;
		while (*link != image)
		{
			previous = *link;
			link = &(*link)->next;
		}
		*link = image->next;
		if (applicationController->currentImage == image)
		{
			applicationController->currentImage = null;
			// The next image is preferred, then the previous one. Closing C, the last of A, B, C,
			// makes B current; closing the only image passes null.
			MakeImageCurrent(image->next != null ? image->next : previous);
		}
		else
		{
			// Re-making the same image current refreshes the menu list without the closed file.
			// OnCurrentImageChanged returns early because the identifier is unchanged.
			MakeImageCurrent(applicationController->currentImage);
		}
		// Disposal comes after the neighbour is current, so the navigator and menu no longer refer
		// to this image.
		GetImageBitmap(image).Dispose();
		GCHandle.FromIntPtr(new IntPtr(image->bitmapRoot)).Free();
		GCHandle.FromIntPtr(new IntPtr(image->filenameRoot)).Free();
		delete(image);
	}

	/// <summary>
	/// The newest first; a document already listed moves to the top. The list is shown after
	/// the exit separator of the File menu.
	/// </summary>
	public static unsafe void AddRecentDocument(string filename)
	{
		// Created on first use with every slot set to an empty string.
		if (applicationController->recentDocuments == null)
		{
			applicationController->recentDocuments = (std.z*)@new(recentDocumentsKept * 28);
			for (int i = 0; i < recentDocumentsKept; i++)
			{
				StlStringFromDotNetString("", applicationController->recentDocuments + i);
			}
		}
		std.z* documents = applicationController->recentDocuments;
		int count = applicationController->recentDocumentCount;
		// found equal to count means the file is not listed; when it is listed, the loop keeps the
		// index of the match.
		int found = count;
		for (int i = 0; i < count; i++)
		{
			found = DotNetStringFromSTLString(documents + i) == filename ? i : found;
		}
		// The slot that gets overwritten is the match itself, or the next free slot capped at 3.
		// With four listed and a new file, last is 3; with a match at 2, last is 2.
		int last = found < count ? found : Math.Min(count, recentDocumentsKept - 1);
		// The shift goes from the bottom up, so each copy reads a slot not yet overwritten; the
		// new name then goes into slot 0.
		for (int i = last; i > 0; i--)
		{
			rnv(documents + i, documents + i - 1, 0u, uint.MaxValue);
		}
		std.z text;
		StlStringFromDotNetString(filename, &text);
		rnv(documents, &text, 0u, uint.MaxValue);
		// A moved entry keeps the count; a new one raises it by one, up to four.
		applicationController->recentDocumentCount = found < count ? count : last + 1;
		int* vector = stackalloc int[4];
		// Elements 1 and 2 get the start and end of the used slots, which SetRecentlyUsedDocuments
		// reads as the list.
		vector[1] = (int)documents;
		vector[2] = (int)(documents + applicationController->recentDocumentCount);
		SetRecentlyUsedDocuments((WMainInterfaceController*)applicationController->mainInterfaceController, (std.StringVector*)vector);
	}

	public static unsafe void OpenRecentDocument(XMenuController* menu, int document)
	{
		// document indexes the recent array. The file is opened as a one-file batch, and
		// AddRecentDocument then moves it back to the top.
		OpenImages(new string[] { DotNetStringFromSTLString(applicationController->recentDocuments + document) });
	}
}
