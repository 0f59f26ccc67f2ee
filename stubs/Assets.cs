// Stand-ins for two bought assets: the touch joystick and the spline ride controller.
public class EasyJoystick : UnityEngine.MonoBehaviour
{
}

namespace FluffyUnderware.Curvy.Examples
{
	public class RigidBodySplineController : UnityEngine.MonoBehaviour
	{
		public static bool ridecomplete;
	}
}
