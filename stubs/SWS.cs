// Plain stand-in for the waypoint asset, which is not rebuilt: the spline mover that sheepsscript
// names. Its last-point events reach the cutscenes through the host's click command.
namespace SWS
{
	public class splineMove : UnityEngine.MonoBehaviour { }
}
