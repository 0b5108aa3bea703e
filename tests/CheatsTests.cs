/*
 * Drives Cheats through Program.Tap, with taps given as screen fractions, and checks both
 * sequences. Three left taps then bottom middle clear Unibiller's transactions; two right taps,
 * one left, then top middle add 50000 coins. Each test starts from a fresh GameState and one
 * stored transaction, so a clear shows.
 */
using System;
using System.IO;
using Example;
using Product;
using UnityEngine;
using Xunit;
using Zaltarex;

namespace Game.Tests
{
	public class CheatsTests
	{
		private static readonly Vector2 Left = new Vector2(0.1f, 0.5f);
		private static readonly Vector2 Right = new Vector2(0.9f, 0.5f);
		private static readonly Vector2 BottomMiddle = new Vector2(0.5f, 0.1f);
		private static readonly Vector2 TopMiddle = new Vector2(0.5f, 0.9f);

		private readonly Cheats cheats = new Cheats();

		public CheatsTests()
		{
			GameState.instance = new GameState();
			Unibiller.transactions.Clear();
			Unibiller.transactions.Add("bought");
			cheats.SendMessage("Awake");
		}

		/// <summary>
		/// Taps at points given as fractions of the screen, and gives what was logged.
		/// </summary>
		private string Tap(params Vector2[] points)
		{
			TextWriter console = Console.Out;
			StringWriter log = new StringWriter();
			// Standard output is captured to read the CHEAT line, and it is restored in finally
			// even if a tap throws.
			Console.SetOut(log);
			try
			{
				Program.Tap(cheats, points);
			}
			finally
			{
				Console.SetOut(console);
			}
			return log.ToString();
		}

		[Fact]
		public void ThreeLeftTapsThenBottomMiddleClearPurchases()
		{
			string log = Tap(Left, Left, Left, BottomMiddle);

			Assert.Empty(Unibiller.transactions);
			Assert.Equal(GameState.ShopEngagementType.Stranger, GameState.instance.ShopEngagement);
			Assert.Contains("CHEAT type=ClearTransactions", log);
			Assert.Equal(0, GameState.instance.Coins);
		}

		[Fact]
		public void TwoRightTapsOneLeftThenTopMiddleAddCoins()
		{
			string log = Tap(Right, Right, Left, TopMiddle);

			Assert.Equal(50000, GameState.instance.Coins);
			Assert.Contains("CHEAT type=Coins", log);
			Assert.Single(Unibiller.transactions);
		}

		[Fact]
		public void TapOutOfPlaceResetsTheSequence()
		{
			// Each call is one tap off a sequence; the same Cheats takes all four calls, so none
			// of them may complete a sequence left over from the call before.
			string log = Tap(Left, Left, Right, Left, BottomMiddle);
			log += Tap(Left, Left, Left, TopMiddle, BottomMiddle);
			log += Tap(Right, Left, Left, TopMiddle);
			log += Tap(Right, Right, Right, TopMiddle);

			Assert.Single(Unibiller.transactions);
			Assert.Equal(0, GameState.instance.Coins);
			Assert.DoesNotContain("CHEAT", log);
		}
	}
}
