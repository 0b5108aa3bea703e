/*
 * Holds the game namespace string and the iTunes app ID as compile-time constants.
 */
using UnityEngine;
using Zaltarex.Advertising;
using Zaltarex.Audio;
using Zaltarex.State;
using Zaltarex.Utils;

namespace Zaltarex
{
	public static class ZaltarexConfig
	{
		public const string GAME_NAMESPACE = "com.zaltarex.hopelessspace";
		public const string GAME_ITUNES_ID = "YOUR_ITUNES_APP_ID";
	}
}
