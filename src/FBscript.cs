/*
 * Connects to the Facebook SDK: Awake initializes it, and once it is initialized or the user logs
 * in, the class requests the user's first name and a 128-pixel avatar and shows them in cached UI
 * components. The share and invite methods post through the SDK, and their callbacks only log the
 * outcome. OnHideUnity pauses game time while the SDK covers the game.
 */
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class FBscript : MonoBehaviour 
{
	public GameControllerScript gameController;
	public string appLinkURL;
	public GameObject UsernameText;
	private Text usernameText;
	public GameObject AvatarImage;
	private Image avatarImage;

	void Start () 
	{
	}
	
	void Awake()
	{
		// Components are cached before FB.Init so that SetInit and the Graph callbacks can use
		// them.
		usernameText = UsernameText.GetComponent<Text>();
		avatarImage = AvatarImage.GetComponent<Image>();
		FB.Init(SetInit, OnHideUnity);
	}

	void SetInit()
	{
		if (FB.IsLoggedIn)
		{
			
			Debug.Log("FB is logged in");
			GetFirstName();
			GetAvatar ();

		}
		else
		{			
			Debug.Log("FB is NOT logged in");

		}
	}

	void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			// timeScale 0 freezes time-scaled updates until the SDK reports the game shown again.
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;

		}
	}

	public void FBlogin()
	{
		List<string> permissions = new List<string>();
		// Only the public profile permission is requested, which the name and picture queries rely
		// on.
		permissions.Add("public_profile");
		
		FB.LogInWithReadPermissions(permissions, AuthCallBack);

	}

	void AuthCallBack(IResult result)
	{
		if (result.Error != null)
		{
			Debug.Log (result.Error);
		}
		else
		{
			if (FB.IsLoggedIn)
			{
				Debug.Log("FB is logged in");
				GetFirstName();
				GetAvatar ();

			}
			else
			{			
				Debug.Log("FB is NOT logged in");

			}
		}
	}

	public void GetFirstName()
	{
		FB.API ("/me?fields=first_name", HttpMethod.GET, DisplayUsername);
	}

	public void GetAvatar()
	{
		FB.API("/me/picture?type=square&height=128&width=128", HttpMethod.GET, DisplayAvatar);
	}

	void DisplayUsername(IResult result)
	{
		if (result.Error == null)
		{
			// Concatenating with "" turns the dictionary value into text.
			usernameText.text = "" + result.ResultDictionary["first_name"];
		}
		else
		{
			Debug.Log(result.Error);
		}
	}

	void DisplayAvatar(IGraphResult result)
	{
		if (result.Texture != null)
		{
			// The rect matches the 128×128 size requested; the zero pivot is the sprite's
			// bottom-left corner.
			avatarImage.sprite = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2());
		}
	}

	public void ShareBank()
	{
		// Sharing happens only while the game state is "Idle", and the message carries the current
		// bank value.
		if (GameControllerScript.gameState == "Idle")
		{
			FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.quabetro.dracula"), "I won £" + GameControllerScript.bank + " on Dracula Fruit Machine", "Download on Google Play now", null, ShareCallback);
		}
	}
	
	public void ShareJackot()
	{
		FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.quabetro.dracula"), "I just got the Jackpot on Dracula Fruit Machine", "Download on Google Play now", null, ShareCallback);
	}

	public void ShareEruption()
	{
		FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.quabetro.dracula"), "I just got the Eruption Feature on Dracula Fruit Machine", "Download on Google Play now", null, ShareCallback);
	}
	
	void ShareCallback(IResult result)
	{
		// Checked in order: cancelled, then error, then raw result; if none applies, nothing is
		// logged.
		if (result.Cancelled)
		{
			Debug.Log("Share cancelled");
		}
		else if (!string.IsNullOrEmpty(result.Error))
		{
			Debug.Log("Error on share");
		}
		else if (!string.IsNullOrEmpty(result.RawResult))
		{
			Debug.Log("Share success");
		}
	}
	
	public void Invite()
	{
		FB.Mobile.AppInvite(new System.Uri("http://linktoga.me"), new System.Uri("https://i.ytimg.com/vi/NtgtMQwr3Ko/maxresdefault.jpg"), InviteCallback );
	}
	
	void InviteCallback (IResult result)
	{
		if (result.Cancelled)
		{
			Debug.Log("Invite Cancelled");
		}
		else if (!string.IsNullOrEmpty(result.Error))
		{
			Debug.Log("Error on invite!");
		}
		else if (!string.IsNullOrEmpty(result.RawResult))
		{
			Debug.Log("Success on Invite");

		}
	}
}
