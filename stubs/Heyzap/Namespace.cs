// Stand-in for the Heyzap ads SDK: the scripts only name its namespace, which another
// assembly sees only where a type stands in it.
namespace Heyzap
{
	internal static class Namespace
	{
	}
}
