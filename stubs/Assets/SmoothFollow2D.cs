// Stands in for SmoothFollow2D, a Unity standard asset: the menu camera's follow script, which the
// menu scripts switch off and on.
public class SmoothFollow2D : UnityEngine.MonoBehaviour
{
}
