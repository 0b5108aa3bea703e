/*
 * Holds cross-promotion media addresses: one movie, plus an image and a click-through target for
 * each promotion type, looked up by the Type enum below.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Zaltarex.Advertising
{
	public static class CrossPromoConfig
	{
		public const string CROSS_PROMO_MOVIE_URL = "http://promo.example/games/hopelessspace/cp/movie.ogv";

		public static readonly Dictionary<Type, string> CROSS_PROMO_IMAGE_URLS = new Dictionary<Type, string>()
		{
			{ Type.Button, "http://promo.example/games/hopelessspace/cp/button.png" },
			{ Type.Popup, "http://promo.example/games/hopelessspace/cp/popup.png" },
			{ Type.Exit, "http://promo.example/games/hopelessspace/cp/exit.png" }
		};

		public static readonly Dictionary<Type, string> CROSS_PROMO_TARGET_URLS = new Dictionary<Type, string>()
		{
			{ Type.Button, "http://promo.example/games/hopelessspace/cp/buttontarget.html" },
			{ Type.Popup, "http://promo.example/games/hopelessspace/cp/popuptarget.html" },
			{ Type.Exit, "http://promo.example/games/hopelessspace/cp/exittarget.html" }
		};

		/// <summary>
		/// Every value has an entry in both tables above; a new value needs both entries, or
		/// indexing by it throws KeyNotFoundException.
		/// </summary>
		public enum Type
		{
			Button,
			Popup,
			Exit
		}
	}
}
