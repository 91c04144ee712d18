// The program's own native struct types, declared as the code names them; sizes and fields only where the code uses them.
#pragma warning disable CS0169, CS0649
using System.Runtime.InteropServices;

public unsafe struct ApplicationFormRoot { }
public unsafe struct ComboBoxRoot { }
/// <summary>
/// The crop rectangle in the crop dialog's picture-box pixels, as the form draws it.
/// </summary>
public unsafe struct CropDimensions
{
	public int x;
	public int y;
	public int width;
	public int height;
}
public unsafe struct FloatPointPair { }
public unsafe struct InitialDeconvolutionPanelRoot { }
public unsafe struct IntPointPair { }
public unsafe struct ManagedRoot { }
public unsafe struct MathVector { }
internal partial class Module
{
	public unsafe struct mto { }
	public unsafe struct mtu { }
}
public unsafe struct OriginalImageInformationFormRoot { }
public unsafe struct ParameterPanelRoot { }
public unsafe struct PictureBoxRoot { }
public unsafe struct WBatchedImageImplementation { }
/// <summary>
/// The crop dialog's controller: the X part from offset 0, then gcroots to its form and to the
/// picture of the current image that the form shows.
/// </summary>
public unsafe partial struct WCroppingDialogController
{
	public XCroppingDialogController controller;
	public int formRoot;
	public int pictureRoot;
}
public unsafe struct WImageOnBitmap
{
	public unsafe struct WRasterDataOnBitmap { }
}
public unsafe struct WImageWindowViewController { }
/// <summary>
/// A preset list: the gcroot of its combo box, and which presets it lists.
/// </summary>
public unsafe struct WListControllerForComboBoxSupportBase
{
	public int comboBoxRoot;
	public bool listsParameterPresets;
}
/// <summary>
/// The main window's controller: the X part from offset 0, the panels' gcroots, and the form's
/// GCHandle at +0x3c.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x40)]
public unsafe struct WMainInterfaceController
{
	[FieldOffset(0)] public XParameterPresetListController* parameterPresets;
	[FieldOffset(4)] public XOutputSizePresetListController* outputSizePresets;
	[FieldOffset(8)] public SizeFixer.WNavigatorController* navigator;
	[FieldOffset(0x20)] public fixed int panelRoots[5];
	[FieldOffset(0x34)] public int superResolutionPanelRoot;
	[FieldOffset(0x3c)] public int formRoot;
}
public unsafe struct WMainInterfaceMessageHandler { }
/// <summary>
/// The original image information window's controller: the X part from offset 0, and the form's
/// GCHandle at +16 (the forwarders in Module.PurgeableAndTasks.cs).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct WOriginalImageInformationController
{
	[FieldOffset(0)] public XOriginalImageInformationController controller;
	[FieldOffset(16)] public int formRoot;
}
public unsafe struct WParameterPanelSuperResolutionMessageHandler { }
/// <summary>
/// The processing queue window's controller: the form's GCHandle, and the window's two options.
/// </summary>
public unsafe struct WProcessingListController
{
	public int formRoot;
	public bool keepOnTop;
	public bool onlyShowingProgress;
}
public unsafe struct WUIParameterPanelImageChangeMessageHandler { }
/// <summary>
/// The program's settings; the save options are part of them.
/// </summary>
public unsafe struct XSettings
{
	public XSaveOptions saveOptions;
}
/// <summary>
/// How the output is named and stored. A bit depth of 0 matches the source image; the strings are
/// std::strings (empty when zeroed).
/// </summary>
public unsafe struct XSaveOptions
{
	public bool useUniqueFilename;
	public bool useNumberedFilenameScheme;
	public int outputBitDepth;
	public std.z outputFilename;
	public std.z schemeDirectory;
	public std.z numberedBaseFilename;
	public std.z schemeFilenamePrefix;
	public std.z schemeFilenameSuffix;
}
/// <summary>
/// The processing queue, worked one job at a time by its service's thread. processing is true
/// while anything is being processed or waits in the queue; the job being processed is
/// currentJob, the waiting ones run from firstJob in order. The lock is a gcroot.
/// </summary>
public unsafe struct XProcessingManager
{
	public XServiceWithItsOwnThread service;
	public bool processing;
	public bool paused;
	public int lockRoot;
	public int lastJobIdentifier;
	public XProcessingJob* currentJob;
	public XProcessingJob* firstJob;
	public WProcessingListController* listController;
}
/// <summary>
/// One image in the processing queue, with copies of the parameters, output size and save options
/// as they were when it was queued, and its progress.
/// </summary>
public unsafe struct XProcessingJob
{
	public int identifier;
	public XBatchedImageImplementation* image;
	public XParameterModel parameters;
	public XUISpecificParameterModel size;
	public XSaveOptions save;
	public XProgressBar progress;
	public XProcessingJob* next;
}
public unsafe struct XMenuController
{
	public WMainInterfaceController* mainInterfaceController;
}
/// <summary>
/// The processing settings behind the super-resolution, USM+ and Edges+ panels. The camera
/// settings read from the image's EXIF sit at +288 and the user's camera choice at +320 (32 bytes
/// each), where WmEXIFParameterModelBindings reaches them.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 352)]
public unsafe struct XParameterModel
{
	[FieldOffset(0)] public bool useSuperResolution;
	[FieldOffset(4)] public float superResolutionRadius;
	[FieldOffset(8)] public float superResolutionThreshold;
	[FieldOffset(12)] public int superResolutionQuality;
	[FieldOffset(16)] public bool useUSM;
	[FieldOffset(20)] public float usmAmount;
	[FieldOffset(24)] public float usmRadius;
	[FieldOffset(28)] public float usmThreshold;
	[FieldOffset(32)] public bool useEdgeEnhancement;
	[FieldOffset(36)] public float edgeEnhancementThreshold;
	[FieldOffset(288)] public XPixelSizeAndFStopFromEXIF pixelSizeAndFStopFromEXIF;
	[FieldOffset(320)] public XPixelSizeFromUserCameraSelection pixelSizeFromUserCameraSelection;
}
/// <summary>
/// The one application controller the start creates; it owns the models and services that the
/// main interface controller reaches through it.
/// </summary>
public unsafe struct XApplicationController
{
	public XMainInterfaceController* mainInterfaceController;
	public XMenuController* menuController;
	public XParameterModel* parameterModel;
	public XUISpecificParameterModel* uiSpecificParameterModel;
	public XSettings* settings;
	public XProcessingManager* processingManager;
	public XBatchedImageImplementation* currentImage;
	public XBatchedImageImplementation* firstImage;
	public std.z* recentDocuments;
	public int recentDocumentCount;
}
/// <summary>
/// An open image: its pixel size, gcroots to its Bitmap and file name, the area chosen in the
/// crop dialog (in image pixels; a zero width means the whole image), and the next open image.
/// </summary>
public unsafe struct XBatchedImageImplementation
{
	public int identifier;
	public int width;
	public int height;
	public int bitmapRoot;
	public int filenameRoot;
	public bool seen;
	public float cropX;
	public float cropY;
	public float cropWidth;
	public float cropHeight;
	public XBatchedImageImplementation* next;
}
public unsafe struct XColourModel { }
/// <summary>
/// The crop dialog's state: the mode (photographer: any rectangle; designer: the output's
/// proportions), the drag under way (0 none, 1 drawing a new rectangle, 2 moving the crop), the
/// image point where it started, the crop's corner then in image pixels, and its height per width.
/// </summary>
public unsafe struct XCroppingDialogController
{
	public bool photographerMode;
	public int dragMode;
	public float anchorX;
	public float anchorY;
	public float startCropX;
	public float startCropY;
	public float proportion;
}
public unsafe struct XDataHolder { }
public unsafe struct XESellerateModule { }
public unsafe struct XExtremaKernelFilter
{
	/// <summary>
	/// A neighbourhood's statistics: minimum, maximum, sum, sum of squares (floats at 0..12) and
	/// count (int at 16).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public unsafe struct ans { }
}
public unsafe struct XFFT1D
{
	public unsafe struct WFourierTransform { }
}
public unsafe struct XFFT2D
{
	public unsafe struct WFourierTransform { }
}
public unsafe struct XImageThatExtremaFilters { }
public unsafe struct XImageThatGivesVeryOwnCopy { }
public unsafe struct XImageThatWritesToRasterData { }
public unsafe struct XImageViewCollectionController { }
public unsafe struct XImageViewParentPaneMessageHandler { }
/// <summary>
/// An image view: its region (the ROI with roiId in the navigator's model), the drag that pans it,
/// the window's place and state, and the preview computations: generation counts the requests,
/// workers those not yet finished; a closed view is freed by the last of them.
/// </summary>
public unsafe partial struct XImageWindowViewController
{
	public SizeFixer.WNavigatorController* navigator;
	public int roiId;
	public SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI capturer;
	public XProgressBar* progress;
	public int generation;
	public int workers;
	public int windowX;
	public int windowY;
	public bool minimized;
	public bool closed;
}
public unsafe struct XListControllerForComboBoxSupport { }
public unsafe struct XListControllerForComboBoxSupportBase { }
public unsafe struct XMainInterfaceController { }
public unsafe struct XMainInterfaceMessageHandler { }
/// <summary>
/// The deferred-deletion service: the jobs handed to it for deletion, and at +8 the service whose
/// thread deletes them.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct XMakeSureIDontDeleteThisInMyThread
{
	[FieldOffset(0)] public XProcessingJob* jobs;
	[FieldOffset(8)] public XServiceWithItsOwnThread service;
	public unsafe struct XThingHolder { }
}
public unsafe struct XMemoryLock { }
public unsafe struct XMessageBroadcaster
{
	public unsafe struct XConnection { }
}
public unsafe struct XMessageHandler { }
public unsafe struct XMessageQueue { }
public unsafe struct XMouseCapturerForMovement { }
/// <summary>
/// Where the mouse button went down, and whether it is still down.
/// </summary>
public unsafe struct XMouseStatus
{
	public int x;
	public int y;
	public bool pressed;
}
public unsafe struct XNavigatorController { }
/// <summary>
/// Starts with the handler through which the window follows the current image.
/// </summary>
public unsafe struct XOriginalImageInformationController
{
	public XSpecificMessagesHandler handler;
}
public unsafe struct XOutputDocumentSpecification { }
public unsafe struct XOutputSizePresetListController { }
public unsafe struct XParameterInterval
{
	public float lowerBound;
	public float upperBound;
	public std.z lowerIdentifier;
	public std.z upperIdentifier;
}
public unsafe struct XParameterLimits { }
public unsafe struct XParameterPresetListController { }
public unsafe struct XPathRepresentation { }
public unsafe struct XPermissionTicket { }
/// <summary>
/// The camera read from the image's EXIF (32 bytes at +288 of the parameter model): valid when
/// the make and model name a camera of cameras.txt, which gives its sensor pixel size
/// (micrometres), and the f-number is one of that camera's. The camera is counted from 1 in list
/// order, 0 for none.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
public unsafe struct XPixelSizeAndFStopFromEXIF
{
	public int bValidSizeAndAperture;
	public float fNumber;
	public float pixelSize;
	public int camera;
}
public unsafe struct XPixelSizeFromUserCameraSelection { }
/// <summary>
/// How far a piece of work has gone: progress out of steps.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct XProgressBar
{
	[FieldOffset(4)] public uint steps;
	[FieldOffset(8)] public float progress;
}
public unsafe struct XPurgeable { }
public unsafe struct XPurgeableManager
{
	public XServiceWithItsOwnThread service;
}
/// <summary>
/// The regions of interest of the current image, one per image view: a map from ROI id to ROI,
/// and the id of the active one (0 for none).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct XROIsModel
{
	[FieldOffset(0)] public std.RoiMap rois;
	[FieldOffset(20)] public int activeRoiId;

	/// <summary>
	/// A region: its top-left corner in image pixels, its size in output pixels, the output pixels
	/// per image pixel, and whether its view is shown.
	/// </summary>
	public unsafe struct XROI
	{
		public float x;
		public float y;
		public int width;
		public int height;
		public float scale;
		public bool shown;
	}
}
public unsafe struct XReactiveExtremaFilter { }
public unsafe struct XReadingInterfaceFactory { }
public unsafe struct XRealOfComplex { }
/// <summary>
/// A service that runs on a WmThread of its own: the starting point the thread runs, and at +8
/// the thread's gcroot.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct XServiceWithItsOwnThread
{
	[FieldOffset(0)] public XThreadStartingPoint startingPoint;
	[FieldOffset(8)] public int threadRoot;
}
public unsafe struct XSharedLockableMemory { }
public unsafe struct XShutDownTask { }
public unsafe struct XShutDownTaskRegistry { }
public unsafe struct XSizeFirstOutputDocumentSpecification
{
	public float width;
	public float height;
	public XVector centre;
}
public unsafe struct XSizeFixerHomePaperLimitPolicy { }
public unsafe struct XSizeFixerHomeProductInfo { }
public unsafe struct XSizeFixerParameterLimits { }
public unsafe struct XSizeFixerRegModule { }
public unsafe struct XSizeFixerSLRPaperLimitPolicy { }
public unsafe struct XSizeFixerTrialRegModule { }
public unsafe struct XSizeFixerXLPaperLimitPolicy { }
/// <summary>
/// A handler told when the current image changes, linked to the next one in the order they joined
/// (Module.ExifAndImageInformation.cs).
/// </summary>
public unsafe struct XSpecificMessagesHandler
{
	public XSpecificMessagesHandler* next;
}
public unsafe struct XSpecificReadingInterface { }
public unsafe struct XStartUpTask { }
public unsafe struct XStartUpTaskRegistry { }
/// <summary>
/// What a WmThread runs: function is an XThreadFunction (Module.ProcessingQueue.cs).
/// </summary>
public unsafe struct XThreadStartingPoint
{
	public int function;
}
public unsafe struct XTypeNameMap { }
/// <summary>
/// The Size panel's settings and the font-size choice. The output size is in pixels, 0 standing
/// for the current image's own size; the resolution is in pixels per inch. Units are numbered as
/// the panel's lists: size 0 pixels, 1 percent; document 0 inches, 1 cm, 2 mm; resolution
/// 0 pixels/inch, 1 pixels/cm.
/// </summary>
public unsafe struct XUISpecificParameterModel
{
	public float outputWidth;
	public float outputHeight;
	public float outputResolution;
	public int outputSizeUnit;
	public int documentOutputSizeUnit;
	public int outputResolutionUnit;
	public bool resampleRatherThanAdjustResolution;
	public bool cropModeIsPhotographerMode;
	public bool fontSizeChosen;
	public bool useSmallFonts;
}
public unsafe struct XVector
{
	public float x;
	public float y;
}
public unsafe struct BitmapRoot { }
public unsafe struct ahi { }
public unsafe struct ahl { }
public unsafe struct aiw { }
public unsafe struct ant { }
public unsafe struct aoh { }
public unsafe struct aq { }
public unsafe struct asp { }
public unsafe struct asq { }
public unsafe struct atc { }
public unsafe struct bb { }
public unsafe struct bhr
{
	public unsafe struct WWriteLock { }
}
public unsafe struct bhs
{
	public unsafe struct WWriteLock { }
}
public unsafe struct biq { }
public unsafe struct bwk { }
public unsafe struct bwl { }
public unsafe struct GraphicsRoot { }
public unsafe struct ImageInfoRoot { }
public unsafe struct BitmapDataRoot { }
public unsafe struct FormRoot { }
public unsafe struct ca { }
public unsafe struct cb { }
public unsafe struct cd { }
public unsafe struct cdy { }
public unsafe struct cf { }
public unsafe struct cfy { }
public unsafe struct cg { }
public unsafe struct cgo
{
	public unsafe struct const_iterator { }
	public unsafe struct iterator { }
}
public unsafe struct cgs { }
public unsafe struct cgt { }
public unsafe struct cgu
{
	public unsafe struct const_iterator { }
	public unsafe struct iterator { }
}
public unsafe struct cgw { }
public unsafe struct cgx { }
public unsafe struct cgy
{
	public unsafe struct const_iterator { }
	public unsafe struct iterator { }
}
public unsafe struct cha { }
public unsafe struct chc { }
public unsafe struct chd
{
	public unsafe struct _Node { }
}
public unsafe struct che { }
public unsafe struct chf { }
public unsafe struct chg { }
public unsafe struct chh { }
public unsafe struct chi { }
public unsafe struct chj { }
public unsafe struct chk { }
public unsafe struct chl { }
public unsafe struct chu
{
	public unsafe struct const_iterator { }
	public unsafe struct iterator { }
}
public unsafe struct chv { }
public unsafe struct chw { }
public unsafe struct chx { }
public unsafe struct chz { }
public unsafe struct ci { }
public unsafe struct cid { }
public unsafe struct cie
{
	public unsafe struct _Node { }
}
public unsafe struct ImageRoot { }
public unsafe struct nr { }
public unsafe struct oz { }
public unsafe struct pj { }
public unsafe struct pl { }
public unsafe struct pm { }
public unsafe struct pp { }
public unsafe struct pq { }
public unsafe struct ue { }
public unsafe struct uj { }
public unsafe struct uk { }
public unsafe struct ur { }
public unsafe struct ImageViewFormRoot { }
public unsafe struct yo { }

namespace CorAMan
{
}

namespace ImagesTemp
{
	/// <summary>
	/// The view's gcroots: its form, the processed preview, and the region of the image it is made
	/// from (at the image's own pixels, before resampling to the view's width and height).
	/// </summary>
	public unsafe struct WImageWindowViewController
	{
		public XImageWindowViewController view;
		public int formRoot;
		public int resultRoot;
		public int rawRoot;
	}
}

namespace SizeFixer
{
	/// <summary>
	/// The image views and the gcroot of their WmROIToImageViewDictionary (ROI id to view form).
	/// </summary>
	public unsafe struct WImageViewCollectionController
	{
		public XImageViewCollectionController collection;
		public int viewsRoot;
	}
	/// <summary>
	/// The navigator with the gcroot of its PictureBox at +24.
	/// </summary>
	public unsafe struct WNavigatorController
	{
		public XNavigatorController navigator;
		public int pictureBoxRoot;
	}
	/// <summary>
	/// The image whose views these are.
	/// </summary>
	public unsafe struct XImageViewCollectionController
	{
		public XBatchedImageImplementation* image;
	}
	/// <summary>
	/// The navigator: the ROI model it draws, the views of the ROIs, and the drag of a rectangle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public unsafe struct XNavigatorController
	{
		public XROIsModel* rois;
		public WImageViewCollectionController* imageViews;
		public XMouseMovementCapturerThatRemembersAnInitiatingROI* capturer;

		/// <summary>
		/// A drag of a ROI: the mouse status of the press, the ROI's position then, and its id.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 28)]
		public unsafe struct XMouseMovementCapturerThatRemembersAnInitiatingROI
		{
			[FieldOffset(0)] public XMouseStatus mouseStatus;
			[FieldOffset(12)] public float startX;
			[FieldOffset(16)] public float startY;
			[FieldOffset(24)] public int initiatingRoiId;
		}
	}
}

namespace XFFT
{
	public unsafe struct XCellStorage
	{
		public int width;

		public unsafe struct XCellDescriptor
		{
			public int realOffset;
			public int imaginaryOffset;
		}
	}
		public unsafe struct XComplexIterator
	{
		public float* real;
		public float* imaginary;
	}
		public unsafe struct XComplexRingStorage
	{
		public float* data;
		public int width;
		public int height;
	}
		public unsafe struct XRealRingStorage
	{
		public float* data;
		public int width;
		public int height;
	}
		public unsafe struct XRowIteratorForStoredRealRings
	{
		public float* current;
	}
	/// <summary>
	/// A real array held in a ring.
	/// </summary>
	public unsafe struct ast
	{
		public XRealRingStorage* storage;
	}
	public unsafe struct asu { }
	/// <summary>
	/// A complex array held in a ring.
	/// </summary>
	public unsafe struct asw
	{
		public XComplexRingStorage* storage;
	}
	public unsafe struct asz { }
	public unsafe struct atm { }
	public unsafe struct atn { }
	public unsafe struct ato { }
	public unsafe struct atq { }
	public unsafe struct atu { }
	public unsafe struct atv { }
	public unsafe struct atw { }
	public unsafe struct atx { }
	public unsafe struct aty { }
	public unsafe struct atz { }
	public unsafe struct aua { }
	public unsafe struct aud { }
	public unsafe struct aue { }
	public unsafe struct auf { }
	public unsafe struct aug { }
	public unsafe struct auh { }
	public unsafe struct auk { }
	public unsafe struct aur { }
	public unsafe struct aus { }
	public unsafe struct auy { }
	public unsafe struct avo { }
	public unsafe struct avr { }
	public unsafe struct avt { }
	public unsafe struct avu { }
	public unsafe struct avw { }
	public unsafe struct avx { }
	public unsafe struct awa { }
	public unsafe struct awc { }
	public unsafe struct awe { }
	public unsafe struct awg { }
	public unsafe struct awi { }
	public unsafe struct awl { }
	public unsafe struct awo { }
	public unsafe struct awq { }
	public unsafe struct awr { }
	public unsafe struct awt { }
	public unsafe struct awu { }
	public unsafe struct aww { }
	public unsafe struct awz { }
	public unsafe struct axc { }
	public unsafe struct axi { }
	public unsafe struct axk { }
	public unsafe struct axl { }
	public unsafe struct axm { }
	public unsafe struct axn { }
	public unsafe struct axo { }
	public unsafe struct axp { }
	public unsafe struct axq { }
	public unsafe struct axr { }
	public unsafe struct axs { }
	public unsafe struct axt { }
	public unsafe struct axu { }
	public unsafe struct axv { }
	public unsafe struct axw { }
	public unsafe struct axx { }
	public unsafe struct axy { }
	public unsafe struct axz { }
	public unsafe struct aya { }
	public unsafe struct ayb { }
	public unsafe struct ayc { }
	public unsafe struct ayd { }
	public unsafe struct aye { }
	public unsafe struct ayf { }
	public unsafe struct ayg { }
	public unsafe struct ayi { }
	public unsafe struct ayj { }
	public unsafe struct ayk { }
	public unsafe struct ayl { }
	public unsafe struct ayp { }
	public unsafe struct ayq { }
	public unsafe struct ayr { }
	public unsafe struct ays { }
	public unsafe struct bgo { }
	public unsafe struct bgq { }
	public unsafe struct bgs { }
}

namespace xparser
{
	public unsafe struct Node { }
}

namespace xparser.XUpdateValueWMFocusMessage
{
	public unsafe struct XValueChangedMessage { }
}

namespace xparser.XValueChangedMessage
{
	public unsafe struct XValueChangedMessage { }
}
