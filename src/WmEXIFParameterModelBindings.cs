using System.Collections.Generic;
using System.Globalization;
using System.IO;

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
    /// Choosing is offered only with an open image whose metadata does not give the camera's pixel
    /// size and aperture.
    /// </summary>
    public unsafe bool AllowChooseCamera
    {
        get {
            if (HasImageCurrentlyOpen()) {
                return DoIneedChangeModelCamera();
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
    /// <summary>
    /// The camera read from the image's EXIF becomes the choice, and its f-number the one the panel
    /// selects.
    /// </summary>
    public unsafe void SetDefaultModel() {
        XPixelSizeAndFStopFromEXIF* exif = GetPixelSizeAndFStopFromEXIF();
        NS_WMEXIFParameterModel.cpp_SelectFromExif(GetPixelSizeFromUserCameraSelection(), exif);
        m_sFlansFromExif = NS_WMEXIFParameterModel.cpp_FNumberText(exif->fNumber);
    }
    public string getFlansFromExif() {
        return m_sFlansFromExif;
    }

    /// <summary>
    /// Choosing a manufacturer clears the chosen model and f-number.
    /// </summary>
    public unsafe string SelectedManufacturer {
        get {
            return NS_WMEXIFParameterModel.cpp_GetSelectedManufacturer(GetPixelSizeFromUserCameraSelection());
        }
        set {
            NS_WMEXIFParameterModel.cpp_SelectManufacturer(GetPixelSizeFromUserCameraSelection(), value);
        }
    }
    /// <summary>
    /// "-" (the lists' first entry) while no model is chosen; setting "-" or null clears the choice.
    /// </summary>
    public unsafe string SelectedModel {
        get {
            return NS_WMEXIFParameterModel.cpp_GetSelectedModel(GetPixelSizeFromUserCameraSelection());
        }
        set {
            NS_WMEXIFParameterModel.cpp_SelectModel(GetPixelSizeFromUserCameraSelection(), value);
        }
    }
    /// <summary>
    /// Takes an entry of GetAllFLans ("f/2.8"); "-" or null clears the f-number.
    /// </summary>
    public unsafe void SelectedFLans(string fLans) {
        NS_WMEXIFParameterModel.cpp_SelectFNumber(GetPixelSizeFromUserCameraSelection(), fLans);
    }
    /// <summary>
    /// The chosen f-number as GetAllFLans writes it, "-" while none is chosen.
    /// </summary>
    public unsafe string GetSelectedFLans() {
        return NS_WMEXIFParameterModel.cpp_GetSelectedFNumber(GetPixelSizeFromUserCameraSelection());
    }
    public IEnumerable<string> GetAllManufacturers() {
        return NS_WMEXIFParameterModel.cpp_GetManufacturers();
    }
    /// <summary>
    /// "-" first, for no model chosen, then the chosen manufacturer's models.
    /// </summary>
    public unsafe IEnumerable<string> GetAllModelsForCurrentManufacturer() {
        return NS_WMEXIFParameterModel.cpp_GetModels(SelectedManufacturer);
    }
    /// <summary>
    /// "-" first, for no f-number chosen, then the model's f-numbers as "f/2.8".
    /// </summary>
    public unsafe IEnumerable<string> GetAllFLans(string model) {
        return NS_WMEXIFParameterModel.cpp_GetFNumbers(SelectedManufacturer, model);
    }

    /// <summary>
    /// Points 288 bytes into the block returned by cpp_GetOpams; the struct layout there must match
    /// XPixelSizeAndFStopFromEXIF.
    /// </summary>
    public static unsafe XPixelSizeAndFStopFromEXIF* GetPixelSizeAndFStopFromEXIF() {
        // The pointer is cast to int before adding the byte offset, so this only works while
        // addresses fit in 32 bits, as in a 32-bit process.
        return (XPixelSizeAndFStopFromEXIF*)((int)NS_WMEXIFParameterModel.cpp_GetOpams(NS_WMEXIFParameterInterface.cpp_GetParameterInterface()) + 288);
    }
    public unsafe bool DoIneedChangeModelCamera() {
        return NS_WMEXIFParameterModel.cpp_DoIDontKnowMyCameraModelOrPixelSize(GetPixelSizeAndFStopFromEXIF());
    }

    static unsafe bool HasImageCurrentlyOpen() {
        return NS_WMEXIFParameterModel.cpp_HasEXIF(NS_WMEXIFParameterInterface.cpp_GetParameterInterface());
    }
    /// <summary>
    /// Same block as GetPixelSizeAndFStopFromEXIF, but 320 bytes in; both offsets move together if
    /// that native layout changes.
    /// </summary>
    static unsafe XPixelSizeFromUserCameraSelection* GetPixelSizeFromUserCameraSelection() {
        return (XPixelSizeFromUserCameraSelection*)((int)NS_WMEXIFParameterModel.cpp_GetOpams(NS_WMEXIFParameterInterface.cpp_GetParameterInterface()) + 320);
    }
}

static class NS_WMEXIFParameterInterface {
    /// <summary>
    /// The parameters are reached through the application controller.
    /// </summary>
    public static unsafe XApplicationController* cpp_GetParameterInterface() {
        return Module.GetApplicationController();
    }
}

/// <summary>
/// The camera list and the user's camera choice. The list ships as cameras.txt beside the program,
/// one camera a line: manufacturer|model|pixel size in micrometres|f-numbers separated by spaces,
/// '#' starting a comment. The choice lives in the parameter model's camera block (+320): the
/// manufacturer's number at +0 and the camera's number at +4 (both counted from 1 in list order, 0
/// for none), the f-number at +8 and the chosen camera's pixel size at +12 (0 for none).
/// </summary>
static class NS_WMEXIFParameterModel {
    class Camera {
        public string manufacturer;
        public string model;
        public float pixelSize;
        public List<string> fNumbers = new List<string>();
    }
    static List<Camera> cameras;
    static List<string> manufacturers;
    static bool camerasAreValid;

    /// <summary>
    /// Reads the camera list once. False when it is missing, empty or holds a line whose pixel size
    /// or f-numbers are not numbers.
    /// </summary>
    public static bool cpp_StringToNumberModelAndFStop() {
        if (cameras == null) {
            cameras = new List<Camera>();
            manufacturers = new List<string>();
            string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "cameras.txt");
            camerasAreValid = File.Exists(path);
            if (camerasAreValid) {
                foreach (string line in File.ReadAllLines(path)) {
                    if (line.Trim().Length == 0 || line.StartsWith("#")) {
                        continue;
                    }
                    string[] fields = line.Split('|');
                    Camera camera = new Camera();
                    float number;
                    camerasAreValid = camerasAreValid && fields.Length == 4 &&
                        float.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out camera.pixelSize);
                    if (!camerasAreValid) {
                        break;
                    }
                    camera.manufacturer = fields[0].Trim();
                    camera.model = fields[1].Trim();
                    foreach (string fNumber in fields[3].Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)) {
                        camerasAreValid = camerasAreValid && float.TryParse(fNumber, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                        camera.fNumbers.Add("f/" + fNumber);
                    }
                    cameras.Add(camera);
                    if (!manufacturers.Contains(camera.manufacturer)) {
                        manufacturers.Add(camera.manufacturer);
                    }
                }
            }
            camerasAreValid = camerasAreValid && cameras.Count > 0;
        }
        return camerasAreValid;
    }

    public static unsafe XParameterModel* cpp_GetOpams(XApplicationController* parameterInterface) {
        return Module.GetParameterModel(parameterInterface);
    }
    public static unsafe bool cpp_HasEXIF(XApplicationController* parameterInterface) {
        return Module.ControllerHasImageOpen(parameterInterface);
    }
    public static unsafe bool cpp_DoIDontKnowMyCameraModelOrPixelSize(XPixelSizeAndFStopFromEXIF* exif) {
        return !Module.WasSuccessful(exif);
    }
    public static unsafe bool cpp_NoModelSelected(XPixelSizeFromUserCameraSelection* selection) {
        return *(int*)((byte*)selection + 4) == 0;
    }
    /// <summary>
    /// Fills the EXIF block for the camera that an image's EXIF make and model name, at its
    /// f-number: valid when the camera is in the list and the f-number is one of its own; otherwise
    /// the block is cleared.
    /// </summary>
    public static unsafe void cpp_SetFromExif(XPixelSizeAndFStopFromEXIF* exif, string manufacturer, string model, float fNumber) {
        int index = FindCamera(manufacturer, model);
        bool valid = index >= 0 && cameras[index].fNumbers.Contains(cpp_FNumberText(fNumber));
        exif->bValidSizeAndAperture = valid ? 1 : 0;
        exif->camera = valid ? index + 1 : 0;
        exif->fNumber = valid ? fNumber : 0f;
        exif->pixelSize = valid ? cameras[index].pixelSize : 0f;
    }
    /// <summary>
    /// Replaces the user's choice with the camera read from the image's EXIF, or with no choice when
    /// the EXIF block is not valid.
    /// </summary>
    public static unsafe void cpp_SelectFromExif(XPixelSizeFromUserCameraSelection* selection, XPixelSizeAndFStopFromEXIF* exif) {
        *(int*)selection = exif->camera > 0 ? cpp_GetManufacturers().IndexOf(cameras[exif->camera - 1].manufacturer) + 1 : 0;
        *(int*)((byte*)selection + 4) = exif->camera;
        *(float*)((byte*)selection + 8) = exif->fNumber;
        *(float*)((byte*)selection + 12) = exif->pixelSize;
    }

    public static List<string> cpp_GetManufacturers() {
        cpp_StringToNumberModelAndFStop();
        return manufacturers;
    }
    public static unsafe string cpp_GetSelectedManufacturer(XPixelSizeFromUserCameraSelection* selection) {
        int number = *(int*)selection;
        return number > 0 ? cpp_GetManufacturers()[number - 1] : null;
    }
    public static unsafe void cpp_SelectManufacturer(XPixelSizeFromUserCameraSelection* selection, string manufacturer) {
        *(int*)selection = cpp_GetManufacturers().IndexOf(manufacturer) + 1;
        cpp_SelectModel(selection, null);
        cpp_SelectFNumber(selection, null);
    }
    public static List<string> cpp_GetModels(string manufacturer) {
        List<string> models = new List<string>();
        models.Add("-");
        cpp_StringToNumberModelAndFStop();
        foreach (Camera camera in cameras) {
            if (camera.manufacturer == manufacturer) {
                models.Add(camera.model);
            }
        }
        return models;
    }
    public static unsafe string cpp_GetSelectedModel(XPixelSizeFromUserCameraSelection* selection) {
        int number = *(int*)((byte*)selection + 4);
        return number > 0 ? cameras[number - 1].model : "-";
    }
    /// <summary>
    /// A model of the chosen manufacturer; any other name clears the model.
    /// </summary>
    public static unsafe void cpp_SelectModel(XPixelSizeFromUserCameraSelection* selection, string model) {
        int number = FindCamera(cpp_GetSelectedManufacturer(selection), model) + 1;
        *(int*)((byte*)selection + 4) = number;
        *(float*)((byte*)selection + 12) = number > 0 ? cameras[number - 1].pixelSize : 0f;
    }
    public static List<string> cpp_GetFNumbers(string manufacturer, string model) {
        List<string> fNumbers = new List<string>();
        fNumbers.Add("-");
        int index = FindCamera(manufacturer, model);
        if (index >= 0) {
            fNumbers.AddRange(cameras[index].fNumbers);
        }
        return fNumbers;
    }
    public static unsafe void cpp_SelectFNumber(XPixelSizeFromUserCameraSelection* selection, string fNumber) {
        float number;
        if (fNumber == null || !fNumber.StartsWith("f/") ||
            !float.TryParse(fNumber.Substring(2), NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
            number = 0f;
        }
        *(float*)((byte*)selection + 8) = number;
    }
    public static unsafe string cpp_GetSelectedFNumber(XPixelSizeFromUserCameraSelection* selection) {
        float number = *(float*)((byte*)selection + 8);
        return number > 0f ? cpp_FNumberText(number) : "-";
    }
    /// <summary>
    /// An f-number as the lists write it ("f/2.8").
    /// </summary>
    public static string cpp_FNumberText(float fNumber) {
        return "f/" + fNumber.ToString("0.#", CultureInfo.InvariantCulture);
    }

    static int FindCamera(string manufacturer, string model) {
        cpp_StringToNumberModelAndFStop();
        return cameras.FindIndex(camera => camera.manufacturer == manufacturer && camera.model == model);
    }
}
