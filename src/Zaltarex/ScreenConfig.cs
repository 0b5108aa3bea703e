/*
 * Supplies the screen center and the world-space size of the screen.
 */
using UnityEngine;

namespace Zaltarex
{ 
	public static class ScreenConfig
	{
		/// <summary>
		/// Computed once at class load from integer halves, so a width of 1081 gives 540.
		/// </summary>
		public static readonly Vector2 SCREEN_CENTER = new Vector2(Screen.width / 2, Screen.height / 2);

		private static Vector2 _WORLD_SIZE = Vector2.zero;
		public static Vector2 WORLD_SIZE
		{
			get
			{
				// Zero marks the value as not yet computed; the first read needs Camera.main and
				// caches the result.
				if (_WORLD_SIZE == Vector2.zero)
					_WORLD_SIZE = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
				return _WORLD_SIZE;
			}
		}
	}
}
