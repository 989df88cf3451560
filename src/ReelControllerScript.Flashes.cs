/*
 * Drives two timed trail-light effects for the reel controller, using three static reel tables.
 * FlashAutoNudgeWin works off a timer that accumulates across calls, so it is meant to run once
 * per frame. It repeats a 0.4-second cycle: the trail light for the current autoNudgeAmount shows
 * redLight for the first 0.2 seconds and every light shows redDark for the rest.
 * FlashTrailForNumbersHeld works out where the trail would reach if the held reels' current values
 * were added, caps that at 10, and raises flashTrailForHold when the result passes the current
 * trail. The reel tables also set which values it can add.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ReelControllerScript : MonoBehaviour
{
    void FlashAutoNudgeWin()
    {
        // Time.deltaTime makes the cycle follow elapsed time rather than frame count, so its
        // length is the same at any frame rate.
        autoNudgeFlashTimer = autoNudgeFlashTimer + Time.deltaTime;

        // Once any frame time has been added this block runs on every call, including calls that
        // land in the dark half of the cycle; the block at the 0.2 threshold then overrides its
        // colours in the same call.
        if (autoNudgeFlashTimer > 0)
        {
            FruitsCashTrail();
            cashTrailImage[0].SetTransparency(0);
            // Indices 0 to 12 cover all 13 trail images, so cashTrailImage must hold at least 13
            // entries.
            for (int i = 0; i < 13; i++)
            {
                cashTrailImage[i].color = redDark;
            }

            // Only values 1 to 10 light anything; any other autoNudgeAmount leaves every light
            // dark. From 1 to 8 the value matches the image index, but 9 lights image 10 and 10
            // lights image 12.
            if (autoNudgeAmount == 1)
            {
                cherry1.SetTransparency(1);
                cherry2.SetTransparency(1);
                cherry3.SetTransparency(1);
                cashTrailImage[1].color = redLight;
            } 
            if (autoNudgeAmount == 2)
            {
                lemon1.SetTransparency(1);
                lemon2.SetTransparency(1);
                lemon3.SetTransparency(1);
                cashTrailImage[2].color = redLight;
            }

            if (autoNudgeAmount == 3)
            {
                orange1.SetTransparency(1);
                orange2.SetTransparency(1);
                orange3.SetTransparency(1);
                cashTrailImage[3].color = redLight;
            }

            if (autoNudgeAmount == 4)
            {
                plum1.SetTransparency(1);
                plum2.SetTransparency(1);
                plum3.SetTransparency(1);
                cashTrailImage[4].color = redLight;
            }

            if (autoNudgeAmount == 5)
            {
                waterMelon1.SetTransparency(1);
                waterMelon2.SetTransparency(1);
                waterMelon3.SetTransparency(1);
                cashTrailImage[5].color = redLight;
            }

            if (autoNudgeAmount == 6)
            {
                bell1.SetTransparency(1);
                bell2.SetTransparency(1);
                bell3.SetTransparency(1);
                cashTrailImage[6].color = redLight;
            }

            if (autoNudgeAmount == 7)
            {
                seven1.SetTransparency(1);
                seven2.SetTransparency(1);
                seven3.SetTransparency(1);
                cashTrailImage[7].color = redLight;
            }

            if (autoNudgeAmount == 8)
            {
                clover1.SetTransparency(1);
                clover2.SetTransparency(1);
                clover3.SetTransparency(1);
                cashTrailImage[8].color = redLight;
            }

            if (autoNudgeAmount == 9)
            {
                bar1.SetTransparency(1);
                bar2.SetTransparency(1);
                bar3.SetTransparency(1);
                cashTrailImage[10].color = redLight;
            }

            if (autoNudgeAmount == 10)
            {
                diamond1.SetTransparency(1);
                diamond2.SetTransparency(1);
                diamond3.SetTransparency(1);
                cashTrailImage[12].color = redLight;
            }
        }

        // Example at about 60 fps: a call with the timer at 0.25 first sets the selected light to
        // redLight, then this block turns it back to redDark, so it looks dark for that frame.
        if (autoNudgeFlashTimer > 0.2)
        {
            FruitsCashTrail();
            for (int i = 0; i < 13; i++)
            {
                cashTrailImage[i].color = redDark;
            }
        }

        if (autoNudgeFlashTimer > 0.4)
        {
            // The timer resets to 0 rather than subtracting 0.4, so any time past the threshold is
            // dropped and each cycle lasts slightly longer than 0.4 seconds.
            autoNudgeFlashTimer = 0;
        }
    }

    void FlashTrailForNumbersHeld()
    {
        if (trailHeld > 0)
        {
            // With part of the trail already held, the projection starts from one below trail1;
            // otherwise it starts from 0.
            checkTrailForHoldTempTrail = GameControllerScript.trail1 - 1;
        }
        else
        {
            checkTrailForHoldTempTrail = 0;
            CheckTrailLights();
        }

        // Column 1 of the current table row is both tested and added. Each reel counts only while
        // its hold flag is set. Example: trail1 = 4 gives a start of 3, and a held reel1 at row 1
        // ({2,1}) adds 1, giving 4.
        if (reel1Array[tempReel1Pos, 1] < 8)
        {
            if (hold1)
            {
                checkTrailForHoldTempTrail += reel1Array[tempReel1Pos, 1];
            }
        }
        if (reel2Array[tempReel2Pos, 1] < 8)
        {
            if (hold2)
            {
                checkTrailForHoldTempTrail += reel2Array[tempReel2Pos, 1];
            }
        }
        if (reel3Array[tempReel3Pos, 1] < 8)
        {
            if (hold3)
            {
                checkTrailForHoldTempTrail += reel3Array[tempReel3Pos, 1];
            }
        }

        // The cap keeps the projection within 10 however many held reels add to it.
        if (checkTrailForHoldTempTrail > 10)
        {
            checkTrailForHoldTempTrail = 10;
        }

        // The flash timer is reset on every call, whether or not a flash is started.
        flashTrailForHoldTimer = 0;

        // Continuing the example, 4 > 3 sets flashTrailForHold; a projection equal to trail1 - 1
        // does not.
        if (checkTrailForHoldTempTrail > GameControllerScript.trail1 - 1)
        {
            CheckTrailLights();
            flashTrailForHold = true;
        }
    }

    /// <summary>
    /// Each table has 26 rows of two columns, so every tempReelPos index must stay between 0 and
    /// 25. Column 0 holds values from 1 to 10 and column 1 holds 0 to 4, which is the amount a held
    /// reel adds to the trail.
    /// </summary>
    public static int[,] reel1Array = new int[,] {{7,0},{2,1},{1,0},{4,0},{1,2},{3,0},
			{4,0},{7,0},{8,3},{6,0},{3,0},{5,0},{2,2},{6,0},
			{ 10,0},{1,0},{5,4},{8,0},{4,0},{ 1,1},{3,0},{2,0},{5,0},{ 2,2},{3,0},{ 9,0}};
    public static int[,] reel2Array = new int[,] {{7,0},{2,0},{1,1},{4,0},{1,0},{3,0},
			{2,2},{5,0},{8,0},{6,3},{4,0},{8,0},{3,0},{1,2},
			{10,0},{3,0},{5,0},{2,1},{7,0},{2,0},{5,0},{4,0},{9,0},{3,0},{6,4},{1,0}};
    public static int[,] reel3Array = new int[,] {{7,0},{2,2},{6,0},{4,0},{1,1},
			{3,0},{5,0},{3,0},{8,2},{6,0},{1,0},{5,0},{4,0},{2,3},{10,0},{1,0},
			{5,4},{3,0},{9,0},{3,0},{8,1},{2,0},{7,0},{4,0},{2,2},{1,0}};

    /// <summary>
    /// These are static mutable fields, so every instance shares them and any change persists for
    /// the whole run.
    /// </summary>
    public static int bonusReel = 3;
    public static int pickAWinSpins = 5;
    public static int hiddenCash1 = 1;
    public static int hiddenCash2 = 2;
    public static int hiddenCash3 = 3;
}
