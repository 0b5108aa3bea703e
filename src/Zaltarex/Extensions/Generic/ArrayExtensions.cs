/*
 * Shuffles an array in place, using one Random shared by every call.
 */
using System;

namespace Zaltarex.Extensions.Generic
{
	public static class ArrayExtensions
	{
		private static readonly Random random = new Random();

		/// <summary>
		/// Shuffles the array in place (Fisher-Yates).
		/// </summary>
		public static void Shuffle<T>(this T[] array)
		{
			for (int i = array.Length - 1; i > 0; i--)
			{
				// j lies in 0..i, so an item may stay put.
				int j = random.Next(i + 1);
				T swap = array[i];
				array[i] = array[j];
				array[j] = swap;
			}
		}
	}
}
