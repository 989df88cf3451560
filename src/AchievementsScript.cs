/*
 * Tracks twelve achievement unlock flags, draws each as a dimmed or full icon with progress text,
 * and shows a fading pop-up when one unlocks. CheckAchievements compares counters from
 * GameControllerScript and this class's own totals against fixed thresholds, unlocks at most one
 * achievement per call, then saves. Update fades the pop-up in, holds it about three seconds,
 * fades it out and calls CheckAchievements again, so several pending unlocks appear one after
 * another. Unlock flags and counters persist through AchievementsData in a binary file under the
 * persistent data path. Start must run before the other methods, because it caches the UI
 * components they all use.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;

public class AchievementsScript : MonoBehaviour 
{
	/// <summary>
	/// featuresPlayed, megaStreaksPlayed and streakWinOver100 are only loaded and saved in this
	/// class; nothing here reads them otherwise.
	/// </summary>
	public int featuresPlayed;
	public int megaStreaksPlayed;
	public bool streakWinOver100;
	/// <summary>
	/// When true, bigWinner and superWinner unlock achievements 10 and 11 on the next
	/// CheckAchievements call.
	/// </summary>
	public bool bigWinner;
	public bool superWinner;

	/// <summary>
	/// Drives achievements 4 and 5, which need 20 and 100 features, and their progress text.
	/// </summary>
	public int totalFeaturesPlayed;

	/// <summary>
	/// One flag per achievement, 0 for locked and 1 for unlocked, indexed the same as
	/// AchievementImage, AchievementProgressText and PopUpImage; loading replaces the whole array.
	/// </summary>
	private int[] achievementUnlocked = new int[12];
	/// <summary>
	/// Eleven entries that are only loaded and saved in this class.
	/// </summary>
	public int[] featuresUnlocked = new int[11];

	public GameObject[] AchievementImage;
	private Image[] achievementImage;
	public GameObject[] AchievementProgressText;
	private Text[] achievementProgressText;
	public GameObject AchievementPopUpCanvas;
	private Canvas achievementPopUpCanvas;

	public GameObject AchievementPopUpCanvasGroup;
	private CanvasGroup achievementPopUpCanvasGroup;

	/// <summary>
	/// showPopUp and hidePopUp drive the fades in Update and share fadeTimer.
	/// </summary>
	private bool showPopUp;
	private bool hidePopUp;
	private float fadeTimer;

	/// <summary>
	/// Counts from the moment CheckAchievements unlocks something, alongside the fade-in.
	/// </summary>
	private float popUpDisplayTimer;
	private bool popUpDisplayBool;

	public GameObject PopUpText;
	private Text popUpText;
	public GameObject[] PopUpImage;
	private Image[] popUpImage;
	
	void Start ()
	{
		// Each inspector array needs at least 12 entries or indexing throws; every icon starts
		// dimmed to 0.1.
		achievementImage = new Image[12];
		for (int i = 0; i < 12; i++)
		{
			achievementImage[i] = AchievementImage[i].GetComponent<Image>();
			achievementImage[i].SetTransparency(0.1f);
		}
		
		achievementProgressText = new Text[12];
		for (int i = 0; i < 12; i++)
		{
			achievementProgressText[i] = AchievementProgressText[i].GetComponent<Text>();
		}

		achievementPopUpCanvas = AchievementPopUpCanvas.GetComponent<Canvas>();
		achievementPopUpCanvasGroup = AchievementPopUpCanvasGroup.GetComponent<CanvasGroup>();

		popUpText = PopUpText.GetComponent<Text>();
		// Pop-up icons start invisible; CheckAchievements makes only the one being unlocked
		// visible.
		popUpImage = new Image[12];
		for (int i = 0; i < 12; i++)
		{
			popUpImage[i] = PopUpImage[i].GetComponent<Image>();
			popUpImage[i].SetTransparency(0);
		}

		achievementPopUpCanvas.enabled = false;

		// The first pass draws the board from the default all-locked arrays; loading then replaces
		// the data, and the second pass redraws from the saved flags.
		UpdateAchievments ();
		LoadAchievementData ();
		UpdateAchievments ();
	}
	
	void Update ()
	{
		if (popUpDisplayBool == true)
		{
			// Display time accumulates while the fade-in is still running, so fade-out starts 3
			// seconds after the unlock, not 3 seconds after full opacity.
			popUpDisplayTimer += Time.deltaTime;
			if (popUpDisplayTimer > 3)
			{
				popUpDisplayTimer = 0;
				popUpDisplayBool = false;
				hidePopUp = true;
			}
		}

		if (showPopUp == true)
		{
			// Alpha moves 0.1 each time fadeTimer passes 1; at 60 fps deltaTime*20 adds about 0.33
			// a frame, so one step every four frames and roughly 0.67 s from 0 to 1.
			fadeTimer += Time.deltaTime * 20;
			if (fadeTimer > 1)
			{
				// The canvas is enabled only on the first fade step, so it stays hidden until
				// then.
				achievementPopUpCanvas.enabled = true;
				fadeTimer = 0;
				achievementPopUpCanvasGroup.alpha += 0.1f;
				if (achievementPopUpCanvasGroup.alpha >= 1)
				{
					showPopUp = false;
                }
			}
		}

		if (hidePopUp == true)
		{
			fadeTimer += Time.deltaTime * 20;
			if (fadeTimer > 1)
			{
				fadeTimer = 0;
				achievementPopUpCanvasGroup.alpha -= 0.1f;
				if (achievementPopUpCanvasGroup.alpha <= 0)
				{
					hidePopUp = false;
					achievementPopUpCanvas.enabled = false;
					// Re-checking after each fade-out shows the next pending unlock; if 12
					// jackpots were reached at once, achievement 0 shows first and achievement 1
					// follows from this call.
					CheckAchievements();
				}
			}
		}
	}

	/// <summary>
	/// Resets every entry to empty text and a dimmed icon, then brightens unlocked ones; progress
	/// text is written only for locked entries 1 to 9, so entries 0, 10 and 11 never show any.
	/// </summary>
	public void UpdateAchievments()
	{
		for (int i = 0; i < 12; i++)
		{
			achievementProgressText[i].text = string.Empty;
			achievementImage[i].SetTransparency(0.1f);
			if (achievementUnlocked[i] == 1)
			{
				achievementImage[i].SetTransparency(1f);
			}
		}

		if (achievementUnlocked[1] == 0)
		{
			achievementProgressText[1].text = GameControllerScript.totalJackpots + " / 10";
		}

		if (achievementUnlocked[2] == 0)
		{
			// With totalSpins at 420 this shows "420 /" with "1000" on the next line.
			achievementProgressText[2].text = GameControllerScript.totalSpins + " /\n1000";
		}

		if (achievementUnlocked[3] == 0)
		{
			achievementProgressText[3].text = GameControllerScript.totalSpins + " /\n5000";
		}

		if (achievementUnlocked[4] == 0)
		{
			achievementProgressText[4].text = totalFeaturesPlayed + " / 20";
		}

		if (achievementUnlocked[5] == 0)
		{
			achievementProgressText[5].text = totalFeaturesPlayed + " / 100";
		}

		if (achievementUnlocked[6] == 0)
		{
			// The bank is shown with two decimals, so 37.5 reads "37.50 /" above "50".
			achievementProgressText[6].text = GameControllerScript.bank.ToString("F2") + " /\n50";
		}

		if (achievementUnlocked[7] == 0)
		{
			achievementProgressText[7].text = GameControllerScript.bank.ToString("F2") + " /\n100";
		}

		if (achievementUnlocked[8] == 0)
		{
			achievementProgressText[8].text = GameControllerScript.bank.ToString("F2") + " /\n500";
		}

		if (achievementUnlocked[9] == 0)
		{
			achievementProgressText[9].text = GameControllerScript.bank.ToString("F2") + " /\n1000";
		}
	}

	public void CheckAchievements ()
	{
		// Clears every pop-up icon so that only the one unlocked below is visible.
		for (int i = 0; i < 12; i++)
		{
			popUpImage[i].SetTransparency(0);
		}

		// The else-if chain unlocks only the first qualifying achievement in index order, and the
		// rest wait for a later call; the > 999, > 4999, > 19 and > 99 tests mean at least 1000
		// spins, 5000 spins, 20 features and 100 features.
		if (achievementUnlocked[0] == 0 && GameControllerScript.totalJackpots > 0)
		{
			achievementUnlocked[0] = 1;
			popUpImage[0].SetTransparency(1);
			popUpText.text = "JACKPOT WINNER";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[1] == 0 && GameControllerScript.totalJackpots >= 10)
		{
			achievementUnlocked[1] = 1;
			popUpImage[1].SetTransparency(1);
			popUpText.text = "JACKPOT CHAMPION";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[2] == 0 && GameControllerScript.totalSpins > 999)
		{
			achievementUnlocked[2] = 1;
			popUpImage[2].SetTransparency(1);
			popUpText.text = "REEL SPINNER";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[3] == 0 && GameControllerScript.totalSpins > 4999)
		{
			achievementUnlocked[3] = 1;
			popUpImage[3].SetTransparency(1);
			popUpText.text = "SUPER SPINNER";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[4] == 0 && totalFeaturesPlayed > 19)
		{
			achievementUnlocked[4] = 1;
			popUpImage[4].SetTransparency(1);
			popUpText.text = "FEATURE STAR";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[5] == 0 && totalFeaturesPlayed > 99)
		{
			achievementUnlocked[5] = 1;
			popUpImage[5].SetTransparency(1);
			popUpText.text = "FEATURE ADDICT";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[6] == 0 && GameControllerScript.bank >= 50)
		{
			achievementUnlocked[6] = 1;
			popUpImage[6].SetTransparency(1);
			popUpText.text = "LITTLE BANK";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[7] == 0 && GameControllerScript.bank >= 100)
		{
			achievementUnlocked[7] = 1;
			popUpImage[7].SetTransparency(1);
			popUpText.text = "SMALL BANK";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[8] == 0 && GameControllerScript.bank >= 500)
		{
			achievementUnlocked[8] = 1;
			popUpImage[8].SetTransparency(1);
			popUpText.text = "BIG BANK";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[9] == 0 && GameControllerScript.bank >= 1000)
		{
			achievementUnlocked[9] = 1;
			popUpImage[9].SetTransparency(1);
			popUpText.text = "HUGE BANK";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[10] == 0 && bigWinner == true)
		{
			achievementUnlocked[10] = 1;
			popUpImage[10].SetTransparency(1);
			popUpText.text = "WHACK A CHAMP";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}
		else if (achievementUnlocked[11] == 0 && superWinner == true)
		{
			achievementUnlocked[11] = 1;
			popUpImage[11].SetTransparency(1);
			popUpText.text = "SUPER SPLATTER";
			popUpDisplayBool = true;
			showPopUp = true;
			SoundEffectsHelper.Instance.AchievementSound();
		}

		// Saves on every call, even when nothing was unlocked.
		SaveAchievementData();
	}

	public void LoadAchievementData()
	{
		// With no file yet, state is reset to defaults and written at once, so the file exists
		// from the first run.
		if (File.Exists(Path.Combine(Application.persistentDataPath, "achievements.dat")))
		{
			BinaryFormatter bf = new BinaryFormatter();
			using (FileStream file = File.Open(Path.Combine(Application.persistentDataPath, "achievements.dat"), FileMode.Open))
			{
				AchievementsData data = (AchievementsData)bf.Deserialize(file);
				featuresPlayed = data.featuresPlayed;
				megaStreaksPlayed = data.megaStreaksPlayed;
				streakWinOver100 = data.streakWinOver100;
				bigWinner = data.bigWinner;
				superWinner = data.superWinner;
				// The arrays are taken as stored, so their lengths come from the file rather than
				// from the declarations.
				achievementUnlocked = data.achievementUnlocked;
				featuresUnlocked = data.featuresUnlocked;
				totalFeaturesPlayed = data.totalFeaturesPlayed;
			}
		}
		else
		{
			achievementUnlocked = new int[12];
			featuresUnlocked = new int[11];

			featuresPlayed = 0;
			megaStreaksPlayed = 0;
			streakWinOver100 = false;
			bigWinner = false;
			superWinner = false;

			totalFeaturesPlayed = 0;
			SaveAchievementData();
		}
	}

	public void SaveAchievementData()
	{
		BinaryFormatter bf = new BinaryFormatter();
		// File.Create overwrites any existing file; the arrays go into data by reference and are
		// serialized as they stand at this moment.
		FileStream file = File.Create(Path.Combine(Application.persistentDataPath, "achievements.dat"));
		AchievementsData data = new AchievementsData();
		data.featuresPlayed = featuresPlayed;
		data.megaStreaksPlayed = megaStreaksPlayed;
		data.streakWinOver100 = streakWinOver100;
		data.bigWinner = bigWinner;
		data.superWinner = superWinner;
		data.achievementUnlocked = achievementUnlocked;
		data.featuresUnlocked = featuresUnlocked;
		data.totalFeaturesPlayed = totalFeaturesPlayed;
		bf.Serialize(file, data);
		file.Close();
	}


}

/// <summary>
/// Serializable snapshot written by SaveAchievementData and read by LoadAchievementData; its fields
/// mirror the persisted state of AchievementsScript.
/// </summary>
[Serializable]
class AchievementsData
{
	public int[] achievementUnlocked;
	public int[] featuresUnlocked;

	public int featuresPlayed;
	public int megaStreaksPlayed;
	public bool streakWinOver100;
	public bool bigWinner;
	public bool superWinner;

	public int totalFeaturesPlayed;
}
