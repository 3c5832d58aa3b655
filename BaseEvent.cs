/// <summary>
/// Base of the game and UI events.
/// </summary>
public class BaseEvent {
}
