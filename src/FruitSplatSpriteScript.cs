/*
 * A fruit sprite that enters from the left or right screen edge, spins while it drifts across, and
 * when tapped turns into a tinted splat, changes the shared winnings on the FruitSplatGameObject,
 * then fades and destroys itself. Start picks a random sprite and value, a random speed and a
 * launch path, then switches the object on so taps reach OnPointerDown. Update turns speed and
 * direction into a movement vector each frame and FixedUpdate hands it to the Rigidbody2D. The
 * fruit destroys itself when it is neither flying nor hit, or when the controller's gameStarted
 * flag turns false.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class FruitSplatSpriteScript : MonoBehaviour, IPointerDownHandler
{

    /// <summary>
    /// Scratch copy of the renderer color, used to lower alpha during the fade after a hit.
    /// </summary>
    private Color spriteColor;

    /// <summary>
    /// Index 0 to 14 chosen in SetFruitTexture; it picks the sprite and fruitValue.
    /// </summary>
    private int fruitType;
    /// <summary>
    /// Value 0 to 4; it decides the winnings change in OnPointerDown and the splat tint in
    /// ChangeToSplat.
    /// </summary>
    private int fruitValue;

    /// <summary>
    /// Reused by SetFruitSpeed and by PopUp's spin choice.
    /// </summary>
    private int randomNumber;
    /// <summary>
    /// Launch height in world units and vertical slope, both set in PopUp.
    /// </summary>
    private int randomYposition;
    private float randomYdirection;

    /// <summary>
    /// Mirrored from the controller every Update; false makes the fruit destroy itself.
    /// </summary>
    private bool gameStarted;

    private GameObject fruitSplatGameObject;

    /// <summary>
    /// Set on the tap that scores; from then on Update stops the fruit, fades it and destroys it.
    /// </summary>
    public bool spriteHitBool = false;
    /// <summary>
    /// Seconds since the hit, accumulated from Time.deltaTime.
    /// </summary>
    private float spriteInUseTimer = 0.0f;

    /// <summary>
    /// True while the fruit flies and can be tapped; PopUp sets it and a tap clears it.
    /// </summary>
    public bool spriteActive = false;

    public int holeToPopUpFrom = 1;
    /// <summary>
    /// 0 launches from the left edge moving right, 1 from the right edge moving left.
    /// </summary>
    public int positionToStartFrom = 0;

    /// <summary>
    /// Splat tints indexed by fruitValue 1 to 4 in ChangeToSplat.
    /// </summary>
    private Color red = new Color(1f, 0f, 0f, 1f);
    private Color green = new Color(0f, 1f, 0f);
    private Color yellow = new Color(1f, 1f, 0f);
    private Color purple = new Color(1f, 0f, 1f);

    Vector2 direction;
    Vector2 movement;
    Vector2 position;

    /// <summary>
    /// Per-axis magnitude, multiplied component-wise by direction to give velocity; SetFruitSpeed
    /// replaces it before launch.
    /// </summary>
    public Vector2 speed = new Vector2(500, 500);
    public Vector2 speedStop = new Vector2(0, 0);

    public Vector2 speed100 = new Vector2(100, 100);
    public Vector2 speed200 = new Vector2(200, 200);
    public Vector2 speed300 = new Vector2(300, 300);
    public Vector2 speed400 = new Vector2(400, 400);
    public Vector2 speed500 = new Vector2(500, 500);
    public Vector2 speed600 = new Vector2(600, 600);
    public Vector2 speed700 = new Vector2(700, 700);
    public Vector2 speed800 = new Vector2(800, 800);
    public Vector2 speed900 = new Vector2(900, 900);

    /// <summary>
    /// Unit directions; PopUp overwrites the y of directionRight and directionLeft with the random
    /// slope.
    /// </summary>
    Vector2 directionUp = new Vector2(0, 1);
    Vector2 directionDown = new Vector2(0, -1);
    Vector2 directionStop = new Vector2(0, 0);

    Vector2 directionRight = new Vector2(1, 0);
    Vector2 directionLeft = new Vector2(-1, 0);

    Vector2 maxHeight;
    Vector2 minHeight;

    Vector2 maxHeightRow1 = new Vector2(0, -540);
    Vector2 minHeightRow1 = new Vector2(0, -715);

    Vector2 maxHeightRow2 = new Vector2(0, -160);
    Vector2 minHeightRow2 = new Vector2(0, -337);

    Vector2 maxHeightRow3 = new Vector2(0, 250);
    Vector2 minHeightRow3 = new Vector2(0, 74);

    Vector3 hole1Position = new Vector3(-600, 550, -9);
    Vector3 hole2Position = new Vector3(-600, 0, -9);
    Vector3 hole3Position = new Vector3(-600, -550, -9);
    Vector3 hole4Position = new Vector3(600, 550, -9);
    Vector3 hole5Position = new Vector3(600, 0, -9);
    Vector3 hole6Position = new Vector3(600, -550, -9);

    /// <summary>
    /// Launch points at x = -600 and x = 600; PopUp replaces y.
    /// </summary>
    Vector3 startPosLeft = new Vector3(-600, 0, -9);
    Vector3 startPosRight = new Vector3(600, 0, -9);

    /// <summary>
    /// Six-entry copy of the controller's holeInUse, taken once in Start.
    /// </summary>
    private int[] holeInUse = new int[6];

    private bool rotateClockwise = true;

    // Use this for initialization
    void Awake()
    {

    }

    void Start()
    {
        // Start needs an active object with this exact name carrying FruitSplatScript; if none
        // exists, Find returns null and the GetComponent calls throw.
        fruitSplatGameObject = GameObject.Find("FruitSplatGameObject");


        // Copies entry by entry, so the controller's array must hold at least six elements.
        for(int i = 0; i < 6; i++)
        {
            holeInUse[i] = fruitSplatGameObject.GetComponent<FruitSplatScript>().holeInUse[i];
        }

        // The sprite and value, then the speed, are chosen before PopUp launches the fruit.
        SetFruitTexture();
        SetFruitSpeed();

        // Pointer events on a 2D collider need a Physics2DRaycaster on the camera and an
        // EventSystem in the scene. The first fruit adds the raycaster; later ones reuse it.
        if (Camera.main.GetComponent<Physics2DRaycaster>() == null)
            Camera.main.gameObject.AddComponent<Physics2DRaycaster>();

        addEventSystem();
        gameObject.SetActive(false);
        // PopUp sets position, direction, spin and spriteActive while the object is switched off.
        PopUp();
        Activate(); // This is called to allow the button to be active, otherwise the OnPointerDown method would not be called
    }

    /// <summary>
    /// Acts only while spriteActive, so each fruit scores at most once; clearing the flag hands
    /// control to the hit branch in Update.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {

        if (spriteActive)
        {

            spriteHitBool = true;
            spriteActive = false;

            ChangeToSplat();

            // Value 0 is the coconut and costs 0.50, with winnings floored at zero: 0.30 becomes
            // -0.20 and is then set to 0.
            if (fruitValue == 0)
            {
                SoundEffectsHelper.Instance.NoSound();

                fruitSplatGameObject.GetComponent<FruitSplatScript>().fruitSplatWinnings -= 0.50f;

                if (fruitSplatGameObject.GetComponent<FruitSplatScript>().fruitSplatWinnings < 0.0f)
                {
                    fruitSplatGameObject.GetComponent<FruitSplatScript>().fruitSplatWinnings = 0.0f;
                }

            }
            // Values 1 to 4 add 0.10, 0.20, 0.30 and 0.50.
            if (fruitValue == 1)
            {
                SoundEffectsHelper.Instance.SplatSound();

                fruitSplatGameObject.GetComponent<FruitSplatScript>().fruitSplatWinnings += 0.10f;
            }
            if (fruitValue == 2)
            {
                SoundEffectsHelper.Instance.SplatSound();

                fruitSplatGameObject.GetComponent<FruitSplatScript>().fruitSplatWinnings += 0.20f;
            }
            if (fruitValue == 3)
            {
                SoundEffectsHelper.Instance.SplatSound();

                fruitSplatGameObject.GetComponent<FruitSplatScript>().fruitSplatWinnings += 0.30f;
            }
            if (fruitValue == 4)
            {
                SoundEffectsHelper.Instance.SplatSound();

                fruitSplatGameObject.GetComponent<FruitSplatScript>().fruitSplatWinnings += 0.50f;
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

        // Movement is built before speed is zeroed, so on the first hit frame the fruit keeps its
        // velocity; speed 700 with direction (1, 0.2) gives (700, 140), then (0, 0) from the next
        // frame on.
        if (spriteHitBool)
        {
            movement = new Vector2(speed.x * direction.x, speed.y * direction.y);
            speed = speedStop;

            spriteInUseTimer += Time.deltaTime;

            // The checks stack and run every frame: past 2 s alpha drops 0.10 per frame, past 3 s
            // 0.20 per frame, and so on, so at 60 fps a fully opaque splat reaches zero alpha
            // about ten frames after the 2 s mark.
            if (spriteInUseTimer > 2.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 3.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 4.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 5.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 6.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 7.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 8.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 9.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            if (spriteInUseTimer > 10.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;
            }
            // Past 11 s the splat is destroyed.
            if (spriteInUseTimer > 11.0f)
            {
                spriteColor = gameObject.GetComponent<SpriteRenderer>().color;
                spriteColor.a -= 0.10f;
                gameObject.GetComponent<SpriteRenderer>().color = spriteColor;

                Object.Destroy(gameObject);
            }

        }

        // While flying, movement is rebuilt each frame and the sprite turns 10 degrees about z per
        // frame, so spin speed follows frame rate.
        if (spriteActive)
        {
            position = (Vector2)transform.position;
            movement = new Vector2(speed.x * direction.x, speed.y * direction.y);

            if (rotateClockwise == true)
            {
                transform.Rotate(Vector3.forward * 10);
            }
            else
            {
                transform.Rotate(Vector3.back * 10);
            }

        }

        // A fruit that is neither flying nor hit is destroyed.
        if(spriteActive == false && spriteHitBool == false)
        {
            Object.Destroy(gameObject);
        }

        // Read every frame, so ending the game removes flying fruit and fading splats alike.
        gameStarted = fruitSplatGameObject.GetComponent<FruitSplatScript>().gameStarted;

        if (gameStarted == false)
        {
            Object.Destroy(gameObject);
        }
    }

    /// <summary>
    /// Physics moves the fruit: the last movement from Update is copied to the body's velocity on
    /// each physics step.
    /// </summary>
    void FixedUpdate()
    {
        GetComponent<Rigidbody2D>().velocity = movement;

    }

    /// <summary>
    /// Picks a side, a height and a slope, sets position, direction and spin, and marks the fruit
    /// active.
    /// </summary>
    public void PopUp()
    {



        positionToStartFrom = Random.Range(0, 2);

        // Integer Range excludes its maximum, so y is -550 to 550; float Range includes both ends,
        // so the slope is -0.50 to 0.60.
        randomYposition = Random.Range(-550, 551);
        randomYdirection = Random.Range(-0.50f, 0.60f);

        // Near the top or bottom the slope toward that edge is capped at 0.20: y = 480 with slope
        // 0.45 becomes 0.20; y = -480 with slope -0.45 becomes -0.20.
        if ((randomYposition > 400) && (randomYdirection > 0.20))
        {
            randomYdirection = 0.20f;
        }
        if ((randomYposition < -400) && (randomYdirection < -0.20))
        {
            randomYdirection = -0.20f;
        }

        if (positionToStartFrom == 0)
        {
            // The collider offset is -1 on x for left launches and +1 for right launches.
            gameObject.GetComponent<CircleCollider2D>().offset = new Vector2(-1f, 0.0f);

            startPosLeft.y = randomYposition;
            transform.position = startPosLeft;


            // Only y changes, so horizontal velocity is speed.x and vertical velocity is speed.y
            // times the slope.
            directionRight.y = randomYdirection;
            direction = directionRight;
        }

        if (positionToStartFrom == 1)
        {
            gameObject.GetComponent<CircleCollider2D>().offset = new Vector2(1f, 0.0f);

            startPosRight.y = randomYposition;
            transform.position = startPosRight;


            directionLeft.y = randomYdirection;
            direction = directionLeft;

        }

        // Even chance of each spin direction.
        randomNumber = Random.Range(0, 2);
        if (randomNumber == 0)
        {
            rotateClockwise = true;
        }
        else
        {
            rotateClockwise = false;
        }

        // From here OnPointerDown scores and Update moves and spins the fruit.
        spriteActive = true;
    }

    private void addEventSystem()
    {

        GameObject eventSystem = null;
        // The method makes sure exactly one object named EventSystem has both an EventSystem and
        // a StandaloneInputModule.
        GameObject foundEventSystem = GameObject.Find("EventSystem");
        // Find matches only active objects named EventSystem; one on an object with another name
        // is not found, and a new one is created.
        if (foundEventSystem == null)
        {
            eventSystem = new GameObject("EventSystem");
            eventSystem.AddComponent<EventSystem>();
            eventSystem.AddComponent<StandaloneInputModule>();
        }
        else
        {
            if (foundEventSystem.GetComponent<EventSystem>() == null)
            {
                foundEventSystem.AddComponent<EventSystem>();
            }
            if (foundEventSystem.GetComponent<StandaloneInputModule>() == null)
            {
                foundEventSystem.AddComponent<StandaloneInputModule>();
            }
        }
    }

    /// <summary>
    /// Switching the object on lets Update run and lets pointer events reach it.
    /// </summary>
    public void Activate()
    {
        gameObject.SetActive(true);
    }


    /// <summary>
    /// Range(0, 15) gives 0 to 14 with equal chance, so value 1 comes up 5 times in 15, value 2
    /// four, value 3 three, value 4 two, and the coconut (value 0) one. Resources.Load looks in
    /// Resources folders, and a missing name leaves the sprite null.
    /// </summary>
    public void SetFruitTexture()
    {
        fruitType = Random.Range(0, 15);

        if (fruitType == 0)
        {
            fruitValue = 2;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_apple_green", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 1)
        {
            fruitValue = 1;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_apple_red", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 2)
        {
            fruitValue = 1;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_apple_red_2", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 3)
        {
            fruitValue = 3;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_banana", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 4)
        {
            fruitValue = 4;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_berry", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 5)
        {
            fruitValue = 2;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_green_pear", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 6)
        {
            fruitValue = 3;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_lemon", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 7)
        {
            fruitValue = 3;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_lemon_2", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 8)
        {
            fruitValue = 2;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_lime", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 9)
        {
            fruitValue = 4;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_plum", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 10)
        {
            fruitValue = 1;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_strawberry", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 11)
        {
            fruitValue = 1;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_tomato", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 12)
        {
            fruitValue = 2;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_watermelon", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 13)
        {
            fruitValue = 1;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ff_cherry", typeof(Sprite)) as Sprite;
        }
        if (fruitType == 14)
        {
            fruitValue = 0;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("coconut", typeof(Sprite)) as Sprite;
        }
    }

    /// <summary>
    /// Range(5, 10) yields 5 to 9, which select speed500 to speed900.
    /// </summary>
    public void SetFruitSpeed()
    {
        randomNumber = Random.Range(5, 10);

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

        if(randomNumber == 4)
        {
            speed = speed400;
        }

        if (randomNumber == 5)
        {
            speed = speed500;
        }

        if (randomNumber == 6)
        {
            speed = speed600;
        }

        if (randomNumber == 7)
        {
            speed = speed700;
        }

        if (randomNumber == 8)
        {
            speed = speed800;
        }

        if (randomNumber == 9)
        {
            speed = speed900;
        }
    }

    /// <summary>
    /// Swaps in the white splat sprite and tints it by value, for example value 3 gives yellow;
    /// value 0 keeps the renderer's current color.
    /// </summary>
    private void ChangeToSplat()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("splat_white", typeof(Sprite)) as Sprite;

        if (fruitValue == 0)
        {

            
        }
        if (fruitValue == 1)
        {
            gameObject.GetComponent<SpriteRenderer>().color = red;
        }
        if (fruitValue == 2)
        {
            gameObject.GetComponent<SpriteRenderer>().color = green;
        }
        if (fruitValue == 3)
        {
            gameObject.GetComponent<SpriteRenderer>().color = yellow;
        }
        if (fruitValue == 4)
        {
            gameObject.GetComponent<SpriteRenderer>().color = purple;
        }
    }
}
