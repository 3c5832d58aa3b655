/// <summary>
/// How a download step ended, as reported to its listener.
/// </summary>
public enum DownloadEvent {
    SUCCESS,
    FAILED,
}
