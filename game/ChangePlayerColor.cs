/*
 * When the scene starts, paints two bike renderers and two character renderers with the textures
 * at the index stored in ChangeColor's static counter.
 */
using UnityEngine;

[System.Serializable]
public class ChangePlayerColor : MonoBehaviour
{
	public Renderer muscle_bike;
	public Renderer muscle_bike2;
	public Renderer muscle_char1;
	public Renderer muscle_char2;

	public Texture2D[] CharacterColor;
	public Texture2D[] bikeColor;


	// Use this for initialization
	public void Start()
	{
		// ChangeColor advances the counter after it applies a texture, so this reads the index
		// after the one last shown. Example: after index 4 was applied, this reads 0.
		muscle_bike.material.mainTexture = bikeColor [ChangeColor.counter_of_PlayerTexture];
		muscle_bike2.material.mainTexture = bikeColor [ChangeColor.counter_of_PlayerTexture];
		muscle_char1.material.mainTexture = CharacterColor [ChangeColor.counter_of_PlayerTexture];
		muscle_char2.material.mainTexture = CharacterColor [ChangeColor.counter_of_PlayerTexture];

		
	}
	
	// Update is called once per frame
	public void Update()
	{
		
	}
}
