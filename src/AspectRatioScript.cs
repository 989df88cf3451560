/*
 * Fits the camera viewport to the screen: windows narrower than 9:16 get bars above and below, and
 * all others get a centered, full-height viewport at 3:4.
 */
using UnityEngine;

public class AspectRatioScript : MonoBehaviour 
{
	
	void Start ()
	{
		float targetAspect = 0.5625f;
		float bottomAspect = 0.75f;

		float windowAspect = (float)Screen.width / Screen.height;

		float scaleHeight = windowAspect / targetAspect;
		float bottomScaleHeight = windowAspect / bottomAspect;
		
		Camera camera = GetComponent<Camera> ();

		if (scaleHeight < 1.0f) 
		{
			Rect rect = camera.rect;
			rect.width = 1.0f;
			rect.height = scaleHeight;
			rect.x = 0;
			// For example, an aspect of 0.46 gives a height of 0.82 at y 0.09.
			rect.y = (1.0f - scaleHeight) / 2.0f;
			camera.rect = rect;

		} 
		else 
		{
			float scaleWidth = 1 / bottomScaleHeight;

			Rect rect = camera.rect;

			rect.width = scaleWidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scaleWidth) / 2.0f;
			rect.y = 0;
			
			camera.rect = rect;
		}

	}
}
