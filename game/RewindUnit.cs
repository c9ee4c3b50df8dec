using UnityEngine;

/// <summary>
/// Marks the player's root while a wall crash waits for a continue; KeysManager adds and removes it.
/// </summary>
public class RewindUnit : MonoBehaviour
{
}
