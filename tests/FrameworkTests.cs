/*
 * Checks small Zaltarex utilities: DuckCopyTo, Clamp, comma grouping regardless of culture, and
 * the screen geometry in ScreenConfig.
 */
using System.Globalization;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Utils;

namespace Game.Tests
{
	public class FrameworkTests
	{
		private class Source
		{
			public string Name { get; set; }
			public int Count { get; set; }
			public long Size { get; set; }
			public string Tag { get; set; }
			internal string Note { get; set; }
		}

		/// <summary>
		/// Each property is one case: Name copies despite its private setter, Count matches, Size
		/// differs in type and so stays 0, Tag has no setter, and Source's Note is internal and so
		/// is not read.
		/// </summary>
		private class Destination
		{
			private string Name { get; set; }
			public int Count { get; set; }
			public int Size { get; set; }
			public string Tag { get { return "fixed"; } }
			public string Note { get; set; }
			public string CopiedName { get { return Name; } }
		}

		[Fact]
		public void DuckCopyToCopiesOnlyMatchingWritableProperties()
		{
			Source source = new Source { Name = "blob", Count = 3, Size = 7, Tag = "new", Note = "hidden" };
			Destination destination = new Destination();

			source.DuckCopyTo(destination);

			Assert.Equal("blob", destination.CopiedName);
			Assert.Equal(3, destination.Count);
			Assert.Equal(0, destination.Size);
			Assert.Equal("fixed", destination.Tag);
			Assert.Null(destination.Note);
		}

		[Fact]
		public void ClampKeepsTheFirstCharacters()
		{
			Assert.Equal("blo", "blobs".Clamp(3));
			Assert.Equal("bl", "bl".Clamp(3));
		}

		[Fact]
		public void NumbersAreCommaDelimitedWhateverTheCulture()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// German groups digits with dots, so "1,234,567" proves the culture is ignored.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				Assert.Equal("1,234,567", Utilities.ToCommaDelimitedString(1234567));
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ScreenGeometryComesFromTheScreenAndTheMainCamera()
		{
			float size = Camera.main.orthographicSize;

			Assert.Equal(new Vector2(Screen.width / 2, Screen.height / 2), ScreenConfig.SCREEN_CENTER);
			Vector2 world = ScreenConfig.WORLD_SIZE;
			// With the stub's 720 by 1280 screen and size 5, x = 5 * 720 / 1280 = 2.8125 and y =
			// 5.
			Assert.Equal(size * Screen.width / Screen.height, world.x, 3);
			Assert.Equal(size, world.y, 3);

			// Doubling the camera size leaves WORLD_SIZE as first read, so the value is kept
			// rather than recomputed; finally restores the shared camera.
			Camera.main.orthographicSize = 2 * size;
			try
			{
				Assert.Equal(world, ScreenConfig.WORLD_SIZE);
			}
			finally
			{
				Camera.main.orthographicSize = size;
			}
		}
	}
}
