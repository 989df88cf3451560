/*
 * Gives the rest of the game one shared place to play sound, reached through the static Instance
 * that Awake sets. Each short effect has a public method that passes one clip assigned in the
 * Inspector to MakeSound. MakeSound plays the clip through a temporary source, so it cannot be
 * stopped once started. Four background tracks instead use AudioSources found by object name in
 * Awake, so they can be started and stopped. Awake has to run before any other call here: the
 * music methods need the sources it looks up, and callers need Instance.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour
{
    /// <summary>
    /// Singleton
    /// </summary>
    public static SoundEffectsHelper Instance;

    /// <summary>
    /// Public AudioClip fields are serialized by Unity and assigned in the Inspector. Each one is
    /// used only by the play method of matching purpose.
    /// </summary>
    public AudioClip blipSound;
    public AudioClip bonusSound;
    public AudioClip cancelSound;
    public AudioClip gameoverSound;
    public AudioClip holdSound;
    public AudioClip jackpotSound;
    public AudioClip nudgesSound;
    public AudioClip reelSound;
    public AudioClip trailHeldSound;
    public AudioClip winCashSound;
    public AudioClip winCash2Sound;
	public AudioClip pickSound;
    public AudioClip thunderstorm;
    public AudioClip exchangeSound;
    public AudioClip loseSound;
    public AudioClip yesSound;
    public AudioClip addToBankSound;
    public AudioClip addToTrailSound;
    public AudioClip boardMove;
    public AudioClip noSound;
    public AudioClip extraLifeSound;
    public AudioClip questionSound;
    public AudioClip wolfWhistleSound;
    public AudioClip featureStartSound;
    public AudioClip holdActiveSound;
    public AudioClip questionPickedSound;
    public AudioClip winSelectSound;
    public AudioClip winCashPotSound;
    public AudioClip winCashTrailSound;
    public AudioClip insertCoinSound;
    public AudioClip blip3Sound;
    public AudioClip blip4Sound;
    public AudioClip dongSound;
    public AudioClip addNudgeSound;
    public AudioClip addHeartSound;
    public AudioClip startToAddNudgesSound;
    public AudioClip addBonusSound;
    public AudioClip startTrailAnimSound;
    public AudioClip invincibleSound;
    public AudioClip bubblePopSound;
    public AudioClip explosionSound;
    public AudioClip shotSound;
    public AudioClip levelUpSound;
    public AudioClip splashSound;
    public AudioClip endGameGong;
    public AudioClip timerBeepSound;
    public AudioClip timerBeepLongSound;
    public AudioClip achievementSound;
    public AudioClip trail1Sound;
    public AudioClip trail2Sound;
    public AudioClip trail3Sound;
    public AudioClip trail4Sound;
    public AudioClip trail5Sound;
    public AudioClip trail6Sound;
    public AudioClip trail7Sound;
    public AudioClip trail8Sound;
    public AudioClip trail9Sound;
    public AudioClip trail10Sound;
    public AudioClip trail11Sound;

    /// <summary>
    /// This track goes through MakeSound like a short effect, so unlike the four music sources it
    /// cannot be stopped or restarted once it plays.
    /// </summary>
    public AudioClip whackAFruitMusic;
    public AudioClip splatSound;
    public AudioClip plopSound;
    public AudioClip whackSound;


    /// <summary>
    /// Each object and source pair is filled in once in Awake and then used only by its Play and
    /// Stop methods.
    /// </summary>
    GameObject nudgeMusic;
    AudioSource nudgeMusicSource;
    GameObject featureMusic;
    AudioSource featureMusicSource;
    GameObject gambleMusic;
    AudioSource gambleMusicSource;

    GameObject fruitSplatMusic;
    AudioSource fruitSplatMusicSource;

    void Awake()
    {
        // Register the singleton
        if (Instance != null)
        {
            // A second instance only logs this error; the assignment below still runs, so the most
            // recently awakened instance replaces the earlier one in Instance.
            Debug.LogError("Multiple instances of SoundEffectsHelper!");
        }

        Instance = this;

        // GameObject.Find matches by name and returns only active objects. If an object is missing
        // or inactive, the GetComponent call on the next line throws and Awake stops at that
        // point. If an object has no AudioSource, the failure happens later, when its Play or Stop
        // method is called.
        nudgeMusic = GameObject.Find("NudgeMusic");
        nudgeMusicSource = nudgeMusic.GetComponent<AudioSource>();

        featureMusic = GameObject.Find("FeatureMusic");
        featureMusicSource = featureMusic.GetComponent<AudioSource>();

        gambleMusic = GameObject.Find("GambleMusic");
        gambleMusicSource = gambleMusic.GetComponent<AudioSource>();

        fruitSplatMusic = GameObject.Find("FruitSplatMusic");
        fruitSplatMusicSource = fruitSplatMusic.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Each method of this form plays its clip through MakeSound; calling it again while the clip
    /// is playing starts a second copy on top of the first rather than restarting it.
    /// </summary>
    public void BlipSound()
    {
        MakeSound(blipSound);
    }
    public void BonusSound()
    {
        MakeSound(bonusSound);
    }

    public void CancelSound()
    {
            MakeSound(cancelSound);
    }

    public void GameOverSound()
    {
        MakeSound(gameoverSound);
    }

    public void HoldSound()
    {
        MakeSound(holdSound);
    }

    public void JackpotSound()
    {
        MakeSound(jackpotSound);
    }

    public void NudgesSound()
    {
        MakeSound(nudgesSound);
    }

    public void ReelSound()
    {
        MakeSound(reelSound);
    }

    public void TrailHeldSound()
    {
        MakeSound(trailHeldSound);
    }
    public void WinCashSound()
    {
        MakeSound(winCashSound);
    }
    public void WinCash2Sound()
    {
        MakeSound(winCash2Sound);
    }

	public void PickSound()
	{
		MakeSound(pickSound);
	}

    public void ThunderStormSound()
    {
        MakeSound(thunderstorm);
    }

    public void ExchangeSound()
    {
        MakeSound(exchangeSound);
    }

    public void LoseSound()
    {
        MakeSound(loseSound);
    }

    public void YesSound()
    {
        MakeSound(yesSound);
    }

    public void AddToBankSound()
    {
        MakeSound(addToBankSound);
    }

    public void AddToTrailSound()
    {
        MakeSound(addToTrailSound);
    }

    public void BoardMoveSound()
    {
        MakeSound(boardMove);
    }

    public void NoSound()
    {
        MakeSound(noSound);
    }

    public void ExtraLifeSound()
    {
        MakeSound(extraLifeSound);
    }

    public void QuestionSound()
    {
        MakeSound(questionSound);
    }

    public void WolfWhistleSound()
    {
        MakeSound(wolfWhistleSound);
    }

    public void FeatureStartSound()
    {
        MakeSound(featureStartSound);
    }

    public void HoldActiveSound()
    {
        MakeSound(holdActiveSound);
    }

    public void QuestionPickedSound()
    {
        MakeSound(questionPickedSound);
    }

    public void WinSelectSound()
    {
        MakeSound(winSelectSound);
    }

    public void WinCashPotSound()
    {
        MakeSound(winCashPotSound);
    }
    public void WinCashTrailSound()
    {
        MakeSound(winCashTrailSound);
    }

    public void InsertCoinSound()
    {
        MakeSound(insertCoinSound);
    }

    public void Blip3Sound()
    {
        MakeSound(blip3Sound);
    }

    public void Blip4Sound()
    {
        MakeSound(blip4Sound);
    }

    public void DongSound()
    {
        MakeSound(dongSound);
    }

    public void AddNudgeSound()
    {
        MakeSound(addNudgeSound);
    }

    public void AddHeartSound()
    {
        MakeSound(addHeartSound);
    }

    public void StartToAddNudgesSound()
    {
        MakeSound(startToAddNudgesSound);
    }

    public void AddBonusSound()
    {
        MakeSound(addBonusSound);
    }

    public void StartTrailAnimSound()
    {
        MakeSound(startTrailAnimSound);
    }

    public void InvincibleSound()
    {
        MakeSound(invincibleSound);
    }

    public void BubblePopSound()
    {
        MakeSound(bubblePopSound);
    }

    public void ExplosionSound()
    {
        MakeSound(explosionSound);
    }

    public void ShotSound()
    {
        MakeSound(shotSound);
    }

    public void LevelUpSound()
    {
        MakeSound(levelUpSound);
    }

    public void SplashSound()
    {
        MakeSound(splashSound);
    }

    public void EndGameGongSound()
    {
        MakeSound(endGameGong);
    }

    public void TimerBeepSound()
    {
        MakeSound(timerBeepSound);
    }

    public void TimerBeepLongSound()
    {
        MakeSound(timerBeepLongSound);
    }

    public void AchievementSound()
    {
        MakeSound(achievementSound);
    }

    /// <summary>
    /// The eleven numbered trail methods each play their own clip, so a caller must pick the one
    /// that matches its step.
    /// </summary>
    public void Trail1Sound()
    {
        MakeSound(trail1Sound);
    }

    public void Trail2Sound()
    {
        MakeSound(trail2Sound);
    }

    public void Trail3Sound()
    {
        MakeSound(trail3Sound);
    }

    public void Trail4Sound()
    {
        MakeSound(trail4Sound);
    }

    public void Trail5Sound()
    {
        MakeSound(trail5Sound);
    }

    public void Trail6Sound()
    {
        MakeSound(trail6Sound);
    }

    public void Trail7Sound()
    {
        MakeSound(trail7Sound);
    }

    public void Trail8Sound()
    {
        MakeSound(trail8Sound);
    }

    public void Trail9Sound()
    {
        MakeSound(trail9Sound);
    }

    public void Trail10Sound()
    {
        MakeSound(trail10Sound);
    }

    public void Trail11Sound()
    {
        MakeSound(trail11Sound);
    }

    public void WhackAFruitMusic()
    {
        MakeSound(whackAFruitMusic);
    }

    public void SplatSound()
    {
        MakeSound(splatSound);
    }

    public void PlopSound()
    {
        MakeSound(plopSound);
    }

    public void WhackSound()
    {
        MakeSound(whackSound);
    }

    /// <summary>
    /// AudioSource.Play restarts the track from the beginning if it is already playing, and Stop
    /// halts it at once. Both use the source Awake cached.
    /// </summary>
    public void PlayNudgesMusic()
    {
        nudgeMusicSource.Play();
    }

    public void StopNudgesMusic()
    {
        nudgeMusicSource.Stop();
    }

    public void PlayFeatureMusic()
    {
        featureMusicSource.Play();
    }

    public void StopFeatureMusic()
    {
        featureMusicSource.Stop();
    }

    public void PlayGambleMusic()
    {
        gambleMusicSource.Play();
    }

    public void StopGambleMusic()
    {
        gambleMusicSource.Stop();
    }

    public void PlayFruitSplatMusic()
    {
        fruitSplatMusicSource.Play();
    }

    public void StopFruitSplatMusic()
    {
        fruitSplatMusicSource.Stop();
    }

    /// <summary>
    /// Mute state is read from the global AudioListener.volume rather than kept in a field, so this
    /// toggle affects every sound in the scene, music sources included.
    /// </summary>
    public void MuteSound()
    {
        // Only an exact 0 counts as muted. Any other level, such as 0.5, is set to 0, and unmuting
        // always sets 1, so a lower earlier level is not restored.
        if (AudioListener.volume == 0)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }
    }

    private void MakeSound(AudioClip originalClip)
	{
        // PlayClipAtPoint creates a temporary object at this helper's position that is destroyed
        // when the clip ends. It returns nothing, so the caller gets no handle with which to stop
        // the sound.
        AudioSource.PlayClipAtPoint(originalClip, transform.position);
	}
}
