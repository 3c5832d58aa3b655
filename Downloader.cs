/*
 * A MonoBehaviour base for jobs that report progress and a final outcome through callbacks passed
 * in by the caller. StartDownload stores both listeners and then calls the subclass's Run. Run
 * reports back through OnProgress, OnSuccess or OnFailure, and the last two go through
 * OnDownloadEvent, which stores the payload and forwards it.
 */
using UnityEngine;

public abstract class Downloader<T> : MonoBehaviour {
    public T[] Payload { get; protected set; }

    public delegate void OnDownloadEventListener(Downloader<T> downloader, T[] payload, DownloadEvent e);
    public delegate void OnDownloadProgressListener(Downloader<T> downloader, float progress);

    private OnDownloadEventListener m_OnDownloadEventListener;
    private OnDownloadProgressListener m_OnDownloadProgressListener;

    public virtual void StartDownload(OnDownloadEventListener onDownloadEventListener = null, OnDownloadProgressListener onDownloadProgressListener = null) {
        // Listeners are replaced on every start, so a second call drops the earlier ones, and a
        // null listener means that kind of report is silently skipped.
        this.m_OnDownloadEventListener = onDownloadEventListener;
        this.m_OnDownloadProgressListener = onDownloadProgressListener;

        Run();
    }

    public virtual void OnDownloadEvent(DownloadEvent e, T[] payload = default(T[])) {
        // Payload is overwritten on each event, so an event raised without a payload resets it to
        // null.
        Payload = payload;

        if(m_OnDownloadEventListener != null) {
            m_OnDownloadEventListener(this, Payload, e);
        }
    }

    public virtual void OnProgress(float progress) {
        if(m_OnDownloadProgressListener != null) {
            m_OnDownloadProgressListener(this, progress);
        }
    }

    public virtual void OnSuccess() {
        // Sends a final progress of 1 so listeners see completion even when Run never reported
        // progress itself.
        OnProgress(1.0f); // Safety guard
        OnDownloadEvent(DownloadEvent.SUCCESS, Payload);
    }

    public virtual void OnFailure() {
        OnDownloadEvent(DownloadEvent.FAILED, Payload);
    }

    public abstract void Run(); // Subclasses must override this!
}
