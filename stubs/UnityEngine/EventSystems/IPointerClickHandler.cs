// Stand-in for Unity's IPointerClickHandler: what a tap on a component calls.
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
