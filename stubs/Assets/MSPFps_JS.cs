// Stands in for MSPFps_JS, a bought first-person controller asset: a script the game switches on
// and off, with the look sensitivity ControlSmooth sets.
public class MSPFps_JS : UnityEngine.MonoBehaviour
{
	public static float RotateCoef;
}
