using UnityEngine;

/// <summary>
/// The button that declines to continue: it ends the round and raises the end screen.
/// </summary>
public class EndGame : MonoBehaviour
{
	public bool end_game;

	void OnMouseUpAsButton()
	{
		end_game = true;
		AnimationPlaying.displayEndScreen = true;
	}
}
