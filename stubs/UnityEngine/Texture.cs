// Stand-in for Unity's Texture: a plain class, as no member of it is used.
namespace UnityEngine
{
	public class Texture
	{
	}
}
