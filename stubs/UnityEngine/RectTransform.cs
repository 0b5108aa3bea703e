// Stand-in for Unity's RectTransform: a plain class, as no member of it is used.
namespace UnityEngine
{
	public class RectTransform
	{
	}
}
