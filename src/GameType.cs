/// <summary>
/// Whether the game is 2D or 3D, as told to the ad manager; the menu sets 2D.
/// </summary>
public enum GameType { Game2D, Game3D }
