using UnityEngine;
using UnityEngine.EventSystems;


/// <summary>
/// OnPointerDown only fires if this object has a 2D collider, the main camera has a
/// Physics2DRaycaster, and the scene has an EventSystem with an input module. Start sets up the
/// last two.
/// </summary>
public class PoundSpriteScript : MonoBehaviour, IPointerDownHandler {

    public PoundGrabberScript poundGrabberObject;
    public int bubbleSize;
    public GameObject bubblePopPrefab;
	
    // Use this for initialization
    void Start () {
        // Adds PhysicsRaycaster Script to main game camera, if no other bubble has
        // This is necessary for the OnPointerDown To be Called
        if (Camera.main.GetComponent<Physics2DRaycaster>() == null)
            Camera.main.gameObject.AddComponent(typeof(Physics2DRaycaster));

        // This adds event system and standalone input module if they do not exist
        addEventSystem();

        // Deactivates self
        gameObject.SetActive(false);
	
	}
	
    // This function is called when cursor is down on any collider object
    // This script is attached to the pounds
    // This run the function that increments poundsGrabbed score 
    public void OnPointerDown(PointerEventData eventData) {
            // Taps before the round starts are ignored, and the bubble stays visible and unscored.
            if (poundGrabberObject.gameStarted) {
                // Bubble Pop Prefab Dynamically created
                GameObject bubblePop = Instantiate(bubblePopPrefab);
                bubblePop.transform.position = this.transform.position;

                // Deactivates POund
                gameObject.SetActive(false);

                // Plays Bubble Pop Sound
                SoundEffectsHelper.Instance.BubblePopSound();

                // Increments poundsGrabbed in Pounds grabber script which is attached to PoundManager
                poundGrabberObject.poundsGrabbed += 1;
            }
    }

    public void Activate() {
        gameObject.SetActive(true);
    }

    public void DeActivate() {
        gameObject.SetActive(false);
    }

    // This adds the event system and standaloneInputModule if it doesn't exist.
    // This is necessary for the OnPointerDown To be called
    private void addEventSystem() {
        // Searches for eventsytem in the scene
        GameObject eventSystem_GameObject = GameObject.Find("EventSystem");

        // Create The event system and standalone input module if they don't exit
        if (eventSystem_GameObject == null) {
            GameObject eventSystem_NewGameObject = new GameObject("EventSystem");
            eventSystem_NewGameObject.AddComponent(typeof(EventSystem));
            // The input module turns mouse and touch input into the pointer events this script
            // receives.
            eventSystem_NewGameObject.AddComponent(typeof(StandaloneInputModule));
        } else {
            // An existing "EventSystem" object may lack either component, so each is added only
            // when missing.
            if(eventSystem_GameObject.GetComponent(typeof(EventSystem)) == null) {
                eventSystem_GameObject.AddComponent(typeof(EventSystem));
            }
            if (eventSystem_GameObject.GetComponent(typeof(StandaloneInputModule)) == null) {
                eventSystem_GameObject.AddComponent(typeof(StandaloneInputModule));
            }
        }
    }
}
