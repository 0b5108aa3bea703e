/*
 * Tests the static offer, requirement and apply logic of Boosters against the boosters that
 * Program.NewBooster builds. Each test instance first rebuilds everything: a fresh GameState, a
 * weapon table with only Gun unlocked, and new components woken through SendMessage. It also gets
 * its own round inputs, which Apply passes by ref. A test may change these statics freely, since
 * the next constructor puts them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Example;
using Product;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;

// Boosters, CoinsSettings and GameState keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public class BoostersTests
	{
		private readonly GameImpl game = new GameImpl();
		private readonly BlobsStack blobsStack = new BlobsStack();
		private readonly DifficultySettings difficulty = new DifficultySettings();

		private readonly HashSet<GameState.Weapon> availableWeapons = new HashSet<GameState.Weapon> { GameState.Weapon.Gun };
		private readonly List<GameState.Weapon> weapons = new List<GameState.Weapon> { GameState.Weapon.Gun };
		private float firstShadowTimer = 3;
		private int startingBlobsNum = 1;

		public BoostersTests()
		{
			GameState.instance = new GameState();
			// WeaponStatus is one static dictionary shared by all tests, so an unlock made in one
			// test, such as Cannon below, must be undone here.
			foreach (GameState.Weapon weapon in Enum.GetValues<GameState.Weapon>())
				GameState.WeaponStatus[weapon] = weapon == GameState.Weapon.Gun ? GameState.ItemStatus.Unlocked : GameState.ItemStatus.Locked;

			blobsStack.blobs = Enumerable.Range(0, 6).Select(i => new GameObject()).ToArray();
			Boosters boosters = new Boosters();
			boosters.boosters = Enum.GetValues<Boosters.ID>().Select(Program.NewBooster).ToArray();
			foreach (MonoBehaviour component in new MonoBehaviour[] { game, blobsStack, difficulty, boosters })
				component.SendMessage("Awake");
		}

		private static bool Requirement(Boosters.ID id)
		{
			// Calls the booster's requirement delegate; for the gift, this call also stamps
			// GiftDate, as GiftIsOfferedOnceALocalDay shows.
			return Boosters.boostersConfig[id].requirement();
		}

		private static void AssertNoClash(List<Boosters.Booster> offer)
		{
			// Equal counts mean no two offered boosters share a type; the loop then checks
			// conflicts, so for example a Weapon booster beside an AllWeapon one fails.
			Assert.Equal(offer.Count, offer.Select(i => i.type).Distinct().Count());
			foreach (Boosters.Booster booster in offer)
				Assert.DoesNotContain(offer, i => booster.conflicts.Contains(i.type));
		}

		[Fact]
		public void OfferHoldsPassingBoostersOfDistinctTypesWithTheGiftFirst()
		{
			// With Shotgun unlocked, its booster fails its requirement, and AllBigGun fails
			// because BigGun stays locked; the offer must hold neither.
			GameState.WeaponStatus[GameState.Weapon.Shotgun] = GameState.ItemStatus.Unlocked;
			bool giftSeen = false;
			for (int i = 0; i < 200; i++)
			{
				// Reset each round so that the gift's once-a-day requirement can pass again;
				// giftSeen needs the gift first in only one of the 200 rounds.
				GameState.instance.GiftDate = default(System.DateTime);
				// A stale pick, which the next assertion expects SelectOfferedBoosters to have
				// cleared.
				Boosters.selectedBoosters.Add(Boosters.boostersConfig[Boosters.ID.BigGun]);
				Boosters.SelectOfferedBoosters();

				List<Boosters.Booster> offer = Boosters.offeredBoosters;
				Assert.Empty(Boosters.selectedBoosters);
				Assert.Equal(Boosters.BOOSTERS_TO_OFFER, offer.Count);
				AssertNoClash(offer);
				Assert.DoesNotContain(offer, b => b.id == Boosters.ID.Shotgun || b.id == Boosters.ID.AllBigGun);
				Assert.DoesNotContain(offer.Skip(1), b => b.id == Boosters.ID.Gift);
				giftSeen |= offer[0].id == Boosters.ID.Gift;
			}
			Assert.True(giftSeen);
		}

		[Fact]
		public void WeaponRequirementsFollowTheWeaponStatus()
		{
			// With only Gun unlocked, a single-weapon booster passes while its weapon is locked,
			// and the All one and MoreWeapons fail; unlocking Cannon flips all three.
			Assert.True(Requirement(Boosters.ID.Cannon));
			Assert.False(Requirement(Boosters.ID.AllCannon));
			Assert.False(Requirement(Boosters.ID.MoreWeapons));

			GameState.WeaponStatus[GameState.Weapon.Cannon] = GameState.ItemStatus.Unlocked;

			Assert.False(Requirement(Boosters.ID.Cannon));
			Assert.True(Requirement(Boosters.ID.AllCannon));
			Assert.True(Requirement(Boosters.ID.MoreWeapons));
		}

		[Theory]
		[InlineData(0, true, true, true)]
		[InlineData(2, true, true, false)]
		[InlineData(4, true, false, false)]
		[InlineData(5, false, false, false)]
		public void StackRequirementsFollowTheBlobs(int blobs, bool plus1, bool plus3, bool plus5)
		{
			// The rows match StackPlusN passing while Blobs + N is at most 5: 2 blobs allow +3 (5)
			// but not +5 (7), and 5 blobs allow none.
			GameState.instance.Blobs = blobs;

			Assert.Equal(plus1, Requirement(Boosters.ID.StackPlus1));
			Assert.Equal(plus3, Requirement(Boosters.ID.StackPlus3));
			Assert.Equal(plus5, Requirement(Boosters.ID.StackPlus5));
		}

		[Fact]
		public void GiftIsOfferedOnceALocalDay()
		{
			GameState.instance.GiftDate = GameState.LocalToday.AddDays(-1);

			Assert.True(Requirement(Boosters.ID.Gift));
			Assert.Equal(GameState.LocalToday, GameState.instance.GiftDate);
			Assert.False(Requirement(Boosters.ID.Gift));
		}

		[Fact]
		public void GiftSkippedForAConflictIsKeptForLater()
		{
			// Makes the gift clash with Weapon boosters; each round then checks that GiftDate
			// moves to today exactly when the gift is offered, so a skipped gift stays available.
			Boosters.boostersConfig[Boosters.ID.Gift].conflicts = new[] { Boosters.Type.Weapon };
			for (int i = 0; i < 200; i++)
			{
				GameState.instance.GiftDate = default(System.DateTime);
				Boosters.SelectOfferedBoosters();

				Assert.Equal(Boosters.offeredBoosters.Any(b => b.id == Boosters.ID.Gift), GameState.instance.GiftDate == GameState.LocalToday);
			}
		}

		[Fact]
		public void UnwrappedGiftTakesSlotZeroWithABoosterThatClashesWithNone()
		{
			int tries = 0;
			do
			{
				GameState.instance.GiftDate = default(System.DateTime);
				Boosters.SelectOfferedBoosters();
			}
			while (Boosters.offeredBoosters[0].id != Boosters.ID.Gift && ++tries < 1000);
			Assert.Equal(Boosters.ID.Gift, Boosters.offeredBoosters[0].id);

			Boosters.Booster unwrapped = Boosters.UnwrapGiftBooter();

			Assert.Same(unwrapped, Boosters.offeredBoosters[0]);
			Assert.NotEqual(Boosters.Type.Gift, unwrapped.type);
			Assert.Equal(Boosters.BOOSTERS_TO_OFFER, Boosters.offeredBoosters.Count);
			AssertNoClash(Boosters.offeredBoosters);
		}

		private void Apply(params Boosters.ID[] ids)
		{
			foreach (Boosters.ID id in ids)
				Boosters.boostersConfig[id].apply(availableWeapons, weapons, ref firstShadowTimer, ref startingBlobsNum);
		}

		[Fact]
		public void WeaponBoostersChangeTheRoundsWeapons()
		{
			Apply(Boosters.ID.Harpoon);
			Assert.Equal(new[] { GameState.Weapon.Gun, GameState.Weapon.Harpoon }, availableWeapons);
			Assert.Equal(new[] { GameState.Weapon.Gun, GameState.Weapon.Harpoon }, weapons);

			// After Harpoon, AllFlamer leaves only Flamer available, empties the weapon list and
			// sets the round's weapon override.
			Apply(Boosters.ID.AllFlamer);
			Assert.Equal(new[] { GameState.Weapon.Flamer }, availableWeapons);
			Assert.Empty(weapons);
			Assert.Equal(GameState.Weapon.Flamer, game.weaponOverride);
		}

		[Fact]
		public void OtherBoostersChangeTheRound()
		{
			GameState.instance.Blobs = 1;

			// Traced: Blobs goes 1 + 3 = 4 with four slots shown, starting blobs 1 + 4 = 5, the
			// chance factor 1 to 1.5, one wave passed, the shadow timer 3 to 1.5, and MoreWeapons
			// adds no weapon.
			Apply(Boosters.ID.DoublePoints, Boosters.ID.StackPlus3, Boosters.ID.StartPlus4, Boosters.ID.MoreWeapons, Boosters.ID.StraightToAction);

			Assert.Equal(2, game.scoreMultiplier);
			Assert.Equal(4, GameState.instance.Blobs);
			Assert.Equal(new[] { true, true, true, true, false, false }, blobsStack.blobs.Select(i => i.activeSelf));
			Assert.Equal(5, startingBlobsNum);
			Assert.Equal(1.5f, game.weaponsChanceFactor);
			Assert.Equal(1, difficulty.wavesPassed);
			Assert.Equal(1.5f, firstShadowTimer);
			Assert.Equal(new[] { GameState.Weapon.Gun }, weapons);
		}
	}
}
