/// <summary>
/// A single shared instance is built by the static constructor before first use.
/// </summary>
class WmEXIFParameterModelBindings {
    private static WmEXIFParameterModelBindings staticInstance;
    bool m_bModel;
    string m_sFlansFromExif;

    static WmEXIFParameterModelBindings()
    {
        staticInstance = new WmEXIFParameterModelBindings();
    }
    public WmEXIFParameterModelBindings() { }
    public static WmEXIFParameterModelBindings Instance {
        get {
            return staticInstance;
        }
    }

    /// <summary>
    /// Choosing is offered only with an open image whose metadata gives a valid size and aperture,
    /// and only when the model or pixel size is already known.
    /// </summary>
    public unsafe bool AllowChooseCamera
    {
        get {
            if (HasImageCurrentlyOpen()) {
                XPixelSizeAndFStopFromEXIF* pPixelSizeAndFStop = GetPixelSizeAndFStopFromEXIF();
                return (pPixelSizeAndFStop->bValidSizeAndAperture != 0) && DoIneedChangeModelCamera();
            }
            return false;
        }
    }
    public unsafe bool NoCameraModelSelected {
        get {
            if (HasImageCurrentlyOpen()) {
                return NS_WMEXIFParameterModel.cpp_NoModelSelected(GetPixelSizeFromUserCameraSelection());
            }
            return false;
        }
    }
    public bool CameraSettingsAreCorrupted
    {
        get {
            return !NS_WMEXIFParameterModel.cpp_StringToNumberModelAndFStop();
        }
    }
    public unsafe void SetDefaultModel() {
        NS_WMEXIFParameterModel.cpp_SelectFromExif(GetPixelSizeFromUserCameraSelection());
    }
    public string getFlansFromExif() {
        return m_sFlansFromExif;
    }

    /// <summary>
    /// Points 288 bytes into the block returned by cpp_GetOpams; the struct layout there must match
    /// XPixelSizeAndFStopFromEXIF.
    /// </summary>
    public static unsafe XPixelSizeAndFStopFromEXIF* GetPixelSizeAndFStopFromEXIF() {
        // The pointer is cast to int before adding the byte offset, so this only works while
        // addresses fit in 32 bits, as in a 32-bit process.
        return (XPixelSizeAndFStopFromEXIF*)((int)((void*)NS_WMEXIFParameterModel.cpp_GetOpams(NS_WMEXIFParameterInterface.cpp_GetParameterInterface())) + (int)288);
    }
    public unsafe bool DoIneedChangeModelCamera() {
        return !NS_WMEXIFParameterModel.cpp_DoIDontKnowMyCameraModelOrPixelSize(GetPixelSizeAndFStopFromEXIF());
    }

    static unsafe bool HasImageCurrentlyOpen() {
        return NS_WMEXIFParameterModel.cpp_HasEXIF(NS_WMEXIFParameterInterface.cpp_GetParameterInterface());
    }
    /// <summary>
    /// Same block as GetPixelSizeAndFStopFromEXIF, but 320 bytes in; both offsets move together if
    /// that native layout changes.
    /// </summary>
    static unsafe XPixelSizeFromUserCameraSelection* GetPixelSizeFromUserCameraSelection() {
        return (XPixelSizeFromUserCameraSelection*)((int)((void*)NS_WMEXIFParameterModel.cpp_GetOpams(NS_WMEXIFParameterInterface.cpp_GetParameterInterface())) + (int)320);
    }
}
