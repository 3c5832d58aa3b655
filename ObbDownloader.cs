/*
 * Makes sure the main Android expansion (OBB) file is present by calling GooglePlayDownloader. Run
 * fails when not on Android or when the expansion path is null. It succeeds at once if the main
 * file is found; otherwise it starts a polling coroutine and then requests the fetch. The
 * coroutine checks again every two seconds and reports success once the file appears.
 */
using UnityEngine;

public class ObbDownloader : Downloader<System.Object> {
    private const float VALIDATE_DOWNLOAD_INTERVAL_SECONDS = 2.0f;

    public override void Run() {
        if (!GooglePlayDownloader.RunningOnAndroid()) {
            Logger.Log.General.PrintDebug("OBBDownloader: Use GooglePlayDownloader only on Android device!");
            // The failure event carries the current Payload, which is null unless an earlier event
            // set it.
            OnFailure();
            return;
        }

        string expPath = GooglePlayDownloader.GetExpansionFilePath();

        if (expPath == null) {
            Logger.Log.General.PrintDebug("OBBDownloader: External storage is not available!");
            OnFailure();
            return;
        }
        
        string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);

        if (mainPath == null) {
            Logger.Log.General.PrintDebug("OBBDownloader: Fetching obb file(s)!");
            // Polling starts before the fetch is requested. It never reports failure, so it keeps
            // polling until the file appears or this component is destroyed.
            StartCoroutine(ValidateDownloadRoutine());
            GooglePlayDownloader.FetchOBB();
        } else {
            Logger.Log.General.PrintDebug("OBBDownloader: Already existing!");
            OnSuccess();
        }
    }

    private System.Collections.IEnumerator ValidateDownloadRoutine() {
        // The expansion path is read again on every pass rather than reusing the value from Run.
        while (GooglePlayDownloader.GetMainOBBPath(GooglePlayDownloader.GetExpansionFilePath()) == null) {
            // Validates the download every VALIDATE_DOWNLOAD_INTERVAL_SECONDS
            yield return new WaitForSeconds(VALIDATE_DOWNLOAD_INTERVAL_SECONDS);
        }

       Logger.Log.General.PrintDebug("OBBDownloader: Finished!");
       // No progress is reported while polling, so listeners only get the final 1.0 from
       // OnSuccess.
       OnSuccess();
    }
}
