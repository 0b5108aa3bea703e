/*
 * Collects constant settings for the ad networks in use: a video reward amount, network IDs and
 * keys, a target audience gender, and per-placement static ad unit tables keyed by the Placement
 * enum.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex.Advertising
{
	public static class AdsConfig
	{
		public const int VIDEO_AD_REWARD_AMOUNT = 1500;

		public const string UNITY_ADS_GAME_ID = "YOUR_UNITY_ADS_GAME_ID";
		public const string UNITY_ADS_REWARDED_ZONE_ID = "rewardedVideoZone";
		public const string UNITY_ADS_VIDEO_ZONE_ID = "defaultZone";

		public const string VUNGLE_GAME_ID_ANDROID = "YOUR_VUNGLE_ANDROID_APP_ID";
		public const string VUNGLE_GAME_ID_IOS = "YOUR_VUNGLE_IOS_APP_ID";

		public const string SUPERSONIC_APPLICATION_KEY = "YOUR_SUPERSONIC_APPLICATION_KEY";

		public const GameState.Gender TARGET_AUDIENCE_GENDER = GameState.Gender.Male;

		public enum Placement
		{
			GameOver,
			Exit
		}

		/// <summary>
		/// Both MoPub tables start empty, so indexing them by a Placement throws
		/// KeyNotFoundException while they hold no entry.
		/// </summary>
		public static readonly Dictionary<Placement, string> MOPUB_STATIC_AD_UNITS = new Dictionary<Placement, string>();
		public static readonly Dictionary<Placement, string> MOPUB_TABLET_STATIC_AD_UNITS = new Dictionary<Placement, string>();

		public const string PUBLISHER_IQ_ACCOUNT_ID = "YOUR_PUBLISHER_IQ_ACCOUNT_ID";
		/// <summary>
		/// Has an entry for both Placement values, so indexing it cannot miss.
		/// </summary>
		public static readonly Dictionary<Placement, string> PUBLISHER_IQ_STATIC_AD_UNITS = new Dictionary<Placement, string>()
		{
			{ Placement.GameOver, "YOUR_PUBLISHER_IQ_GAME_OVER_AD_UNIT" },
			{ Placement.Exit, "YOUR_PUBLISHER_IQ_EXIT_AD_UNIT" }
		};
	}
}
