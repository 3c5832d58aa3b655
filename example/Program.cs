// Does the engine's part: sets the device stand-in up from the arguments, starts the OBB expansion
// download and runs frames in real time until its listener has the event.
using System;
using System.Threading;
using UnityEngine;

public static class Program {
    public static int Main(string[] args) {
        GooglePlayDownloader.IsAndroid = true;
        GooglePlayDownloader.StorageFolder = args[0];
        GooglePlayDownloader.GooglePlayFolder = args[1];
        GooglePlayDownloader.PackageName = args[2];
        GooglePlayDownloader.VersionCode = int.Parse(args[3]);

        DownloadEvent? result = null;
        ObbDownloader downloader = new ObbDownloader();
        downloader.StartDownload(
            (d, payload, e) => { Logger.Log.General.PrintInfo("OBB download: {0}", e); result = e; },
            (d, progress) => Logger.Log.General.PrintInfo("OBB progress: {0}", progress));

        DateTime last = DateTime.UtcNow;
        while (result == null) {
            Thread.Sleep(100);
            DateTime now = DateTime.UtcNow;
            MonoBehaviour.Step((float)(now - last).TotalSeconds);
            last = now;
        }
        return result == DownloadEvent.SUCCESS ? 0 : 1;
    }
}
