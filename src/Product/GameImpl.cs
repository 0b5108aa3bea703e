using UnityEngine;
using Zaltarex;

namespace Product
{
	/// <summary>
	/// The running round; boosters change its fields before it starts.
	/// </summary>
	public class GameImpl : MonoBehaviour
	{
		public static GameImpl instance;

		public int scoreMultiplier = 1;
		public float weaponsChanceFactor = 1;
		public GameState.Weapon weaponOverride = GameState.Weapon.None;

		protected void Awake()
		{
			instance = this;
		}
	}
}
