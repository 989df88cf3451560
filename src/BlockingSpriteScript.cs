using UnityEngine;

/// <summary>
/// A sprite that is shown while Whack A Fruit runs and hidden when it ends.
/// </summary>
public class BlockingSpriteScript : MonoBehaviour {

    public void Activate() {
        gameObject.SetActive(true);
    }

    public void DeActivate() {
        gameObject.SetActive(false);
    }
}
