// The scene that Unity would load: one object per script, the objects the scripts find by name,
// the prefabs, every inspector field filled, and the buttons wired to their handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>The buttons by name, each calling what the scene's button calls.</summary>
    public static readonly Dictionary<string, Action> Buttons = new Dictionary<string, Action>();

    /// <summary>
    /// Objects by the name they were created under. Ui hands back the same object for a repeated
    /// name, so fields of one name in different scripts share an object, and CameraObject resolves
    /// to the camera.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    /// <summary>
    /// One instance per script type; Fill uses it to wire script fields, and Get returns from it.
    /// </summary>
    static readonly Dictionary<Type, MonoBehaviour> scripts = new Dictionary<Type, MonoBehaviour>();

    /// <summary>
    /// Throws KeyNotFoundException for a type that Wire did not register, so it only works once
    /// Build has run.
    /// </summary>
    public static T Get<T>() where T : MonoBehaviour { return (T)scripts[typeof(T)]; }

    public static void Build()
    {
        // Host.Reset drops the earlier scene first, so a second Build starts from an empty scene
        // and a reset clock instead of adding to the old objects.
        Host.Reset();
        named.Clear();
        scripts.Clear();
        Buttons.Clear();
        // Wire runs inside Host.Load, so no Awake fires until every field is filled and every
        // button is wired; Awake then reaches the active objects.
        Host.Load(Wire);
    }

    static void Wire()
    {
        foreach (var music in new[] { "NudgeMusic", "FeatureMusic", "GambleMusic", "FruitSplatMusic" })
            new GameObject(music).AddComponent<AudioSource>();
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AspectRatioScript>();
        // Registered before any Fill, so a field named CameraObject gets this camera instead of a
        // blank UI object.
        named["CameraObject"] = camera;
        var eventSystem = new GameObject("EventSystem");
        eventSystem.AddComponent<EventSystem>();
        eventSystem.AddComponent<StandaloneInputModule>();

        // Each of these scripts sits alone on an object named after its type; the two mini-game
        // scripts below get other object names.
        foreach (var type in new[] { typeof(GameControllerScript), typeof(ReelControllerScript), typeof(TrailControllerScript), typeof(AchievementsScript),
            typeof(SoundEffectsHelper), typeof(FBscript), typeof(UnityAdsScript), typeof(PoundGrabberScript) })
            scripts[type] = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
        scripts[typeof(FruitSplatScript)] = new GameObject("FruitSplatGameObject").AddComponent<FruitSplatScript>();
        scripts[typeof(WhackAFruitScript)] = new GameObject("WhackAFruitGameObject").AddComponent<WhackAFruitScript>();

        // A prefab stays outside the scene, so its BubblePopScript gets no frames until a clone is
        // made with Instantiate.
        var bubblePop = Host.Prefab("BubblePop");
        bubblePop.AddComponent<BubblePopScript>();
        // Sixty bubbles, each with a SpriteRenderer and a CircleCollider2D; the collider is what
        // lets Host.Tap reach them.
        Get<PoundGrabberScript>().poundSpriteObject = Enumerable.Range(0, 60).Select(i => Sprite<PoundSpriteScript>("Bubble " + i)).ToArray();
        foreach (var bubble in Get<PoundGrabberScript>().poundSpriteObject)
            bubble.bubblePopPrefab = bubblePop;
        Get<WhackAFruitScript>().blockingSpriteObject = Enumerable.Range(0, 4).Select(i => new GameObject("BlockingSprite " + i).AddComponent<BlockingSpriteScript>()).ToArray();
        Get<WhackAFruitScript>().fruitPrefab = Prefab<WhackAFruitSpriteScript>("WhackAFruit");
        Get<WhackAFruitScript>().fruitPrefab.AddComponent<Animator>();
        Get<FruitSplatScript>().fruitPrefab = Prefab<FruitSplatSpriteScript>("FruitSplatFruit");

        // Runs after every script is in the table, so a field naming another script type finds it;
        // the bubbles are filled too. Fields already set above are left alone by Fill.
        foreach (var script in scripts.Values.Concat(Get<PoundGrabberScript>().poundSpriteObject).ToList())
            Fill(script);
        var reels = Get<ReelControllerScript>();
        // The reel arrays come from Fill, 26 objects each. This stacks them 100 apart starting at
        // -600, so index 0 sits at -600, index 6 at 0 and index 25 at 1900.
        foreach (var reel in new[] { reels.reel1, reels.reel2, reels.reel3 })
            for (int i = 0; i < 26; i++)
                reel[i].transform.position = new Vector3(0, 100 * i - 600, 0);
        // These canvases start hidden. Each name must already be in the table, put there by some
        // script's field of that name, or the lookup throws.
        foreach (var canvas in new[] { "AddPlaysCanvas", "CreditsCanvas", "WinTableCanvas", "GameOverChallengeCanvas", "GameOverUnlimitedCanvas", "FBShareHelpCanvas",
            "MoneyPickerFeatureCanvas", "CoffinFeatureCanvas", "WhackAFruitCanvas", "FruitSplatCanvas", "FruitSplatStartCanvas", "PoundGrabberCanvas" })
            named[canvas].GetComponent<Canvas>().enabled = false;

        var trail = Get<TrailControllerScript>();
        // On buttons that call both scripts, the reel script's handler runs before the trail
        // script's.
        Buttons["StartButton"] = () => { reels.StartButtonFunctions(); trail.StartButtonFunctions(); };
        Buttons["CollectButton"] = () => { reels.CollectButtonFunctions(); trail.CollectButtonFunctions(); };
        Buttons["Hold1Button"] = reels.NudgeReel1;
        Buttons["Hold2Button"] = reels.NudgeReel2;
        Buttons["Hold3Button"] = reels.NudgeReel3;
        Buttons["HiButton"] = () => { reels.GambleHi(); trail.GambleHi(); };
        Buttons["LoButton"] = () => { reels.GambleLo(); trail.GambleLo(); };
        Buttons["AutoNudgeButton"] = reels.StartAutoNudge;
        Buttons["AddPlaysButton"] = reels.AddPlays;
        Buttons["StreakButton"] = trail.TakeStreak;
        Buttons["TakeCashButton"] = trail.TakeCashOrSuperCash;
        Buttons["TakeFeatureButton"] = trail.TakeFeatureOrSuperFeature;
        for (int i = 0; i < 16; i++)
        {
            // A copy for each pass: the lambdas would otherwise share the loop variable and all
            // pick tile 16 once the loop ends.
            int tile = i;
            Buttons["MoneyPickerButtons[" + i + "]"] = () => trail.MoneyPickerPick(tile);
        }
        Buttons["MuteButton"] = Get<SoundEffectsHelper>().MuteSound;
        Buttons["FruitSplatStartButton"] = Get<FruitSplatScript>().StartTimer;
        Buttons["FBLoginButton"] = Get<FBscript>().FBlogin;
        Buttons["ShareBankButton"] = Get<FBscript>().ShareBank;
        Buttons["ShareJackpotButton"] = Get<FBscript>().ShareJackot;
        Buttons["ShareEruptionButton"] = Get<FBscript>().ShareEruption;
        Buttons["InviteButton"] = Get<FBscript>().Invite;
        // The mode buttons go through SetGameMode, which ignores them outside the StartScreen and
        // GameOver states.
        Buttons["ChallengeButton"] = () => Get<GameControllerScript>().SetGameMode(1);
        Buttons["UnlimitedButton"] = () => Get<GameControllerScript>().SetGameMode(2);
        Buttons["RateMyAppNoButton"] = reels.HideRateMyApp;
    }

    // An inspector field: a GameObject gets the object named after the field (with the UI
    // components a script may look up), an array 26 of them, a script field that script's object,
    // a sound a blank clip named after the field.
    static void Fill(MonoBehaviour script)
    {
        // Only public instance fields are filled; private ones are left to the scripts.
        foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            // A field that already holds a value is kept, unless it is an empty array. Value-type
            // fields always box to non-null, so they are never touched.
            if (field.GetValue(script) != null && !(field.GetValue(script) is Array a && a.Length == 0)) continue;
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, Ui(field.Name));
            else if (field.FieldType == typeof(GameObject[]))
                field.SetValue(script, Enumerable.Range(0, 26).Select(i => Ui(field.Name + "[" + i + "]")).ToArray());
            else if (scripts.ContainsKey(field.FieldType))
                field.SetValue(script, scripts[field.FieldType]);
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(script, new AudioClip { name = field.Name });
        }
    }

    static GameObject Ui(string name)
    {
        // Every new object gets all six components, so a script's GetComponent for any of them
        // finds one. A later call with the same name returns this object unchanged.
        if (!named.TryGetValue(name, out var go))
        {
            go = named[name] = new GameObject(name);
            foreach (var type in new[] { typeof(Image), typeof(Text), typeof(Button), typeof(Canvas), typeof(CanvasGroup), typeof(SpriteRenderer) })
                go.AddComponent(type);
        }
        return go;
    }

    static T Sprite<T>(string name) where T : MonoBehaviour
    {
        // Created in the scene, unlike the objects made by Prefab below.
        var go = new GameObject(name);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<CircleCollider2D>();
        return go.AddComponent<T>();
    }

    static GameObject Prefab<T>(string name) where T : MonoBehaviour
    {
        // The Rigidbody2D lets Host.Step move the clones by their velocity, and the collider lets
        // them be tapped.
        var go = Host.Prefab(name);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<CircleCollider2D>();
        go.AddComponent<T>();
        return go;
    }
}
