/*
 * Shows one of five splash objects chosen at random and hides the other four. Update redraws which
 * each frame, and Start schedules Cool after 0.01 seconds, so Cool uses the value from the last
 * Update that ran before it.
 */
using UnityEngine;

public class WhichSplash : MonoBehaviour {

	public int which;

	public GameObject splash1;

	public GameObject splash2;

	public GameObject splash3;

	public GameObject splash4;

	public GameObject splash5;

	public static bool show;

	 void Update () {

	// The integer overload of Random.Range excludes its upper bound, so 6 gives values 1 through
	// 5, one per splash object.
	which = Random.Range(1,6);





		}

	 void Start () {
	
	Invoke("Cool", 0.01f);


		}

	 public void Cool () {
	
	// Before any Update has run, which is still its serialized value, and a value outside 1 to 5
	// leaves all five objects as they were.
	if (which == 1){

		splash1.active = true;

		splash2.active = false;

		splash3.active = false;

		splash4.active = false;

		splash5.active = false;

			}

	if (which == 2){

		splash1.active = false;

		splash2.active = true;

		splash3.active = false;

		splash4.active = false;

		splash5.active = false;

			}


	if (which == 3){

		splash1.active = false;

		splash2.active = false;

		splash3.active = true;

		splash4.active = false;

		splash5.active = false;

			}

	if (which == 4){

		splash1.active = false;

		splash2.active = false;

		splash3.active = false;

		splash4.active = true;

		splash5.active = false;

			}

	if (which == 5){

		splash1.active = false;

		splash2.active = false;

		splash3.active = false;

		splash4.active = false;

		splash5.active = true;

			}


		}




}
