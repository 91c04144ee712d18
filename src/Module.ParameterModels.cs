using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The native side of the parameter models: the processing settings (XParameterModel), the Size
/// panel's settings (XUISpecificParameterModel), the save options, and the presets that ship in
/// presets.txt beside the program.
/// </summary>
internal partial class Module
{
	/// <summary>
	/// Document units per inch, by document unit: inches, cm, mm.
	/// </summary>
	private static readonly float[] documentUnitsPerInch = { 1f, 2.54f, 25.4f };

	/// <summary>
	/// Resolution units per pixel per inch, by resolution unit: pixels/inch, pixels/cm.
	/// </summary>
	private static readonly float[] resolutionUnitsPerPixelsPerInch = { 1f, 1f / 2.54f };

	/// <summary>
	/// Called once at start-up: makes the three models and gives them their defaults. Super
	/// resolution starts off at good quality; from then on its box and quality buttons own those
	/// two settings, so no preset changes them.
	/// </summary>
	public static unsafe void InitialiseParameterModels(XApplicationController* controller)
	{
		controller->parameterModel = (XParameterModel*)@new((uint)sizeof(XParameterModel));
		controller->uiSpecificParameterModel = (XUISpecificParameterModel*)@new((uint)sizeof(XUISpecificParameterModel));
		controller->settings = (XSettings*)@new((uint)sizeof(XSettings));
		controller->parameterModel->useSuperResolution = false;
		controller->parameterModel->superResolutionQuality = 2;
		SetDefaultParameters(controller->parameterModel);
		SetDefaultOutputSize(controller->uiSpecificParameterModel);
		controller->uiSpecificParameterModel->cropModeIsPhotographerMode = true;
		GetSaveOptions(controller->settings)->useUniqueFilename = true;
	}

	/// <summary>
	/// The "-Default" parameter preset: USM and edge enhancement on, as the panels set them when no
	/// image is open; super resolution's flag and quality are left as they are.
	/// </summary>
	public static unsafe void SetDefaultParameters(XParameterModel* model)
	{
		model->superResolutionRadius = 0.5f;
		model->superResolutionThreshold = 0.1f;
		model->useUSM = true;
		model->usmAmount = 0.5f;
		model->usmRadius = 0.3f;
		model->usmThreshold = 0.05f;
		model->useEdgeEnhancement = true;
		model->edgeEnhancementThreshold = 0.2f;
	}

	/// <summary>
	/// The "-Default" output-size preset: the image's own size at 300 pixels per inch, shown in
	/// pixels and inches, resampling.
	/// </summary>
	public static unsafe void SetDefaultOutputSize(XUISpecificParameterModel* model)
	{
		model->outputWidth = 0f;
		model->outputHeight = 0f;
		model->outputResolution = 300f;
		model->outputSizeUnit = 0;
		model->documentOutputSizeUnit = 0;
		model->outputResolutionUnit = 0;
		model->resampleRatherThanAdjustResolution = true;
	}

	public static unsafe XParameterModel* GetParameterModel(XApplicationController* controller)
	{
		return controller->parameterModel;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetUseSuperResolution(XParameterModel* model)
	{
		return model->useSuperResolution;
	}

	public static unsafe void SetUseSuperResolution(XParameterModel* model, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		model->useSuperResolution = value;
	}

	public static unsafe float GetSuperResolutionRadius(XParameterModel* model)
	{
		return model->superResolutionRadius;
	}

	public static unsafe void SetSuperResolutionRadius(XParameterModel* model, float value)
	{
		model->superResolutionRadius = value;
	}

	public static unsafe float GetSuperResolutionThreshold(XParameterModel* model)
	{
		return model->superResolutionThreshold;
	}

	public static unsafe void SetSuperResolutionThreshold(XParameterModel* model, float value)
	{
		model->superResolutionThreshold = value;
	}

	public static unsafe int GetSuperResolutionQuality(XParameterModel* model)
	{
		return model->superResolutionQuality;
	}

	public static unsafe void SetSuperResolutionQuality(XParameterModel* model, int value)
	{
		model->superResolutionQuality = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetUseUSM(XParameterModel* model)
	{
		return model->useUSM;
	}

	public static unsafe void SetUseUSM(XParameterModel* model, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		model->useUSM = value;
	}

	public static unsafe float GetUSMAmount(XParameterModel* model)
	{
		return model->usmAmount;
	}

	public static unsafe void SetUSMAmount(XParameterModel* model, float value)
	{
		model->usmAmount = value;
	}

	public static unsafe float GetUSMRadius(XParameterModel* model)
	{
		return model->usmRadius;
	}

	public static unsafe void SetUSMRadius(XParameterModel* model, float value)
	{
		model->usmRadius = value;
	}

	public static unsafe float GetUSMThreshold(XParameterModel* model)
	{
		return model->usmThreshold;
	}

	public static unsafe void SetUSMThreshold(XParameterModel* model, float value)
	{
		model->usmThreshold = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetUseEdgeEnhancement(XParameterModel* model)
	{
		return model->useEdgeEnhancement;
	}

	public static unsafe void SetUseEdgeEnhancement(XParameterModel* model, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		model->useEdgeEnhancement = value;
	}

	public static unsafe float GetEdgeEnhancementThreshold(XParameterModel* model)
	{
		return model->edgeEnhancementThreshold;
	}

	public static unsafe void SetEdgeEnhancementThreshold(XParameterModel* model, float value)
	{
		model->edgeEnhancementThreshold = value;
	}

	/// <summary>
	/// The EXIF reading gave the camera's pixel size and the f-number.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool WasSuccessful(XPixelSizeAndFStopFromEXIF* exif)
	{
		return exif->bValidSizeAndAperture != 0;
	}

	public static unsafe XUISpecificParameterModel* GetUISpecificParameterModel(XApplicationController* controller)
	{
		return controller->uiSpecificParameterModel;
	}

	/// <summary>
	/// The output size in pixels. A stored width of 0 stands for the size of the current image's
	/// area to resize (its crop or the whole image), and while an image is open the height follows
	/// the width at that area's aspect.
	/// </summary>
	private static unsafe void GetOutputPixelSize(XUISpecificParameterModel* model, out float width, out float height)
	{
		XBatchedImageImplementation* image = GetApplicationController()->currentImage;
		width = model->outputWidth;
		height = model->outputHeight;
		if (image != null && image->width > 0 && image->height > 0)
		{
			System.Drawing.RectangleF area = GetAreaToResize(image);
			if (width <= 0f)
			{
				width = area.Width;
			}
			height = width * area.Height / area.Width;
		}
	}

	/// <summary>
	/// What a percentage is of: the size of the current image's area to resize, or the output size
	/// when no image is open.
	/// </summary>
	private static unsafe void GetPercentageReference(XUISpecificParameterModel* model, out float width, out float height)
	{
		XBatchedImageImplementation* image = GetApplicationController()->currentImage;
		if (image != null && image->width > 0 && image->height > 0)
		{
			System.Drawing.RectangleF area = GetAreaToResize(image);
			width = area.Width;
			height = area.Height;
		}
		else
		{
			GetOutputPixelSize(model, out width, out height);
		}
	}

	/// <summary>
	/// Stores an output size in pixels, scaled (aspect kept) so that the shorter edge is at least
	/// the minimum edge and the longer edge at most the Home edition's paper-edge limit.
	/// </summary>
	private static unsafe void SetOutputPixelSize(XUISpecificParameterModel* model, float width, float height)
	{
		float scale = 1f;
		float maximumEdge = GetMaximumPaperEdge((XSizeFixerHomePaperLimitPolicy*)null);
		if (Math.Min(width, height) < GetMinimumEdgeLength())
		{
			scale = GetMinimumEdgeLength() / Math.Min(width, height);
		}
		if (Math.Max(width, height) * scale > maximumEdge)
		{
			scale = maximumEdge / Math.Max(width, height);
		}
		model->outputWidth = width * scale;
		model->outputHeight = height * scale;
	}

	/// <summary>
	/// Width in the output size unit (pixels or percent).
	/// </summary>
	public static unsafe float GetOutputWidth(XUISpecificParameterModel* model)
	{
		float width, height, referenceWidth, referenceHeight;
		GetOutputPixelSize(model, out width, out height);
		if (model->outputSizeUnit == 1)
		{
			GetPercentageReference(model, out referenceWidth, out referenceHeight);
			return referenceWidth > 0f ? width * 100f / referenceWidth : 0f;
		}
		return width;
	}

	public static unsafe float GetOutputHeight(XUISpecificParameterModel* model)
	{
		float width, height, referenceWidth, referenceHeight;
		GetOutputPixelSize(model, out width, out height);
		if (model->outputSizeUnit == 1)
		{
			GetPercentageReference(model, out referenceWidth, out referenceHeight);
			return referenceHeight > 0f ? height * 100f / referenceHeight : 0f;
		}
		return height;
	}

	/// <summary>
	/// Sets the width in the output size unit; the height follows at the same aspect. Values that
	/// are not positive are ignored.
	/// </summary>
	public static unsafe void SetOutputWidth(XUISpecificParameterModel* model, float value)
	{
		float width, height, referenceWidth, referenceHeight;
		GetOutputPixelSize(model, out width, out height);
		GetPercentageReference(model, out referenceWidth, out referenceHeight);
		float newWidth = model->outputSizeUnit == 1 ? referenceWidth * value / 100f : value;
		if (newWidth > 0f)
		{
			SetOutputPixelSize(model, newWidth, width > 0f ? newWidth * height / width : newWidth);
		}
	}

	public static unsafe void SetOutputHeight(XUISpecificParameterModel* model, float value)
	{
		float width, height, referenceWidth, referenceHeight;
		GetOutputPixelSize(model, out width, out height);
		GetPercentageReference(model, out referenceWidth, out referenceHeight);
		float newHeight = model->outputSizeUnit == 1 ? referenceHeight * value / 100f : value;
		if (newHeight > 0f)
		{
			SetOutputPixelSize(model, height > 0f ? newHeight * width / height : newHeight, newHeight);
		}
	}

	/// <summary>
	/// Document width in the document unit: the pixel width at the resolution.
	/// </summary>
	public static unsafe float GetDocumentOutputWidth(XUISpecificParameterModel* model)
	{
		float width, height;
		GetOutputPixelSize(model, out width, out height);
		return width / model->outputResolution * documentUnitsPerInch[model->documentOutputSizeUnit];
	}

	public static unsafe float GetDocumentOutputHeight(XUISpecificParameterModel* model)
	{
		float width, height;
		GetOutputPixelSize(model, out width, out height);
		return height / model->outputResolution * documentUnitsPerInch[model->documentOutputSizeUnit];
	}

	/// <summary>
	/// Sets the document width in the document unit. Resampling keeps the resolution and changes
	/// the pixels (the height follows at the same aspect); otherwise the pixels stay and the
	/// resolution follows.
	/// </summary>
	public static unsafe void SetDocumentOutputWidth(XUISpecificParameterModel* model, float value)
	{
		float width, height;
		GetOutputPixelSize(model, out width, out height);
		float inches = value / documentUnitsPerInch[model->documentOutputSizeUnit];
		if (inches <= 0f)
		{
			return;
		}
		if (model->resampleRatherThanAdjustResolution)
		{
			float newWidth = inches * model->outputResolution;
			SetOutputPixelSize(model, newWidth, width > 0f ? newWidth * height / width : newWidth);
		}
		else if (width > 0f)
		{
			model->outputResolution = width / inches;
		}
	}

	public static unsafe void SetDocumentOutputHeight(XUISpecificParameterModel* model, float value)
	{
		float width, height;
		GetOutputPixelSize(model, out width, out height);
		float inches = value / documentUnitsPerInch[model->documentOutputSizeUnit];
		if (inches <= 0f)
		{
			return;
		}
		if (model->resampleRatherThanAdjustResolution)
		{
			float newHeight = inches * model->outputResolution;
			SetOutputPixelSize(model, height > 0f ? newHeight * width / height : newHeight, newHeight);
		}
		else if (height > 0f)
		{
			model->outputResolution = height / inches;
		}
	}

	/// <summary>
	/// Resolution in the resolution unit.
	/// </summary>
	public static unsafe float GetOutputResolution(XUISpecificParameterModel* model)
	{
		return model->outputResolution * resolutionUnitsPerPixelsPerInch[model->outputResolutionUnit];
	}

	/// <summary>
	/// Sets the resolution in the resolution unit. Resampling keeps the document size and changes
	/// the pixels; otherwise the pixels stay and the document size follows.
	/// </summary>
	public static unsafe void SetOutputResolution(XUISpecificParameterModel* model, float value)
	{
		float width, height;
		float resolution = value / resolutionUnitsPerPixelsPerInch[model->outputResolutionUnit];
		if (resolution <= 0f)
		{
			return;
		}
		GetOutputPixelSize(model, out width, out height);
		if (model->resampleRatherThanAdjustResolution && width > 0f)
		{
			SetOutputPixelSize(model, width * resolution / model->outputResolution, height * resolution / model->outputResolution);
		}
		model->outputResolution = resolution;
	}

	public static unsafe float GetOutputMegaPixelSize(XUISpecificParameterModel* model)
	{
		float width, height;
		GetOutputPixelSize(model, out width, out height);
		return width * height / 1000000f;
	}

	/// <summary>
	/// The output size in whole pixels, as an int pair.
	/// </summary>
	public static unsafe void GetRoundedOutputPixelSize(XUISpecificParameterModel* model, ca* result)
	{
		float width, height;
		GetOutputPixelSize(model, out width, out height);
		*(int*)result = (int)Math.Round(width);
		*(int*)((byte*)result + 4) = (int)Math.Round(height);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetResampleRatherThanAdjustResolution(XUISpecificParameterModel* model)
	{
		return model->resampleRatherThanAdjustResolution;
	}

	public static unsafe void SetResampleRatherThanAdjustResolution(XUISpecificParameterModel* model, [MarshalAs(UnmanagedType.U1)] bool resample)
	{
		model->resampleRatherThanAdjustResolution = resample;
	}

	/// <summary>
	/// The unit setters ignore numbers outside their lists (a combo box with nothing selected
	/// gives -1).
	/// </summary>
	public static unsafe int GetOutputSizeUnit(XUISpecificParameterModel* model)
	{
		return model->outputSizeUnit;
	}

	public static unsafe void SetOutputSizeUnit(XUISpecificParameterModel* model, int unit)
	{
		if (unit == 0 || unit == 1)
		{
			model->outputSizeUnit = unit;
		}
	}

	public static unsafe int GetDocumentOutputSizeUnit(XUISpecificParameterModel* model)
	{
		return model->documentOutputSizeUnit;
	}

	public static unsafe void SetDocumentOutputSizeUnit(XUISpecificParameterModel* model, int unit)
	{
		if (unit >= 0 && unit < documentUnitsPerInch.Length)
		{
			model->documentOutputSizeUnit = unit;
		}
	}

	public static unsafe int GetOutputResolutionUnit(XUISpecificParameterModel* model)
	{
		return model->outputResolutionUnit;
	}

	public static unsafe void SetOutputResolutionUnit(XUISpecificParameterModel* model, int unit)
	{
		if (unit >= 0 && unit < resolutionUnitsPerPixelsPerInch.Length)
		{
			model->outputResolutionUnit = unit;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetCropModeIsPhotographerMode(XUISpecificParameterModel* model)
	{
		return model->cropModeIsPhotographerMode;
	}

	public static unsafe void SetCropModeIsPhotographerMode(XUISpecificParameterModel* model, [MarshalAs(UnmanagedType.U1)] bool photographerMode)
	{
		model->cropModeIsPhotographerMode = photographerMode;
	}

	/// <summary>
	/// Whether the user has chosen a font size (otherwise the screen decides, Module.MainInterface.cs ShouldUseSmallFonts).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetFontSizeChosen(XUISpecificParameterModel* model)
	{
		return model->fontSizeChosen;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetUseSmallFonts(XUISpecificParameterModel* model)
	{
		return model->useSmallFonts;
	}

	public static unsafe void SetUseSmallFonts(XUISpecificParameterModel* model, [MarshalAs(UnmanagedType.U1)] bool useSmallFonts)
	{
		model->fontSizeChosen = true;
		model->useSmallFonts = useSmallFonts;
	}

	public static unsafe XSettings* GetSettings()
	{
		return GetApplicationController()->settings;
	}

	public static unsafe XSaveOptions* GetSaveOptions(XSettings* settings)
	{
		return &settings->saveOptions;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetUseUniqueFilename(XSaveOptions* options)
	{
		return options->useUniqueFilename;
	}

	public static unsafe void SetUseUniqueFilename(XSaveOptions* options, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		options->useUniqueFilename = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetUseNumberedFilenameScheme(XSaveOptions* options)
	{
		return options->useNumberedFilenameScheme;
	}

	public static unsafe void SetUseNumberedFilenameScheme(XSaveOptions* options, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		options->useNumberedFilenameScheme = value;
	}

	public static unsafe int GetOutputBitDepth(XSaveOptions* options)
	{
		return options->outputBitDepth;
	}

	public static unsafe void SetOutputBitDepth(XSaveOptions* options, int value)
	{
		options->outputBitDepth = value;
	}

	public static unsafe string GetOutputFilename(XSaveOptions* options)
	{
		return DotNetStringFromSTLString(&options->outputFilename);
	}

	public static unsafe void SetOutputFilename(XSaveOptions* options, string value)
	{
		AssignString(&options->outputFilename, value);
	}

	public static unsafe string GetSchemeDirectory(XSaveOptions* options)
	{
		return DotNetStringFromSTLString(&options->schemeDirectory);
	}

	public static unsafe void SetSchemeDirectory(XSaveOptions* options, string value)
	{
		AssignString(&options->schemeDirectory, value);
	}

	public static unsafe string GetNumberedBaseFilename(XSaveOptions* options)
	{
		return DotNetStringFromSTLString(&options->numberedBaseFilename);
	}

	public static unsafe void SetNumberedBaseFilename(XSaveOptions* options, string value)
	{
		AssignString(&options->numberedBaseFilename, value);
	}

	public static unsafe string GetSchemeFilenamePrefix(XSaveOptions* options)
	{
		return DotNetStringFromSTLString(&options->schemeFilenamePrefix);
	}

	public static unsafe void SetSchemeFilenamePrefix(XSaveOptions* options, string value)
	{
		AssignString(&options->schemeFilenamePrefix, value);
	}

	public static unsafe string GetSchemeFilenameSuffix(XSaveOptions* options)
	{
		return DotNetStringFromSTLString(&options->schemeFilenameSuffix);
	}

	public static unsafe void SetSchemeFilenameSuffix(XSaveOptions* options, string value)
	{
		AssignString(&options->schemeFilenameSuffix, value);
	}

	/// <summary>
	/// Assigns text (null as empty) to an existing std::string.
	/// </summary>
	private static unsafe void AssignString(std.z* target, string text)
	{
		byte[] characters = Encoding.Default.GetBytes(text ?? "");
		fixed (byte* first = characters)
		{
			rnv(target, (sbyte*)first, (uint)characters.Length);
		}
	}

	/// <summary>
	/// The presets of one kind ("parameter" or "output") in presets.txt beside the program, in file
	/// order: one preset a line, kind|name|setting=value;setting=value, '#' starting a comment.
	/// Each entry holds the name and its settings.
	/// </summary>
	private static List<string[]> ReadPresets(string kind)
	{
		List<string[]> presets = new List<string[]>();
		string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "presets.txt");
		if (File.Exists(path))
		{
			foreach (string line in File.ReadAllLines(path))
			{
				string[] fields = line.Split('|');
				if (!line.StartsWith("#") && fields.Length == 3 && fields[0].Trim() == kind)
				{
					presets.Add(new string[] { fields[1].Trim(), fields[2] });
				}
			}
		}
		return presets;
	}

	/// <summary>
	/// The preset names for a combo box; "-Default" alone when presets.txt is missing.
	/// </summary>
	private static string[] GetPresetNames(string kind)
	{
		List<string> names = new List<string>();
		foreach (string[] preset in ReadPresets(kind))
		{
			names.Add(preset[0]);
		}
		return names.Count > 0 ? names.ToArray() : new string[] { "-Default" };
	}

	public static string[] GetParameterPresetNames()
	{
		return GetPresetNames("parameter");
	}

	public static string[] GetOutputSizePresetNames()
	{
		return GetPresetNames("output");
	}

	/// <summary>
	/// The named preset's settings as name and value pairs, in file order; none for an unknown name.
	/// </summary>
	private static List<KeyValuePair<string, float>> GetPresetSettings(string kind, string name)
	{
		List<KeyValuePair<string, float>> settings = new List<KeyValuePair<string, float>>();
		foreach (string[] preset in ReadPresets(kind))
		{
			if (preset[0] == name)
			{
				foreach (string setting in preset[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] pair = setting.Split('=');
					settings.Add(new KeyValuePair<string, float>(pair[0].Trim(), float.Parse(pair[1], CultureInfo.InvariantCulture)));
				}
				break;
			}
		}
		return settings;
	}

	/// <summary>
	/// Resets the processing settings to the defaults, applies the named preset's settings over
	/// them and refreshes the panels.
	/// </summary>
	public static unsafe void ApplyParameterPreset(XApplicationController* controller, string name)
	{
		XParameterModel* model = controller->parameterModel;
		SetDefaultParameters(model);
		foreach (KeyValuePair<string, float> setting in GetPresetSettings("parameter", name))
		{
			switch (setting.Key)
			{
				case "SuperResolutionRadius": SetSuperResolutionRadius(model, setting.Value); break;
				case "SuperResolutionThreshold": SetSuperResolutionThreshold(model, setting.Value); break;
				case "UseUSM": SetUseUSM(model, setting.Value != 0f); break;
				case "USMAmount": SetUSMAmount(model, setting.Value); break;
				case "USMRadius": SetUSMRadius(model, setting.Value); break;
				case "USMThreshold": SetUSMThreshold(model, setting.Value); break;
				case "UseEdgeEnhancement": SetUseEdgeEnhancement(model, setting.Value != 0f); break;
				case "EdgeEnhancementThreshold": SetEdgeEnhancementThreshold(model, setting.Value); break;
			}
		}
		WmParameterModelDataBindings.Instance.FireEventChangedForAll();
	}

	/// <summary>
	/// Resets the output size to the defaults, applies the named preset's settings over them in
	/// file order through the Size panel's rules, and refreshes the panel.
	/// </summary>
	public static unsafe void ApplyOutputSizePreset(XApplicationController* controller, string name)
	{
		XUISpecificParameterModel* model = controller->uiSpecificParameterModel;
		SetDefaultOutputSize(model);
		foreach (KeyValuePair<string, float> setting in GetPresetSettings("output", name))
		{
			switch (setting.Key)
			{
				case "OutputSizeUnit": SetOutputSizeUnit(model, (int)setting.Value); break;
				case "DocumentOutputSizeUnit": SetDocumentOutputSizeUnit(model, (int)setting.Value); break;
				case "OutputResolutionUnit": SetOutputResolutionUnit(model, (int)setting.Value); break;
				case "ResampleRatherThanAdjustResolution": SetResampleRatherThanAdjustResolution(model, setting.Value != 0f); break;
				case "OutputResolution": SetOutputResolution(model, setting.Value); break;
				case "OutputWidth": SetOutputWidth(model, setting.Value); break;
				case "OutputHeight": SetOutputHeight(model, setting.Value); break;
				case "DocumentOutputWidth": SetDocumentOutputWidth(model, setting.Value); break;
				case "DocumentOutputHeight": SetDocumentOutputHeight(model, setting.Value); break;
			}
		}
		WmUISpecificParameterModelDataBindings.Instance.FireEventChangedForAll();
	}
}
