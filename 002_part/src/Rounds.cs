using UnityEngine;

/// <summary>
/// Shows the shared round count each frame and swaps the shoot button for its disabled twin once it
/// reaches zero.
/// </summary>
public class Rounds : MonoBehaviour
{
    public GameObject shoot;
    public GameObject shootdis;
    static public int ROUNDS = 10;

	void Update ()
	{
		GetComponent<GUIText>().text = Shoot.RoundAmount.ToString();



        // Only exactly zero with a gun held swaps the buttons (the knife counts no rounds, so it never
        // swaps); nothing here turns them back on when rounds return.
        if (Shoot.notKnife && Shoot.RoundAmount == 0)
        {
            shoot.active = false;
            shootdis.active = true;
        }

	}
}
