// Stand-in for the Spine runtime's Skeleton: an empty class, as no member of it is used.
namespace Spine
{
	public class Skeleton
	{
	}
}
