/// <summary>
/// Event reporting a shelf's amount change with its old and new values, letting handlers derive the
/// change, e.g. 5 to 3 gives -2.
/// </summary>
public class OnShelfAmountChangedEvent : BaseEvent {

    #region Constructor
    public OnShelfAmountChangedEvent(Shelf shelf, int oldValue, int newValue) {
        Shelf = shelf;
        OldValue = oldValue;
        NewValue = newValue;
    }
    #endregion

    #region Properties
    public Shelf Shelf { get; private set; }

    public int OldValue { get; private set; }

    public int NewValue { get; private set; }
    #endregion
}
