// The program's own native struct types, declared as the code names them; sizes and fields only where the code uses them.
#pragma warning disable CS0169, CS0649
using System.Runtime.InteropServices;

public unsafe struct ApplicationFormRoot { }
public unsafe struct ComboBoxRoot { }
public unsafe struct CropDimensions { }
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
public unsafe partial struct WCroppingDialogController
{
	public int formRoot;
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
	[FieldOffset(0x20)] public fixed int panelRoots[5];
	[FieldOffset(0x34)] public int superResolutionPanelRoot;
	[FieldOffset(0x3c)] public int formRoot;
}
public unsafe struct WMainInterfaceMessageHandler { }
[StructLayout(LayoutKind.Sequential, Size = 20)]
public unsafe struct WOriginalImageInformationController { }
public unsafe struct WParameterPanelSuperResolutionMessageHandler { }
public unsafe struct WProcessingListController
{
	public int formRoot;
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
public unsafe struct XProcessingManager
{
	public bool processing;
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
public unsafe struct XCroppingDialogController { }
public unsafe struct XDataHolder { }
public unsafe struct XESellerateModule { }
public unsafe struct XExtremaKernelFilter
{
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
public unsafe partial struct XImageWindowViewController { }
public unsafe struct XListControllerForComboBoxSupport { }
public unsafe struct XListControllerForComboBoxSupportBase { }
public unsafe struct XMainInterfaceController { }
public unsafe struct XMainInterfaceMessageHandler { }
public unsafe struct XMakeSureIDontDeleteThisInMyThread
{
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
public unsafe struct XMouseStatus { }
public unsafe struct XNavigatorController { }
public unsafe struct XOriginalImageInformationController { }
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
public unsafe struct XPixelSizeAndFStopFromEXIF
{
	public int bValidSizeAndAperture;
}
public unsafe struct XPixelSizeFromUserCameraSelection { }
public unsafe struct XProgressBar { }
public unsafe struct XPurgeable { }
public unsafe struct XPurgeableManager { }
public unsafe struct XROIsModel
{
	public unsafe struct XROI { }
}
public unsafe struct XReactiveExtremaFilter { }
public unsafe struct XReadingInterfaceFactory { }
public unsafe struct XRealOfComplex { }
public unsafe struct XServiceWithItsOwnThread { }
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
public unsafe struct XSpecificMessagesHandler { }
public unsafe struct XSpecificReadingInterface { }
public unsafe struct XStartUpTask { }
public unsafe struct XStartUpTaskRegistry { }
public unsafe struct XThreadStartingPoint { }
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
public unsafe struct abi { }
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
public unsafe struct bwq { }
public unsafe struct bwr { }
public unsafe struct bws { }
public unsafe struct bxc { }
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
public unsafe struct db { }
public unsafe struct di { }
public unsafe struct el
{
	public unsafe struct const_iterator { }
}
public unsafe struct il { }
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
public unsafe struct vw { }
public unsafe struct yo { }

namespace CorAMan
{
}

namespace ImagesTemp
{
	public unsafe struct WImageWindowViewController { }
}

namespace SizeFixer
{
	public unsafe struct WImageViewCollectionController { }
	public unsafe struct WNavigatorController { }
	public unsafe struct XImageViewCollectionController { }
	public unsafe struct XNavigatorController
	{
		public unsafe struct XMouseMovementCapturerThatRemembersAnInitiatingROI { }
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
	public unsafe struct ast { }
	public unsafe struct asu { }
	public unsafe struct asw { }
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
