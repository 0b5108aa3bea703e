/*
 * Defines the run boosters, indexes them when the component wakes, and chooses which ones to offer
 * before a game. Awake maps the inspector array by ID and attaches requirement and apply delegates
 * to those same objects, which offer selection then reads. SelectOfferedBoosters draws a fresh
 * offer of up to three with no clashing types, and UnwrapGiftBooter swaps the gift for a newly
 * drawn booster. All shared state is static, so Awake must run before any static call.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using List = System.Collections.Generic.List<Product.Boosters.Booster>;
using HashSet = System.Collections.Generic.HashSet<Product.Boosters.Type>;
using Dictionary = System.Collections.Generic.Dictionary<Product.Boosters.ID, Product.Boosters.Booster>;
using AvailableWeaponsSet = System.Collections.Generic.HashSet<Zaltarex.GameState.Weapon>;
using WeaponsList = System.Collections.Generic.List<Zaltarex.GameState.Weapon>;
using Zaltarex;
using Zaltarex.Reporting;
using Zaltarex.Extensions.Generic;
using Zaltarex.Collections;
using Zaltarex.Extensions.Linq;
using Zaltarex.Language;
using Zaltarex.Utils;
using Heyzap;

namespace Product
{
	public class Boosters : MonoBehaviour
	{
		/// <summary>
		/// One configurable booster: requirement decides whether it may be offered now, apply
		/// changes the run setup, and conflicts lists types it cannot be offered alongside.
		/// CompareTo orders boosters by ID value alone.
		/// </summary>
		[Serializable]
		public class Booster : IComparable<Booster>
		{
			public ID id;
			public Type type;
			public Sprite image;
			public uint price;
			public Type[] conflicts;
			public Func<bool> requirement;
			public ApplyBoosterDelegate apply;

			#region IComparable implementation
			public int CompareTo (Booster other)
			{
				return id.CompareTo(other.id);
			}
			#endregion
		}

		public enum ID
		{
			Gift                      = 1,
			DoublePoints              = 2,
			BigGun                    = 3,
			Shotgun                   = 4,
			Harpoon                   = 5,
			Flamer                    = 6,
			AllBigGun                 = 7,
			AllShotgun                = 8,
			AllHarpoon                = 9,
			AllFlamer                 = 10,
			StackPlus1                = 11,
			StackPlus3                = 12,
			StackPlus5                = 13,
			StartPlus1                = 14,
			StartPlus2                = 15,
			StartPlus4                = 16,
			MoreWeapons               = 17,
			StraightToAction          = 18,
			Cannon                    = 19,
			AllCannon                 = 20,
		}

		/// <summary>
		/// Types act as conflict keys: at most one offered booster per type, and each chosen
		/// booster's conflicts array also bars those types.
		/// </summary>
		public enum Type
		{
			Gift                      = 1,
			Weapon                    = 2,
			AllWeapon                 = 3,
			Stack                     = 4,
			Blobs                     = 5,
			Points                    = 6,
			WeaponChance              = 7,
			Difficulty                = 8,
		}

		public const int BOOSTERS_TO_OFFER = 3;

		public static List offeredBoosters = new List(BOOSTERS_TO_OFFER);
		public static List selectedBoosters = new List(BOOSTERS_TO_OFFER);

		/// <summary>
		/// Holds the same objects as the instance's boosters array, so delegates set through it are
		/// seen during selection; a duplicate ID keeps only its last entry.
		/// </summary>
		public static Dictionary boostersConfig = new Dictionary();

		/// <summary>
		/// The ref parameters let a booster change the caller's first shadow timer and starting
		/// blob count in place.
		/// </summary>
		public delegate void ApplyBoosterDelegate(AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum);

		private static Boosters instance; 

		public Sprite[] _brokenImages;
		public static Sprite[] brokenImages;

		public Booster[] boosters;

		/// <summary>
		/// Every ID looked up below must appear in the boosters array, or the indexer throws
		/// KeyNotFoundException and the remaining setup is skipped.
		/// </summary>
		protected void Awake()
		{
			instance = this;

			foreach (Booster i in boosters)
				boostersConfig[i.id] = i;

			brokenImages = _brokenImages;

			// Records today's local date as soon as it passes, so this returns true at most once
			// per local day.
			boostersConfig[ID.Gift].requirement = () => 
			{ 
				if (GameState.LocalToday != GameState.instance.GiftDate)
				{
					GameState.instance.GiftDate = GameState.LocalToday;
					return true; 
				}

				return false;
			};

			DefineWeaponBooster( boostersConfig[ID.BigGun],  GameState.Weapon.BigGun );
			DefineWeaponBooster( boostersConfig[ID.Shotgun], GameState.Weapon.Shotgun );
			DefineWeaponBooster( boostersConfig[ID.Harpoon], GameState.Weapon.Harpoon );
			DefineWeaponBooster( boostersConfig[ID.Flamer],  GameState.Weapon.Flamer );
			DefineWeaponBooster( boostersConfig[ID.Cannon],  GameState.Weapon.Cannon );

			DefineAllWeaponBooster( boostersConfig[ID.AllBigGun], GameState.Weapon.BigGun );
			DefineAllWeaponBooster( boostersConfig[ID.AllShotgun], GameState.Weapon.Shotgun );
			DefineAllWeaponBooster( boostersConfig[ID.AllHarpoon], GameState.Weapon.Harpoon );
			DefineAllWeaponBooster( boostersConfig[ID.AllFlamer], GameState.Weapon.Flamer );
			DefineAllWeaponBooster( boostersConfig[ID.AllCannon], GameState.Weapon.Cannon );

			boostersConfig[ID.DoublePoints].apply                 = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => { GameImpl.instance.scoreMultiplier = 2; };

			// Smaller stacks allow bigger boosts: with 2 blobs both +1 (needs 4 or fewer) and +3
			// (needs 2 or fewer) pass, while +5 needs exactly 0.
			boostersConfig[ID.StackPlus1].requirement             = () => GameState.instance.Blobs <= 4;
			boostersConfig[ID.StackPlus3].requirement             = () => GameState.instance.Blobs <= 2;
			boostersConfig[ID.StackPlus5].requirement             = () => GameState.instance.Blobs == 0;

			boostersConfig[ID.StackPlus1].apply                   = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => { GameState.instance.Blobs++; UI.BlobsStack.Fill(); };
			boostersConfig[ID.StackPlus3].apply                   = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => { GameState.instance.Blobs += 3; UI.BlobsStack.Fill(); };
			boostersConfig[ID.StackPlus5].apply                   = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => { GameState.instance.Blobs += 5; UI.BlobsStack.Fill(); };

			boostersConfig[ID.StartPlus1].apply                   = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => startingBlobsNum += 1;
			boostersConfig[ID.StartPlus2].apply                   = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => startingBlobsNum += 2;
			boostersConfig[ID.StartPlus4].apply                   = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => startingBlobsNum += 4;

			// Passes when at least one weapon other than None and Gun is not locked.
			boostersConfig[ID.MoreWeapons].requirement            = () => { foreach (GameState.Weapon i in EnumUtils.EnumValues<GameState.Weapon>()) if ((i != GameState.Weapon.None) && (i != GameState.Weapon.Gun) && (GameState.WeaponStatus[i] != GameState.ItemStatus.Locked)) return true; return false; };
			boostersConfig[ID.MoreWeapons].apply                  = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => GameImpl.instance.weaponsChanceFactor = 1.5f;

			// Moves difficulty with JumpToAfterWave(1) and sets the caller's first shadow timer to
			// 1.5.
			boostersConfig[ID.StraightToAction].apply             = (AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) => { DifficultySettings.JumpToAfterWave(1); firstShadowTimer = 1.5f; } ;
		}

		public static void ClearSelectedBoosters()
		{
			selectedBoosters.Clear();
		}

		public static void SelectOfferedBoosters()
		{
			ClearSelectedBoosters();
			offeredBoosters.Clear();

			// An empty conflict set means the new offer depends only on current requirements and
			// the shuffle.
			HashSet conflicts = new HashSet();

			_SelectOfferedBoosters(conflicts);
		}

		/// <summary>
		/// Replaces the gift at index 0 with a booster that clashes with none of the current
		/// offers. For [Gift, A, B]: the set gets all three types and their conflicts, removing
		/// Gift leaves [A, B], selection appends C, and moving C forward gives [C, A, B]. The offer
		/// list must not be empty, or RemoveAt(0) throws.
		/// </summary>
		public static Booster UnwrapGiftBooter()
		{
			HashSet conflicts = new HashSet();

			// Collected before the gift is removed, so the gift's own type keeps another gift from
			// being drawn.
			foreach (Booster i in offeredBoosters)
			{
				conflicts.Add(i.type);
				conflicts.UnionWith(i.conflicts);
			}

			offeredBoosters.RemoveAt(0);

			_SelectOfferedBoosters(conflicts);

			Booster newBooster = offeredBoosters[offeredBoosters.Count - 1];

			offeredBoosters.RemoveAt(offeredBoosters.Count - 1);

			offeredBoosters.Insert(0, newBooster);

			return newBooster;
		}

		/// <summary>
		/// Adds boosters until three are offered or the array runs out, extending the caller's
		/// conflict set as it goes; each conflicts array must be non-null, since Intersect and
		/// UnionWith throw on null.
		/// </summary>
		private static void _SelectOfferedBoosters(HashSet conflicts)
		{
			// Shuffling the shared array changes which eligible boosters are reached first on each
			// call.
			instance.boosters.Shuffle();

			for (int i = 0; i < instance.boosters.Length && offeredBoosters.Count < BOOSTERS_TO_OFFER; i++)
			{
				Booster booster = instance.boosters[i];

				if (conflicts.Contains(booster.type))
					continue;

				// Also rejects a booster whose own conflict list names a type already offered or
				// barred.
				if (conflicts.Intersect(booster.conflicts).Any())
					continue;

				// Requirements run after conflict checks, so the gift's date is recorded only when
				// the gift is offered.
				if ((booster.requirement != null) && !booster.requirement())
					continue;

				// Keeps any gift at index 0, which UnwrapGiftBooter relies on; a gift picked first
				// lands there anyway.
				if ((booster.id == ID.Gift) && (offeredBoosters.Count > 0))
					offeredBoosters.Insert(0, booster);
				else
					offeredBoosters.Add(booster);

				// Recording both the type and its conflicts stops later picks in this call from
				// clashing.
				conflicts.Add(booster.type);
				conflicts.UnionWith(booster.conflicts);
			}
		}

		private static void DefineWeaponBooster(Booster boosterConfig, GameState.Weapon weapon)
		{
			// Offered only while the weapon is still locked; applying it adds the weapon for this
			// run.
			boosterConfig.requirement = () => GameState.WeaponStatus[weapon] == GameState.ItemStatus.Locked;
			boosterConfig.apply       = delegate(AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) { ApplyWeaponBooster(weapon, availableWeapons, weapons); };
		}			

		private static void DefineAllWeaponBooster(Booster boosterConfig, GameState.Weapon weapon)
		{
			// Needs the weapon unlocked; applying it makes that weapon the only available one,
			// empties the weapons list and sets it as the override.
			boosterConfig.requirement = () => GameState.WeaponStatus[weapon] != GameState.ItemStatus.Locked;
			boosterConfig.apply       = delegate(AvailableWeaponsSet availableWeapons, WeaponsList weapons, ref float firstShadowTimer, ref int startingBlobsNum) { ApplyAllWeaponBooster(weapon, availableWeapons, weapons); };
		}			

		private static void ApplyWeaponBooster(GameState.Weapon weapon, AvailableWeaponsSet availableWeapons, WeaponsList weapons)
		{
			availableWeapons.Add(weapon);
			weapons.Add(weapon);
		}

		private static void ApplyAllWeaponBooster(GameState.Weapon weapon, AvailableWeaponsSet availableWeapons, WeaponsList weapons)
		{
			availableWeapons.Clear();
			weapons.Clear();

			availableWeapons.Add(weapon);

			GameImpl.instance.weaponOverride = weapon;
		}
	}
}
