/*
 * When a touch begins on this object's GUI texture, this compares RedeemCode.inputText with fixed
 * codes, writes the rewards into PlayerPrefs and then hides the menu. gotIt and redeemText carry
 * the result from the code branches to the notification step at the end of the same touch.
 * Separately, on every frame, a red or a green object shows whether the current input is in the
 * accepted list.
 */
using System;
using UnityEngine;

// Receives input for code redeem texbox and compares it to predefined values.
[Serializable]
public class OKRedeem : MonoBehaviour
{
    /// <summary>
    /// Exactly one of red and green is set active on each frame.
    /// </summary>
    public GameObject red, green;
    public GameObject menu;
    public GameObject notify;
    public string redeemText;
    /// <summary>
    /// This is set by any branch that grants a reward and cleared once the notification is shown,
    /// so it never carries over to a later touch.
    /// </summary>
    public Boolean gotIt;

    void Start()
    {
        gotIt = false;
    }

    // On touch, check if TextBox input matches any of the defined codes.
    void Update()
    {
        // This only reacts when exactly one finger is down; a frame with two touches is ignored.
        if (Input.touchCount == 1)
        {
            Touch touch = Input.touches[0];
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    if (guiTexture.HitTest(touch.position) == true)
                    {
                        // Upper and lower case spellings are listed separately, so a mixed-case
                        // entry such as a capitalised first letter matches none of them.
                        if (RedeemCode.inputText == "sea" || RedeemCode.inputText == "SEA")
                            if (PlayerPrefs.GetInt("phs_Used2") == 0)
                            {
                                // This is reached only while the flag is 0, which is also what
                                // GetInt returns for a key never set. The flag is then set to 2,
                                // so entering the code again grants nothing. XP is read and
                                // rewritten, so a stored 1200 becomes 1700.
                                PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + 500);
                                PlayerPrefs.SetInt("MG_Yes", 5);
                                gotIt = true;
                                redeemText = "Code Activated";
                                PlayerPrefs.SetInt("phs_Used2", 2);
                            }

                        // Codes without a flag check grant their reward every time they are
                        // entered. Each one sets a fixed value rather than adding to it, so
                        // repeating it changes nothing further.
                        if (RedeemCode.inputText == "ldo3jns93a0")
                        {
                            PlayerPrefs.SetInt("SpeedSet", 1);
                            gotIt = true;
                            redeemText = "Super Speed";
                        }

                        // All four spellings share one flag, so redeeming any one of them blocks
                        // the other three.
                        if (RedeemCode.inputText == "lmfm" || RedeemCode.inputText == "LMFM" || RedeemCode.inputText == "digitaltimes" || RedeemCode.inputText == "DigitalTimes")
                            if (PlayerPrefs.GetInt("LMFM_Used") == 0)
                            {
                                PlayerPrefs.SetInt("GunPowerup", 5);
                                PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + 500);
                                PlayerPrefs.SetInt("FT_Yes", 6);
                                gotIt = true;
                                redeemText = "LMFM Code";
                                PlayerPrefs.SetInt("LMFM_Used", 2);
                            }

                        // This code and the earlier one use separate flags, phs_Used and
                        // phs_Used2, so each can be redeemed once.
                        if (RedeemCode.inputText == "phs" || RedeemCode.inputText == "PHS")
                            if (PlayerPrefs.GetInt("phs_Used") == 0)
                            {
                                PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + 300);
                                PlayerPrefs.SetInt("MG_Yes", 5);
                                gotIt = true;
                                redeemText = "Patrician Laddd";
                                PlayerPrefs.SetInt("phs_Used", 2);
                            }



                        if (RedeemCode.inputText == "scifest" || RedeemCode.inputText == "SciFest")
                            if (PlayerPrefs.GetInt("scifest_Used") == 0)
                            {
                                PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + 200);
                                PlayerPrefs.SetInt("MG_Yes", 5);
                                gotIt = true;
                                redeemText = "SciFest Code";
                                PlayerPrefs.SetInt("scifest_Used", 2);
                            }

                        if (RedeemCode.inputText == "fj83839dskf")
                        {
                            PlayerPrefs.SetInt("GunPowerup", 5);
                            gotIt = true;
                            redeemText = "Super Guns";
                        }

                        if (RedeemCode.inputText == "ajs8fgkl3sfl")
                        {
                            if (PlayerPrefs.GetInt("firsttimelevelup") == 0)
                            {
                                // This adds one to the stored Level rather than setting it, and
                                // its own flag limits it to a single use.
                                PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
                                gotIt = true;
                                redeemText = "Level Up";
                                PlayerPrefs.SetInt("firsttimelevelup", 2);
                            }
                        }

                        if (RedeemCode.inputText == "ajf992kvlsm")
                        {
                            if (PlayerPrefs.GetInt("firsttimelevelup2") == 0)
                            {
                                PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + 500);
                                gotIt = true;
                                redeemText = "XP Madness";
                                PlayerPrefs.SetInt("firsttimelevelup2", 2);
                            }
                        }

                        if (RedeemCode.inputText == "skfk3827dkk")
                        {
                            PlayerPrefs.SetInt("FT_Yes", 6);
                            gotIt = true;
                            redeemText = "Gun Unlocked";
                        }

                        if (RedeemCode.inputText == "akd8829flss")
                        {
                            PlayerPrefs.SetInt("MG_Yes", 5);
                            gotIt = true;
                            redeemText = "Gun Unlocked";
                        }

                        // The compared strings are all distinct, so at most one branch above fires
                        // per touch, and redeemText holds that branch's label.
                        if (gotIt == true)
                        {
                            notify.active = true;
                            notify.guiText.text = redeemText;
                            gotIt = false;
                        }

                        // The menu closes on every touch that hits the texture, whether or not a
                        // code matched.
                        menu.active = false;
                    }
                    break;
            }
        }

        // Shows the green GUI asset if the input matches one of the listed codes, otherwise the red one
        if (RedeemCode.inputText == "ldo3jns93a0" || RedeemCode.inputText == "DigitalTimes" || RedeemCode.inputText == "digitaltimes" || RedeemCode.inputText == "SciFest" || RedeemCode.inputText == "scifest" || RedeemCode.inputText == "PHS" || RedeemCode.inputText == "phs" || RedeemCode.inputText == "LMFM" || RedeemCode.inputText == "lmfm" || RedeemCode.inputText == "fj83839dskf" || RedeemCode.inputText == "ajs8fgkl3sfl" || RedeemCode.inputText == "ajf992kvlsm" || RedeemCode.inputText == "skfk3827dkk" || RedeemCode.inputText == "akd8829flss")
        {
            // The check ignores the used flags, so a code that was already redeemed still shows
            // green.
            red.active = false;
            green.active = true;
        }
        else
        {
            red.active = true;
            green.active = false;
        }
    }
}
