using UnityEngine;

// GuiTextureResizer sizes the gui texture relative to the screen width at the beginning of the game.
[System.Serializable]
public class GuiTextureResizer : MonoBehaviour {
	public GUITexture GuiTexture ;
	
	public virtual void Start (){
		{
			var b = GuiTexture.pixelInset;
			b.width = 0.1f * Screen.width;
			GuiTexture.pixelInset = b;
			b = GuiTexture.pixelInset;
			// Height also uses Screen.width, which keeps the inset square: a width of 1080 gives
			// 108 by 108 pixels.
			b.height = 0.1f * Screen.width;
			GuiTexture.pixelInset = b;
		}
	}
	
}
