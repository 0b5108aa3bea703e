/*
 * Checks the static lookup in CoinsSettings. Once a CoinsSettings with its _settings array is
 * woken, SelectGameMode puts that mode's entry in CoinsSettings.parameters, and a mode with no
 * entry throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Product;
using Xunit;
using Zaltarex;

namespace Game.Tests
{
	public class CoinsSettingsTests
	{
		private static CoinsSettings.GameModeSettings Entry(GameState.GameMode mode, int blobSaved)
		{
			return new CoinsSettings.GameModeSettings { gameMode = mode, blobSaved = blobSaved };
		}

		[Fact]
		public void SelectGameModeGivesThatModesLastEntry()
		{
			CoinsSettings coinsSettings = new CoinsSettings();
			// Normal appears twice, so the Normal check expects 3, the later entry, not 1.
			coinsSettings._settings = new[] { Entry(GameState.GameMode.Normal, 1), Entry(GameState.GameMode.Survival, 2), Entry(GameState.GameMode.Normal, 3) };
			coinsSettings.SendMessage("Awake");

			CoinsSettings.SelectGameMode(GameState.GameMode.Survival);
			Assert.Equal(2, CoinsSettings.parameters.blobSaved);
			CoinsSettings.SelectGameMode(GameState.GameMode.Normal);
			Assert.Equal(3, CoinsSettings.parameters.blobSaved);
		}

		[Fact]
		public void ModeWithNoEntryThrows()
		{
			// No test gives Parasite an entry.
			Assert.Throws<KeyNotFoundException>(() => CoinsSettings.SelectGameMode(GameState.GameMode.Parasite));
		}
	}
}
