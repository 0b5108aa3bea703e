// Stand-in for Unity's GameObject: only whether it is shown.
namespace UnityEngine
{
	public class GameObject
	{
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}
}
