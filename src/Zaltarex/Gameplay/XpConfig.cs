/*
 * Static holder for the nested RewardType enum: Coins, Blobs and GameMode.
 */
using Zaltarex.Social;
using Zaltarex.State;
using UnityEngine;

namespace Zaltarex.Gameplay
{
	public static class XpConfig
	{
		public enum RewardType
		{
			Coins, Blobs, GameMode
		}
	}
}
