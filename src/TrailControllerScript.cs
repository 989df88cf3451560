using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// 
/// The controller script for the Trail Game
/// 
/// </summary>

public partial class TrailControllerScript : MonoBehaviour {

    // Use this for initialization
    void Start()
    {


        // Get the canvaasgroup for the cash shots to handle the transparency #Boards
        cashShotsCanvasGroup = CashShotsCanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the feature shots to handle the transparency #Boards
        featureShotsCanvasGroup = FeatureShotsCanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 1 shots to handle the transparency #Boards
        superShots1CanvasGroup = SuperShots1CanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 2 shots to handle the transparency #Boards
        superShots2CanvasGroup = SuperShots2CanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 3 shots to handle the transparency #Boards
        superShots3CanvasGroup = SuperShots3CanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 4 shots to handle the transparency #Boards
        superShots4CanvasGroup = SuperShots4CanvasGroup.GetComponent<CanvasGroup>();


        // As with the shots boards above, this CanvasGroup handles the mega streak display's
        // transparency as a whole.
        megaStreakCanvasGroup = MegaStreakCanvasGroup.GetComponent<CanvasGroup>();



        // The super feature flag and the cash bank timer are reset on every scene load, so no
        // earlier state carries over.
        superFeature = false;

        startCashBankTimer = 0;

        // The active board starts at 1, not 0.
        activeBoard = 1;

        // Set the cash bank value
        cashBank = PlayerPrefs.GetFloat("CashBank");

        // The Text component has to be fetched before the cash bank label below can be written.
        cashBankText = CashBankText.GetComponent<Text>();

        // PlayerPrefs.GetFloat returns 0 when the "CashBank" key has never been saved, so a first
        // run shows "£0.00". F2 always gives two decimals, so a saved 12.5 shows as "£12.50".
        cashBankText.text = "£" + cashBank.ToString("F2");

        hold1Button = Hold1Button.GetComponent<Button>();



        hold2Button = Hold2Button.GetComponent<Button>();



        hold3Button = Hold3Button.GetComponent<Button>();



        takeCashButton = TakeCashButton.GetComponent<Button>();



        takeFeatureButton = TakeFeatureButton.GetComponent<Button>();


        takeBonusButton = TakeBonusButton.GetComponent<Button>();



        hiButton = HiButton.GetComponent<Button>();



        loButton = LoButton.GetComponent<Button>();





        // The hold labels are fetched separately from the hold buttons above, so label text and
        // button state can be set independently.
        hold1Text = Hold1Text.GetComponent<Text>();



        hold2Text = Hold2Text.GetComponent<Text>();



        hold3Text = Hold3Text.GetComponent<Text>();




        hiloText = HiLoText.GetComponent<Text>();



        featureNudgesText = FeatureNudgesText.GetComponent<Text>();




        // There are three separate cash gambler labels, each fetched on its own.
        cashGamblerText1 = CashGamblerText1.GetComponent<Text>();




        cashGamblerText2 = CashGamblerText2.GetComponent<Text>();



        cashGamblerText3 = CashGamblerText3.GetComponent<Text>();




        collectButton = CollectButton.GetComponent<Button>();




        // Each of these setup loops reads its inspector array up to a fixed count (16, 5, 11, 15,
        // 6, 20). An inspector array with fewer entries throws IndexOutOfRangeException. An entry
        // without the requested component gives a null that fails on the next call. Keep each
        // count in step with the scene.
        moneyPickerButtons = new Button[16];

        for (int i = 0; i < 16; i++)
        {
            moneyPickerButtons[i] = MoneyPickerButtons[i].GetComponent<Button>();

            // Every one of the 16 picker buttons starts enabled, whatever state the scene saved it
            // in.
            moneyPickerButtons[i].enabled = true;
        }





        moneyPickerImage = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            moneyPickerImage[i] = MoneyPickerImage[i].GetComponent<Image>();
            // The picker tiles start at transparency 0, together with their highlights and cash
            // images below, so the picker bonus is hidden until it is used.
            moneyPickerImage[i].SetTransparency(0);

        }


        moneyPickerHighlightImage = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            moneyPickerHighlightImage[i] = MoneyPickerHighlightImage[i].GetComponent<Image>();
            moneyPickerHighlightImage[i].SetTransparency(0);

        }


        // Each of the 16 picker tiles has its own five-image cash row. Rows 1 to 15 are set up
        // first and row 0 last. Because each row is independent, the order has no effect.
        moneyPickerCashImage1 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage1[i] = MoneyPickerCashImage1[i].GetComponent<Image>();
            moneyPickerCashImage1[i].SetTransparency(0);

        }

        moneyPickerCashImage2 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage2[i] = MoneyPickerCashImage2[i].GetComponent<Image>();
            moneyPickerCashImage2[i].SetTransparency(0);

        }


        moneyPickerCashImage3 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage3[i] = MoneyPickerCashImage3[i].GetComponent<Image>();
            moneyPickerCashImage3[i].SetTransparency(0);

        }


        moneyPickerCashImage4 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage4[i] = MoneyPickerCashImage4[i].GetComponent<Image>();
            moneyPickerCashImage4[i].SetTransparency(0);

        }


        moneyPickerCashImage5 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage5[i] = MoneyPickerCashImage5[i].GetComponent<Image>();
            moneyPickerCashImage5[i].SetTransparency(0);

        }


        moneyPickerCashImage6 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage6[i] = MoneyPickerCashImage6[i].GetComponent<Image>();
            moneyPickerCashImage6[i].SetTransparency(0);

        }


        moneyPickerCashImage7 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage7[i] = MoneyPickerCashImage7[i].GetComponent<Image>();
            moneyPickerCashImage7[i].SetTransparency(0);

        }


        moneyPickerCashImage8 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage8[i] = MoneyPickerCashImage8[i].GetComponent<Image>();
            moneyPickerCashImage8[i].SetTransparency(0);

        }


        moneyPickerCashImage9 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage9[i] = MoneyPickerCashImage9[i].GetComponent<Image>();
            moneyPickerCashImage9[i].SetTransparency(0);

        }


        moneyPickerCashImage10 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage10[i] = MoneyPickerCashImage10[i].GetComponent<Image>();
            moneyPickerCashImage10[i].SetTransparency(0);

        }


        moneyPickerCashImage11 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage11[i] = MoneyPickerCashImage11[i].GetComponent<Image>();
            moneyPickerCashImage11[i].SetTransparency(0);

        }


        moneyPickerCashImage12 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage12[i] = MoneyPickerCashImage12[i].GetComponent<Image>();
            moneyPickerCashImage12[i].SetTransparency(0);

        }


        moneyPickerCashImage13 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage13[i] = MoneyPickerCashImage13[i].GetComponent<Image>();
            moneyPickerCashImage13[i].SetTransparency(0);

        }


        moneyPickerCashImage14 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage14[i] = MoneyPickerCashImage14[i].GetComponent<Image>();
            moneyPickerCashImage14[i].SetTransparency(0);

        }


        moneyPickerCashImage15 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage15[i] = MoneyPickerCashImage15[i].GetComponent<Image>();
            moneyPickerCashImage15[i].SetTransparency(0);

        }


        moneyPickerCashImage0 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage0[i] = MoneyPickerCashImage0[i].GetComponent<Image>();
            moneyPickerCashImage0[i].SetTransparency(0);

        }




        // The closed coffins are fetched as Buttons, because they are the clickable part. The open
        // coffin, its background and its cash images are plain Images.
        openCoffinClosedImage1 = OpenCoffinClosedImage1.GetComponent<Button>();



        openCoffinClosedImage2 = OpenCoffinClosedImage2.GetComponent<Button>();



        openCoffinClosedImage3 = OpenCoffinClosedImage3.GetComponent<Button>();

        openCoffinImage1 = OpenCoffinImage1.GetComponent<Image>();
        openCoffinImage2 = OpenCoffinImage2.GetComponent<Image>();
        openCoffinImage3 = OpenCoffinImage3.GetComponent<Image>();

        openCoffinBGImage1 = OpenCoffinBGImage1.GetComponent<Image>();
        openCoffinBGImage2 = OpenCoffinBGImage2.GetComponent<Image>();
        openCoffinBGImage3 = OpenCoffinBGImage3.GetComponent<Image>();

        // The open coffin art and its backgrounds start at 0, so only the closed coffins are
        // visible at first.
        openCoffinImage1.SetTransparency(0);
        openCoffinImage2.SetTransparency(0);
        openCoffinImage3.SetTransparency(0);

        openCoffinBGImage1.SetTransparency(0);
        openCoffinBGImage2.SetTransparency(0);
        openCoffinBGImage3.SetTransparency(0);

        openCoffinCashImage1 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            openCoffinCashImage1[i] = OpenCoffinCashImage1[i].GetComponent<Image>();
            openCoffinCashImage1[i].SetTransparency(0);

        }

        openCoffinCashImage2 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            openCoffinCashImage2[i] = OpenCoffinCashImage2[i].GetComponent<Image>();
            openCoffinCashImage2[i].SetTransparency(0);

        }

        openCoffinCashImage3 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            openCoffinCashImage3[i] = OpenCoffinCashImage3[i].GetComponent<Image>();
            openCoffinCashImage3[i].SetTransparency(0);

        }




        boardLights1 = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            boardLights1[i] = BoardLights1[i].GetComponent<Image>();
            // The board lights start at 0.5, dimmed rather than hidden. Their backgrounds start at
            // 0.
            boardLights1[i].SetTransparency(0.5f);

        }

        boardLightBG = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            boardLightBG[i] = BoardLightBG[i].GetComponent<Image>();
            boardLightBG[i].SetTransparency(0);
        }


        // The feature and cash trails both hold 11 lights. The cash shots ladder further down
        // holds 15.
        featureLights = new Image[11];

        for (int i = 0; i < 11; i++)
        {
            featureLights[i] = FeatureLights[i].GetComponent<Image>();
            featureLights[i].SetTransparency(0.5f);

        }


        cashLights = new Image[11];

        for (int i = 0; i < 11; i++)
        {
            cashLights[i] = CashLights[i].GetComponent<Image>();
            cashLights[i].SetTransparency(0.5f);

        }

        // The three hearts start dimmed at 0.5.
        heartImages = new Image[3];

        for (int i = 0; i < 3; i++)
        {
            heartImages[i] = HeartImages[i].GetComponent<Image>();
            heartImages[i].SetTransparency(0.5f);

        }

        // The extra life element is read as an Image, not a Text, and starts at 0.
        extraLifeText = ExtraLifeText.GetComponent<Image>();
        extraLifeText.SetTransparency(0);




        // The five bonus lights start dimmed at 0.5, like the trail lights.
        bonusLights = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            bonusLights[i] = BonusLights[i].GetComponent<Image>();

            bonusLights[i].SetTransparency(0.5f);

        }


        // Cash shots lights
        cashShotsImage = new Image[15];

        for (int i = 0; i < 15; i++)
        {
            cashShotsImage[i] = CashShotsImage[i].GetComponent<Image>();

            cashShotsImage[i].SetTransparency(0.5f);

        }

        // Feature shots lights
        featureShotsImage = new Image[11];

        for (int i = 0; i < 11; i++)
        {
            featureShotsImage[i] = FeatureShotsImage[i].GetComponent<Image>();

            featureShotsImage[i].SetTransparency(0.5f);

        }

        // Super shots level 1 lights
        superShotsLevel1Image = new Image[6];

        // The four super shots levels each hold six lights, all dimmed to 0.5. The CanvasGroups
        // fetched at the top handle transparency for each of these boards as a whole.
        for (int i = 0; i < 6; i++)
        {
            superShotsLevel1Image[i] = SuperShotsLevel1Image[i].GetComponent<Image>();

            superShotsLevel1Image[i].SetTransparency(0.5f);

        }

        // Super shots level 2 lights
        superShotsLevel2Image = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            superShotsLevel2Image[i] = SuperShotsLevel2Image[i].GetComponent<Image>();

            superShotsLevel2Image[i].SetTransparency(0.5f);

        }

        // Super shots level 3 lights
        superShotsLevel3Image = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            superShotsLevel3Image[i] = SuperShotsLevel3Image[i].GetComponent<Image>();

            superShotsLevel3Image[i].SetTransparency(0.5f);

        }

        // Super shots level 4 lights
        superShotsLevel4Image = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            superShotsLevel4Image[i] = SuperShotsLevel4Image[i].GetComponent<Image>();

            superShotsLevel4Image[i].SetTransparency(0.5f);

        }





        // The six streak lights start dimmed at 0.5, the same as the shots ladders.
        streakImage = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            streakImage[i] = StreakImage[i].GetComponent<Image>();

            streakImage[i].SetTransparency(0.5f);

        }

        shotsText = ShotsText.GetComponent<Text>();
        // The shots label starts blank rather than showing the text saved in the scene.
        shotsText.text = string.Empty;

        megaStreakCashImage = new Image[20];

        for (int i = 0; i < 20; i++)
        {
            megaStreakCashImage[i] = MegaStreakCashImage[i].GetComponent<Image>();

            // The 20 mega streak cash images start at 1, fully shown, while the matching 20 arrows
            // start at 0. The arrows are indexed in step with the cash images.
            megaStreakCashImage[i].SetTransparency(1);

        }

        megaStreakArrowImage = new Image[20];

        for (int i = 0; i < 20; i++)
        {
            megaStreakArrowImage[i] = MegaStreakArrowImage[i].GetComponent<Image>();

            megaStreakArrowImage[i].SetTransparency(0);

        }


        streakButton = StreakButton.GetComponent<Button>();




        featureSpinnerImageImage = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            // The six feature spinner images start at 1, fully shown, unlike the dimmed trail
            // lights.
            featureSpinnerImageImage[i] = FeatureSpinnerImage[i].GetComponent<Image>();

            featureSpinnerImageImage[i].SetTransparency(1);

        }
    }
}
