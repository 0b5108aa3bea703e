// Stand-in for Unity's PointerEventData: where the tap was, in screen pixels.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
	}
}
