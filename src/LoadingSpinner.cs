using UnityEngine;

//Add this script to any object to show loading GUI when loading is true.
[System.Serializable]
public class LoadingSpinner : MonoBehaviour {
	public bool  loading ;
	public Texture  loadingTexture ;
	public float  size = 70f;
	private float rotAngle = 0.0f;
	public float  rotSpeed = 300f;
	public GUIStyle  style ;
	
	public virtual void Update (){
		// when loading is true
		if(loading){
			// advance the angle of the rotation.
			rotAngle += rotSpeed * Time.deltaTime;
		}
	}
	
	public virtual void OnGUI (){
		if(loading){
			// This uses integer division. A width of 1081 puts the pivot x at 540, half a pixel
			// off the rect centre of 540.5.
			var pivot =  new Vector2( ( Screen.width / 2 ) , ( Screen.height / 2 ) );
			// rotate the picture for loading around its center.
			GUIUtility.RotateAroundPivot( rotAngle % 360 , pivot );
			// show the gui.
			GUI.DrawTexture(new Rect((Screen.width - size) / 2, (Screen.height - size) / 2, size, size), loadingTexture);
		}
	}
}
