// Stand-in for Unity's Screen: the window's size in pixels, settable since no window is there.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}
}
