/*
 * Keeps the player's state in memory only: one shared GameState instance, which can be replaced
 * through its public static field, and a static weapon-status table that can be edited but not
 * swapped. Tests reset both before each case, because state lingers between tests.
 */
using System.Collections.Generic;

namespace Zaltarex
{
	/// <summary>
	/// The player's state, kept in memory.
	/// </summary>
	public class GameState
	{
		public enum Weapon
		{
			None,
			Gun,
			BigGun,
			Shotgun,
			Harpoon,
			Flamer,
			Cannon
		}

		public enum ItemStatus
		{
			Locked,
			Unlocked
		}

		/// <summary>
		/// Stranger is the only value and also the default, so a fresh GameState already reports
		/// Stranger.
		/// </summary>
		public enum ShopEngagementType
		{
			Stranger
		}

		public enum GameMode
		{
			Normal,
			Survival,
			Parasite
		}

		public enum Gender
		{
			Male
		}

		public static GameState instance = new GameState();

		/// <summary>
		/// Gun is usable from the start; every other weapon starts locked.
		/// </summary>
		public static readonly Dictionary<Weapon, ItemStatus> WeaponStatus = new Dictionary<Weapon, ItemStatus>()
		{
			{ Weapon.None, ItemStatus.Locked },
			{ Weapon.Gun, ItemStatus.Unlocked },
			{ Weapon.BigGun, ItemStatus.Locked },
			{ Weapon.Shotgun, ItemStatus.Locked },
			{ Weapon.Harpoon, ItemStatus.Locked },
			{ Weapon.Flamer, ItemStatus.Locked },
			{ Weapon.Cannon, ItemStatus.Locked }
		};

		/// <summary>
		/// DateTime.Today gives the local date at midnight and is read anew on each call.
		/// </summary>
		public static System.DateTime LocalToday
		{
			get { return System.DateTime.Today; }
		}

		public int Coins { get; set; }

		public int Blobs { get; set; }

		public System.DateTime GiftDate { get; set; }

		public ShopEngagementType ShopEngagement { get; set; }
	}
}
