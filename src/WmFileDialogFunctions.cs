/*
 * Wraps the Windows Forms open-file and folder-browser dialogs so callers get image paths as plain
 * results, limited to the JPEG and TIFF extensions in one shared list. The single-file and
 * multiple-file open helpers both go through one dialog routine. The folder route asks for a
 * directory, then keeps only its files that pass the same extension test. Cancelling gives an
 * empty array or an empty string, never null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

partial class WmFileDialogFunctions
{
	public static string[] EmptyStringArray = new string[0];
	public static string[] ValidExtensions = new string[] { "jpg", "jpeg", "tif", "tiff" }; 

	public static string GetSingleFilenameFromOpenDialog(string initialPath)
	{
		string[] files = GetFilenamesFromOpenDialog(false, initialPath);
		// A cancelled dialog returns the shared empty array, so index 0 would be out of range
		// without this check.
		if (files.Length == 0)
			return string.Empty;
		return files[0];
	}

	public static string[] GetMultipleFilenamesFromOpenDialog(string initialPath)
	{
		return GetFilenamesFromOpenDialog(true, initialPath);
	}

	/// <summary>
	/// An open dialog over the valid extensions; cancelling gives an empty array.
	/// </summary>
	public static string[] GetFilenamesFromOpenDialog(bool allowMultiple, string initialPath)
	{
		OpenFileDialog dialog = new OpenFileDialog();
		dialog.Multiselect = allowMultiple;
		dialog.InitialDirectory = initialPath;
		// Builds the filter from the extension list, giving "Images|*.jpg;*.jpeg;*.tif;*.tiff", so
		// adding an extension to the list also updates the dialog.
		dialog.Filter = "Images|*." + String.Join(";*.", ValidExtensions);
		if (dialog.ShowDialog() != DialogResult.OK)
			return EmptyStringArray;
		return dialog.FileNames;
	}

	public static ArrayList GetMultipleFilenamesFromChoosingADirectory(string initialPath)
	{
		string directorySelected = GetDirectoryFromBrowserDialog(true, initialPath);

		ArrayList files = new ArrayList();

		// An empty string is how the browser helper reports a cancelled dialog. Only the folder's
		// top level is listed, not its subfolders.
		if (directorySelected != string.Empty)
		{
			foreach (string currentFile in Directory.GetFiles(directorySelected))
			{
				if (FilenameHasValidExtension(currentFile))
					files.Add(currentFile);
			}
		}

		return files;
	}

	public static string GetDirectoryFromBrowserDialog(bool isAddingFiles, string initialPath)
	{
		FolderBrowserDialog fbd = new FolderBrowserDialog();

		fbd.ShowNewFolderButton = false;
		if (isAddingFiles)
			fbd.Description = "Please choose a folder. All supported image files will be added.";
		else
			fbd.Description = "Please select an output directory.";

		// Leaves the dialog's default start folder in place when no path is given.
		if (initialPath != null)
			fbd.SelectedPath = initialPath;
		
			if (fbd.ShowDialog() == DialogResult.OK)
				try
				{
					return fbd.SelectedPath;
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return string.Empty;
				}
			else
				return string.Empty;
	}

	public static bool FilenameIsTIFF(string filename)
	{
		string ext = Path.GetExtension(filename);
		ext = ext.ToLower();
		return ext.Equals(".tif") || ext.Equals(".tiff");
	}

	public static bool FilenameIsJPEG(string filename)
	{
		string ext = Path.GetExtension(filename);
		ext = ext.ToLower();
		return ext.Equals(".jpg") || ext.Equals(".jpeg");
	}

	public static bool FilenameHasValidExtension(string s)
	{
		// Takes the text after the last dot, lowercases it and looks it up without its dot.
		// "Photo.JPG" gives "jpg" and passes, while a name with no dot returns false.
		int lastDotIndex = s.LastIndexOf(".");
		bool isValid = false;
		if (lastDotIndex != -1)
		{
			lastDotIndex = lastDotIndex + 1;
			string ext = s.Substring(lastDotIndex, s.Length - lastDotIndex);
			isValid = Array.IndexOf(ValidExtensions, ext.ToLower()) != -1;
		}

		return isValid;
	}
}
