// Stand-in for the Spine runtime's Event: an empty class, as no member of it is used.
namespace Spine
{
	public class Event
	{
	}
}
