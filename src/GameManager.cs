/// <summary>
/// Holds a single shared game state through the static instance; GameOver switches it to GameOver
/// and records why, and nothing here switches it back.
/// </summary>
public class GameManager
{
	public enum GameOverType { OffRoad }
	public enum GameState { GameInProgress, GameOver }

	public class State
	{
		public GameState currentState = GameState.GameInProgress;
		public GameOverType gameOverType;
	}

	public static GameManager instance = new GameManager ();
	public State state = new State ();

	public void GameOver (GameOverType type)
	{
		state.currentState = GameState.GameOver;
		state.gameOverType = type;
	}
}
