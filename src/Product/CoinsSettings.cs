/*
 * Holds per-game-mode coin reward amounts set in the inspector. Awake indexes them by mode and
 * drops the array; SelectGameMode then exposes one mode's values through the static parameters
 * field.
 */
using UnityEngine;
using System.Collections.Generic;
using Zaltarex;

namespace Product
{
	public class CoinsSettings : MonoBehaviour
	{
		[System.Serializable]
		public class GameModeSettings
		{
			public GameState.GameMode gameMode;
			public int blobJoined;
			public int blobSaved;
			public int monsterKilled;
			public int streak3;
			public int streak4;
			public int streak5;
		}

		private static Dictionary<GameState.GameMode, GameModeSettings> settings = new Dictionary<GameState.GameMode, GameModeSettings>();

		public GameModeSettings[] _settings;

		public static GameModeSettings parameters;

		public static void SelectGameMode(GameState.GameMode gameMode)
		{
			// Throws KeyNotFoundException for a mode missing from the inspector list; a duplicate
			// mode keeps its last entry.
			parameters = settings[gameMode];
		}

		protected void Awake()
		{
			foreach (GameModeSettings i in _settings)
				settings[i.gameMode] = i;

			_settings = null;
		}
	}
}
