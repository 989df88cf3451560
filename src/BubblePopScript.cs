/*
 * Shrinks the object in steps from scale 20 down to 0 over about half a second, then destroys it.
 */
using UnityEngine;

public class BubblePopScript : MonoBehaviour 
{
	bool animatePop;
	float animatePopTimer;

	void Start ()
	{
		animatePop = true;
	}
	
	void Update () 
	{
		if (animatePop == true)
		{
			// The timer runs at twice real time, so each 0.1 step lasts 0.05 s; every threshold
			// passed overwrites the scale, so the last one wins, and below 0.1 the object keeps
			// its own scale. Destroy comes at 1.1, about 0.55 s.
			animatePopTimer += Time.deltaTime * 2;

			if (animatePopTimer > 0.1)
				transform.localScale = new Vector3(20.0f, 20.0f, 1.0f);
			if (animatePopTimer > 0.2)
				transform.localScale = new Vector3(18.0f, 18.0f, 1.0f);
			if (animatePopTimer > 0.3)
				transform.localScale = new Vector3(16.0f, 16.0f, 1.0f);
			if (animatePopTimer > 0.4)
				transform.localScale = new Vector3(14.0f, 14.0f, 1.0f);
			if (animatePopTimer > 0.5)
				transform.localScale = new Vector3(12.0f, 12.0f, 1.0f);
			if (animatePopTimer > 0.6)
				transform.localScale = new Vector3(10.0f, 10.0f, 1.0f);
			if (animatePopTimer > 0.7)
				transform.localScale = new Vector3(8.0f, 8.0f, 1.0f);
			if (animatePopTimer > 0.8)
				transform.localScale = new Vector3(6.0f, 6.0f, 1.0f);
			if (animatePopTimer > 0.9)
				transform.localScale = new Vector3(4.0f, 4.0f, 1.0f);
			if (animatePopTimer > 1)
				transform.localScale = new Vector3(2.0f, 2.0f, 1.0f);
			if (animatePopTimer > 1.1)
			{
				transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);
				Destroy(gameObject);
			}
		}
	}
}
