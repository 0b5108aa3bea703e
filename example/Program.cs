using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Product;
using Product.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Zaltarex;
using Zaltarex.Utils;

namespace Example
{
	/// <summary>
	/// The start: does the engine's part. It creates the scene's components with their inspector
	/// values, wakes them, and calls the jobs as the game's menus would; given a URL, it loads it
	/// as a text and as an image.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			GameImpl game = new GameImpl();
			BlobsStack blobsStack = new BlobsStack();
			blobsStack.blobs = Enumerable.Range(0, 6).Select(i => new GameObject()).ToArray();
			foreach (GameObject blob in blobsStack.blobs)
				blob.SetActive(false);
			Boosters boosters = new Boosters();
			boosters.boosters = Enum.GetValues<Boosters.ID>().Select(NewBooster).ToArray();
			CoinsSettings coinsSettings = new CoinsSettings();
			coinsSettings._settings = Enum.GetValues<GameState.GameMode>().Select(NewGameModeSettings).ToArray();
			DifficultySettings difficulty = new DifficultySettings();
			Cheats cheats = new Cheats();

			foreach (MonoBehaviour component in new MonoBehaviour[] { game, blobsStack, boosters, coinsSettings, difficulty, cheats })
				component.SendMessage("Awake");

			CoinsSettings.SelectGameMode(GameState.GameMode.Survival);
			CoinsSettings.GameModeSettings coins = CoinsSettings.parameters;
			Console.WriteLine("Coins for " + coins.gameMode + ": blob joined " + coins.blobJoined + ", blob saved " + coins.blobSaved + ", monster killed " + coins.monsterKilled + ", streaks " + coins.streak3 + "/" + coins.streak4 + "/" + coins.streak5);

			Boosters.SelectOfferedBoosters();
			Console.WriteLine("Offered: " + string.Join(", ", Boosters.offeredBoosters.Select(i => i.id)));
			if (Boosters.offeredBoosters[0].id == Boosters.ID.Gift)
			{
				Console.WriteLine("Gift unwrapped: " + Boosters.UnwrapGiftBooter().id);
				Console.WriteLine("Offered: " + string.Join(", ", Boosters.offeredBoosters.Select(i => i.id)));
			}

			HashSet<GameState.Weapon> availableWeapons = new HashSet<GameState.Weapon> { GameState.Weapon.Gun };
			List<GameState.Weapon> weapons = new List<GameState.Weapon> { GameState.Weapon.Gun };
			float firstShadowTimer = 3;
			int startingBlobsNum = 1;
			foreach (Boosters.Booster booster in Boosters.offeredBoosters.Where(i => i.apply != null))
				booster.apply(availableWeapons, weapons, ref firstShadowTimer, ref startingBlobsNum);
			Console.WriteLine("Round: available weapons " + string.Join(", ", availableWeapons) + "; weapons " + string.Join(", ", weapons) + "; starting blobs " + startingBlobsNum + "; first shadow timer " + firstShadowTimer);
			Console.WriteLine("Game: score multiplier " + game.scoreMultiplier + ", weapons chance factor " + game.weaponsChanceFactor + ", weapon override " + game.weaponOverride + "; blobs " + GameState.instance.Blobs + " (" + blobsStack.blobs.Count(i => i.activeSelf) + " shown); waves passed " + difficulty.wavesPassed);

			// Three taps at the left edge, then one in the bottom middle.
			Tap(cheats, new Vector2(0.1f, 0.5f), new Vector2(0.1f, 0.5f), new Vector2(0.1f, 0.5f), new Vector2(0.5f, 0.1f));
			Console.WriteLine("Shop engagement: " + GameState.instance.ShopEngagement);
			// Two taps at the right edge, one at the left edge, then one in the top middle.
			Tap(cheats, new Vector2(0.9f, 0.5f), new Vector2(0.9f, 0.5f), new Vector2(0.1f, 0.5f), new Vector2(0.5f, 0.9f));
			Console.WriteLine("Coins: " + GameState.instance.Coins);

			if (args.Length > 0)
			{
				RunCoroutine(WWWUtils.LoadTextEnumerator(args[0], text => Console.WriteLine("Text: " + text)));
				RunCoroutine(WWWUtils.LoadImageEnumerator(args[0], texture => Console.WriteLine("Image: " + texture)));
				Console.WriteLine("Image loaded: " + WWWUtils.isImageLoaded(args[0]));
			}
		}

		/// <summary>
		/// A booster as the inspector holds it: its Type follows its id, and weapon and all-weapon
		/// boosters conflict with each other.
		/// </summary>
		public static Boosters.Booster NewBooster(Boosters.ID id)
		{
			string name = id.ToString();
			Boosters.Booster booster = new Boosters.Booster();
			booster.id = id;
			booster.type = id == Boosters.ID.Gift ? Boosters.Type.Gift
				: id == Boosters.ID.DoublePoints ? Boosters.Type.Points
				: id == Boosters.ID.MoreWeapons ? Boosters.Type.WeaponChance
				: id == Boosters.ID.StraightToAction ? Boosters.Type.Difficulty
				: name.StartsWith("All") ? Boosters.Type.AllWeapon
				: name.StartsWith("StackPlus") ? Boosters.Type.Stack
				: name.StartsWith("StartPlus") ? Boosters.Type.Blobs
				: Boosters.Type.Weapon;
			booster.price = id == Boosters.ID.Gift ? 0u : 250u * (uint)booster.type;
			booster.conflicts = booster.type == Boosters.Type.Weapon ? new[] { Boosters.Type.AllWeapon }
				: booster.type == Boosters.Type.AllWeapon ? new[] { Boosters.Type.Weapon }
				: new Boosters.Type[0];
			return booster;
		}

		private static CoinsSettings.GameModeSettings NewGameModeSettings(GameState.GameMode mode)
		{
			int factor = (int)mode + 1;
			CoinsSettings.GameModeSettings settings = new CoinsSettings.GameModeSettings();
			settings.gameMode = mode;
			settings.blobJoined = 5 * factor;
			settings.blobSaved = 10 * factor;
			settings.monsterKilled = 2 * factor;
			settings.streak3 = 20 * factor;
			settings.streak4 = 40 * factor;
			settings.streak5 = 80 * factor;
			return settings;
		}

		/// <summary>
		/// Taps at points given as fractions of the screen's width and height.
		/// </summary>
		public static void Tap(Cheats cheats, params Vector2[] points)
		{
			foreach (Vector2 point in points)
				cheats.OnPointerClick(new PointerEventData { position = new Vector2(point.x * Screen.width, point.y * Screen.height) });
		}

		/// <summary>
		/// Steps a coroutine to its end, as Unity's runner does.
		/// </summary>
		public static void RunCoroutine(IEnumerator coroutine)
		{
			while (coroutine.MoveNext())
			{
			}
		}
	}
}
