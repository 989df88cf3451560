/*
 * Fades a splat sprite out and then removes it. Start arms the animation, and each Update adds the
 * frame time to a timer. Past two seconds, each Update lowers the SpriteRenderer's alpha by 0.1
 * for every whole-second threshold the timer has passed, so the drop per frame grows over time.
 * After eleven seconds the object destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class FruitSplattedScript : MonoBehaviour {
	bool animateSplat;
	float animateSplatTimer;
	/// <summary>
	/// Scratch copy of the renderer's color; Color is a struct, so a changed alpha only takes
	/// effect once it is assigned back.
	/// </summary>
	Color spriteColor;

	void Start() {
		animateSplat = true;
	}

	void Update () {
		if(animateSplat) {
			animateSplatTimer += Time.deltaTime;

			// These are separate ifs, not else-ifs: at a timer of 3.5 the first two run, taking
			// 0.2 off alpha in that one frame.
			if(animateSplatTimer > 2f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 3f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 4f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 5f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 6f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 7f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 8f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 9f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			if(animateSplatTimer > 10f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
			}
			// Past eleven seconds, all ten blocks run in that frame before the object is
			// destroyed.
			if(animateSplatTimer > 11f) {
				spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
				spriteColor.a -= 0.1f;
				gameObject.GetComponent<SpriteRenderer>().color = spriteColor;

				Destroy(gameObject);
			}
		}
	}
}
