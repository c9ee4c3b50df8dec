/*
 * Gives a GUITexture button a pressed look: mouse down shrinks its pixel inset by 4 percent, and
 * mouse up restores the size recorded in Start, which must run first.
 */
using UnityEngine;

public class ButtonPressed : MonoBehaviour 
{
	private Texture2D normalTexture;
	private float ConstantPercentage = 4;
	private int height, width, ActualHeight, ActualWidth;

	public void Start()
	{
		ActualHeight = (int)guiTexture.pixelInset.height;
		ActualWidth = (int)guiTexture.pixelInset.width;
		
		// Steps are truncated to whole pixels: a 30-pixel height gives 30*4/100 = 1.2, so the step
		// is 1.
		height = (int)((guiTexture.pixelInset.height) * ConstantPercentage/100);
		width = (int)((guiTexture.pixelInset.width) * ConstantPercentage/100);
	}

	public void OnMouseDown()
	{
		Rect inset = guiTexture.pixelInset;
		inset.height = (inset.height) - height;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = (inset.width) - width;
		guiTexture.pixelInset = inset;
	}
	
	public void OnMouseUp()
	{
		Rect inset = guiTexture.pixelInset;
		inset.height = ActualHeight;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = ActualWidth;
		guiTexture.pixelInset = inset;
	}

}
