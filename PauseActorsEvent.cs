/// <summary>
/// Event carrying a single public Pause flag set by the constructor.
/// </summary>
public class PauseActorsEvent : BaseEvent {

    #region Attributes
    public bool Pause;
    #endregion

    #region Constructor
    public PauseActorsEvent(bool pause) {
        Pause = pause;
    }
    #endregion
}
