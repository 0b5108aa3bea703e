namespace Zaltarex.Social
{
	public static class SocialConfig
	{
		public const string DEFAULT_LEADERBOARD = "YOUR_LEADERBOARD_ID";
        
        // Leaderboards and achievements classes have lists of parameters for each achievement/leaderboard.
        // Those parameters are in the exact same order as this enum, so please add new achievements/leaderboard to the enum before altering those classes.
        // New Achievements/Leaderboards must be added to the END of those lists otherwise everything will fall apart.
		public enum Achievement
		{
			/// <summary>
			/// Values count from 0 in this order, so FirstKill is 0 and KillArmor500 is entry 10 in
			/// the parameter lists.
			/// </summary>
			FirstKill, FirstFriendKill, Coins100K, FirstSave, Stack5, Stack6, DoubleKill, Kill1K, Kill5K,
			Kill10K, KillArmor500
		}
	}
}
