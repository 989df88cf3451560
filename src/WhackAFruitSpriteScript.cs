/*
 * Drives one fruit in a whack-a-mole style game. On Start it picks a random sprite and speed,
 * makes sure clicks can reach 2D sprites, and puts the fruit in a free hole. Update moves it up to
 * a row-specific ceiling and back down, and FixedUpdate applies that motion as Rigidbody2D
 * velocity. A click during that trip counts a whack on the shared WhackAFruitScript and plays the
 * hit animation. The object destroys itself when its trip ends unwhacked, four seconds after a
 * whack, or whenever the shared script reports the game is not started.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Facebook.Unity;


public class WhackAFruitSpriteScript : MonoBehaviour, IPointerDownHandler {

	/// <summary>
	/// Index into the sprite table in SetFruitTexture, 0 to 18.
	/// </summary>
	private int fruitType;
	private int randomNumber;
	private bool gameStarted = false;

	private Animator anim;

	private GameObject whackAFruitGameObject;

	/// <summary>
	/// Set by a click. While true, Update counts spriteInUseTimer towards the four-second destroy.
	/// </summary>
	public bool spriteInUse;
	private float spriteInUseTimer = 0f;

	/// <summary>
	/// True only while the fruit is rising or falling. OnPointerDown ignores clicks when it is
	/// false.
	/// </summary>
	public bool popUpAndDown = false;
	public bool movingUp = true;

	public int holeToPopUpFrom = 1;
	/// <summary>
	/// Snapshot of the shared script's hole flags, copied once in Start and never refreshed. PopUp
	/// reads this copy but writes the shared array.
	/// </summary>
	int[] holeInUse = new int[6];

	// 2D Parameters
	public Vector2 speed = new Vector2(500, 500);
	public Vector2 speedStop = new Vector2(0, 0);
	public Vector2 speed100 = new Vector2(100, 100);
	public Vector2 speed200 = new Vector2(200, 200);
	public Vector2 speed300 = new Vector2(300, 300);
	public Vector2 speed400 = new Vector2(400, 400);
	public Vector2 speed500 = new Vector2(500, 500);
	
	// Direction
	private Vector2 directionUp = new Vector2(0, 1);
	private Vector2 directionDown = new Vector2(0, -1);
	private Vector2 directionStop = new Vector2(0, 0);
	private Vector2 direction;

	// Parameters for movement
	private Vector2 movement;
	private Vector2 position;
	private Vector2 maxHeight;
	private Vector2 minHeight;
	/// <summary>
	/// Only the y values matter; Update compares them with transform.position.y. Each row's range
	/// sits just above that row's hole y, for example row 1 holes at -725 travel between -726 and
	/// -542.
	/// </summary>
	private Vector2 maxHeightRow1 = new Vector2(0,-542);
	private Vector2 minHeightRow1 = new Vector2(0, -726);
	private Vector2 maxHeightRow2 = new Vector2(0, -162);
	private Vector2 minHeightRow2 = new Vector2(0, -347);
	private Vector2 maxHeightRow3 = new Vector2(0, 248);
	private Vector2 minHeightRow3 = new Vector2(0, 65);

	// Hole Positions
	private Vector3 hole1Position = new Vector3(-166, -725, -9);
	private Vector3 hole2Position = new Vector3(156, -725, -9);
	private Vector3 hole3Position = new Vector3(-166, -346, -9);
	private Vector3 hole4Position = new Vector3(156, -346, -9);
	private Vector3 hole5Position = new Vector3(-166, 66, -9);
	private Vector3 hole6Position = new Vector3(156, 66, -9);

	void Awake()
	{
		
	}

	// Use this for initialization
	void Start () {

		whackAFruitGameObject = GameObject.Find("WhackAFruitGameObject");

		for (int i = 0; i < 6; i++)
		{
			// Needs the shared object to exist and hold at least six hole entries, or Start throws
			// here.
			holeInUse[i] = whackAFruitGameObject.GetComponent<WhackAFruitScript>().holeInUse[i];
		}

		// Sets Fruit Details
		SetFruitTexture();
		SetFruitSpeed();

		// Add Input, once for the camera
		if (Camera.main.GetComponent<Physics2DRaycaster>() == null)
			Camera.main.gameObject.AddComponent(typeof(Physics2DRaycaster));
		// Pointer events need both a raycaster on the camera and an EventSystem, or OnPointerDown
		// is never called.
		addEventSystem();



		gameObject.SetActive(false);
		
		// Get Animator
		anim = GetComponent<Animator>();
		// State 0 is the plain animation; OnPointerDown switches to 1 for the hit.
		anim.SetInteger("State", 0);

		PopUp();
		Activate(); // Activate Fruit
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		if (popUpAndDown == true)
		{
			spriteInUse = true;
			popUpAndDown = false;

			SoundEffectsHelper.Instance.WhackSound();
			// Increments the shared whack count once per fruit, because popUpAndDown is cleared
			// first and blocks repeat clicks.
			whackAFruitGameObject.GetComponent<WhackAFruitScript>().fruitsWhacked = whackAFruitGameObject.GetComponent<WhackAFruitScript>().fruitsWhacked + 1;

			anim.SetInteger("State", 1);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (spriteInUse == true)
		{
			// Uses the speed from before the whack for this one frame. After that speed is zero,
			// so later frames set no motion.
			movement = new Vector2(
				speed.x * direction.x,
				speed.y * direction.y);

			speed = speedStop;

			spriteInUseTimer = spriteInUseTimer + Time.deltaTime;

			if (spriteInUseTimer > 4f)
			{
				Destroy(gameObject);
			}
		}

		if (popUpAndDown == true) // Used when popping up and down the on the screen
		{
			position = transform.position;

			// Example for hole 3: the fruit rises from y -346 until it passes -162, then turns
			// down.
			if (position.y > maxHeight.y && movingUp == true)
			{
				movingUp = false;
			}

			// Once the descent passes below the minimum, the fruit is no longer rising or falling.
			// Unless it was whacked, the check below destroys it in the same frame.
			if (position.y < minHeight.y && movingUp == false)
			{
				popUpAndDown = false;
				speed = speedStop;
			}

			if (movingUp == true)
			{
				direction = directionUp;
			}
			else
			{
				direction = directionDown;
			}

			movement = new Vector2(
				speed.x * direction.x,
				speed.y * direction.y);
		}


		if (popUpAndDown == false && spriteInUse == false)
		{
			Destroy (gameObject);
		}

		
		// Read every frame, so ending the game on the shared script removes all live fruits.
		gameStarted = whackAFruitGameObject.GetComponent<WhackAFruitScript>().gameStarted;
		
		if (gameStarted == false) // If the game has ended destory the gameobject
		{
			Destroy(gameObject);
		}

	}
	
	void FixedUpdate()
	{
		// Move Object
		GetComponent<Rigidbody2D>().velocity = movement;
	}

	public void PopUp()
	{
		anim.SetInteger("State", 0);
		// Sets a random hole to pop up from

		holeToPopUpFrom = Random.Range(0,6);

		// Keeps drawing until the Start snapshot shows a hole not marked 1. This needs at least
		// one of the six copied entries to be something other than 1.
		while (holeInUse[holeToPopUpFrom] == 1)
		{
			holeToPopUpFrom = Random.Range(0,6);
		}

		// Marks the chosen hole on the shared script, so fruits started after this one avoid it.
		whackAFruitGameObject.GetComponent<WhackAFruitScript>().holeInUse[holeToPopUpFrom] = 1;

		if (holeToPopUpFrom == 0)
		{
			transform.position = hole1Position;
			minHeight = minHeightRow1;
			maxHeight = maxHeightRow1;
		}
		if (holeToPopUpFrom == 1)
		{
			transform.position = hole2Position;
			minHeight = minHeightRow1;
			maxHeight = maxHeightRow1;
		}
		if (holeToPopUpFrom == 2)
		{
			transform.position = hole3Position;
			minHeight = minHeightRow2;
			maxHeight = maxHeightRow2;
		}
		if (holeToPopUpFrom == 3)
		{
			transform.position = hole4Position;
			minHeight = minHeightRow2;
			maxHeight = maxHeightRow2;
		}
		if (holeToPopUpFrom == 4)
		{
			transform.position = hole5Position;
			minHeight = minHeightRow3;
			maxHeight = maxHeightRow3;
		}
		if (holeToPopUpFrom == 5)
		{
			transform.position = hole6Position;
			minHeight = minHeightRow3;
			maxHeight = maxHeightRow3;
		}

		// Starts a new trip upward. Update picks up the direction and limits set here.
		movingUp = true;
		popUpAndDown = true;
	}
	
	void addEventSystem()
	{
		GameObject thisEventSystem = null;
		// Reuses any object named EventSystem, adding only the components it lacks, so several
		// fruits do not create duplicates.
		GameObject foundEventSystem = GameObject.Find("EventSystem");
		if (foundEventSystem == null)
		{
			thisEventSystem = new GameObject("EventSystem");
			thisEventSystem.AddComponent(typeof(EventSystem));
			thisEventSystem.AddComponent(typeof(StandaloneInputModule));
		}
		else
		{
			if (foundEventSystem.GetComponent(typeof(EventSystem)) == null)
			{
				foundEventSystem.AddComponent(typeof(EventSystem));
			}
			if (foundEventSystem.GetComponent(typeof(StandaloneInputModule)) == null)
			{
				foundEventSystem.AddComponent(typeof(StandaloneInputModule));
			}
		}
	}

	public void Activate()
	{
		gameObject.SetActive(true);
	}

	
	public void SetFruitTexture()
	{
		// Gives 0 to 18, one value per sprite branch below. Each sprite is loaded by name from a
		// Resources folder.
		fruitType = Random.Range(0,19);
		
		if (fruitType == 0)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_apple_green", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 1)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_apple_red", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 2)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_apple_red_2", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 3)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_banana", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 4)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_berry", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 5)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_green_pear", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 6)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_kiwi", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 7)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_lemon", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 8)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_lemon_2", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 9)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_lime", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 10)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_orange", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 11)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_peach", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 12)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_pear", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 13)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_pineapple", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 14)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_plum", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 15)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_strawberry", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 16)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_tomato", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 17)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_watermelon", typeof(Sprite)) as Sprite;
		}
		if (fruitType == 18)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_cherry", typeof(Sprite)) as Sprite;
		}
	}
	
	public void SetFruitSpeed()
	{
		// Gives 2, 3 or 4, so the speed is 200, 300 or 400 units per second on each axis. This
		// replaces the default of 500.
		randomNumber = Random.Range(2, 5); 
		
		if (randomNumber == 1)
		{
			speed = speed100;
		}
		if (randomNumber == 2)
		{
			speed = speed200;
		}
		if (randomNumber == 3)
		{
			speed = speed300;
		}
		if (randomNumber == 4)
		{
			speed = speed400;
		}
		if (randomNumber == 5)
		{
			speed = speed500;
		}
	}

}
