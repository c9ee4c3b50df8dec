/// <summary>
/// Names the values of Constant_Init.gameState. IN_GAME is the value AnimationPlaying gives it when
/// play starts; it is an int so that it compares with the int field.
/// </summary>
public class gameState
{
	public const int IN_GAME = 0;
}
