// Stand-in for Unity's Sprite: a plain class, as no member of it is used.
namespace UnityEngine
{
	public class Sprite
	{
	}
}
