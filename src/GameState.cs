/// <summary>
/// Values of GameStatusController's currentState; size, last, is 4.
/// </summary>
public enum GameState
{
	Menu,
	Game,
	Dead,
	Credits,
	size
}
