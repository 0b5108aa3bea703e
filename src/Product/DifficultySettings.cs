using UnityEngine;

namespace Product
{
	/// <summary>
	/// How far the round's difficulty has come, counted in waves passed.
	/// </summary>
	public class DifficultySettings : MonoBehaviour
	{
		private static DifficultySettings instance;

		public int wavesPassed;

		protected void Awake()
		{
			instance = this;
		}

		public static void JumpToAfterWave(int wave)
		{
			instance.wavesPassed = wave;
		}
	}
}
