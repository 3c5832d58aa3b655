// A plain stand-in for Unity's Google Play OBB downloader plug-in and the Android device under it: only the
// members ObbDownloader calls, doing real file work on this machine. The host sets the static settings.
using System.IO;

public static class GooglePlayDownloader {
    #region Settings
    public static bool IsAndroid;
    /// <summary>The folder that stands for the device's external storage.</summary>
    public static string StorageFolder;
    /// <summary>The folder that stands for Google Play's copy of the expansion files.</summary>
    public static string GooglePlayFolder;
    public static string PackageName;
    public static int VersionCode;
    #endregion

    #region Public
    public static bool RunningOnAndroid() {
        return IsAndroid;
    }

    public static string GetExpansionFilePath() {
        if (StorageFolder == null || !Directory.Exists(StorageFolder)) { return null; }
        return Path.Combine(StorageFolder, "Android", "obb", PackageName);
    }

    public static string GetMainOBBPath(string expansionFilePath) {
        if (expansionFilePath == null) { return null; }
        string path = Path.Combine(expansionFilePath, MainOBBName());
        return File.Exists(path) ? path : null;
    }

    /// <summary>
    /// Copies the main OBB from Google Play's folder; where that folder lacks it, nothing arrives.
    /// </summary>
    public static void FetchOBB() {
        string source = Path.Combine(GooglePlayFolder, MainOBBName());
        if (!File.Exists(source)) { return; }
        string target = GetExpansionFilePath();
        Directory.CreateDirectory(target);
        File.Copy(source, Path.Combine(target, MainOBBName()), true);
    }
    #endregion

    #region Private
    private static string MainOBBName() {
        return string.Format("main.{0}.{1}.obb", VersionCode, PackageName);
    }
    #endregion
}
