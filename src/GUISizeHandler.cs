/*
 * Scales a GUITexture's pixel inset to the screen, treating its texture as laid out for 1280x800.
 * For example, a texture 128 wide on a screen 1920 wide gets a width of 192.
 */
using UnityEngine;

public class GUISizeHandler : MonoBehaviour {
	
	private GUITexture _guiTexture;
	private float screenWidth = 1280.0f;
	private float screenHeight = 800.0f;
	// Use this for initialization
	void Awake () {
		
		_guiTexture = GetComponent<GUITexture>();
		if(_guiTexture!=null)
		{
			resizeTexture();
		}
	}
	
	void resizeTexture()
	{
		_guiTexture.pixelInset = new Rect(_guiTexture.pixelInset.x,_guiTexture.pixelInset.y,((_guiTexture.texture.width/screenWidth)*Screen.width),((_guiTexture.texture.height/screenHeight)*Screen.height));	
	}

}
