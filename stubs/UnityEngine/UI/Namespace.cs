// Stand-in for Unity's UnityEngine.UI: the scripts only name its namespace, which another
// assembly sees only where a type stands in it.
namespace UnityEngine.UI
{
	internal static class Namespace
	{
	}
}
