// Stand-in for Unity's Camera: a 2D game's orthographic camera at the origin.
namespace UnityEngine
{
	public class Camera
	{
		public static Camera main = new Camera();

		/// <summary>
		/// Half the view's height in world units.
		/// </summary>
		public float orthographicSize = 5;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unitsPerPixel = 2 * orthographicSize / Screen.height;
			return new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
		}
	}
}
