/*
 * Sets the attached camera's viewport once at startup so the picture keeps a 16:9 shape centered
 * on screen, shrinking the rect on one axis to leave bars.
 */
using UnityEngine;

public class CameraRatio : MonoBehaviour {

	
	void Start ()
	{
		float targetaspect = 16.0f / 9.0f;
		float windowaspect = (float) Screen.width / Screen.height;
		// Example: a 4:3 screen gives 1.333 / 1.778 = 0.75, so the view takes 75% of the height
		// with 12.5% bars above and below; exactly 16:9 gives 1.0 and takes the else branch at
		// full size.
		float scaleheight =  windowaspect / targetaspect;
		
		Camera camera = GetComponent<Camera>();
		
		if( scaleheight < 1.0f)
		{
			Rect rect = camera.rect;
	 
			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;
			camera.rect = rect;
			
		}else{
			
			// For a 2:1 screen scaleheight is 1.125, so the width becomes about 0.889 with bars of
			// roughly 5.6% on each side.
			float scalewidth = 1.0f/scaleheight;
			
			Rect rect = camera.rect;
			
			rect.width = scalewidth;
			rect.height =  1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0.0f;
			camera.rect = rect;
			
			
		}
		
	}
	
}
