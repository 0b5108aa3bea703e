/*
 * Hidden tap sequences on this UI rect trigger two test actions. Each has its own counter that
 * advances on a matching tap and resets on any other, so one tap can advance both. Positions are
 * screen pixels measured from the bottom-left.
 */
using UnityEngine;
using System.Collections.Generic;
using Zaltarex;
using Zaltarex.Reporting;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Product
{
	[RequireComponent(typeof(RectTransform))]
	public class Cheats : MonoBehaviour, IPointerClickHandler
	{
		public int clearPurchases = 0;
		public int coins = 0;

		#region IPointerClickHandler implementation
		public void OnPointerClick (PointerEventData e)
		{
			// Three taps in the left fifth, then one in the middle half of the bottom quarter,
			// clear stored transactions, reset shop engagement and log an event.
			if (clearPurchases < 3)
			{
				if (e.position.x < Screen.width * 0.2f)
					clearPurchases++;
				else
					clearPurchases = 0;
			}
			else
			{
				if ((e.position.x > Screen.width * 0.25f) && (e.position.x < Screen.width * 0.75f) && (e.position.y < Screen.height * 0.25f))
				{
					clearPurchases = 0;

					Unibiller.clearTransactions();
					GameState.instance.ShopEngagement = GameState.ShopEngagementType.Stranger;

					Dictionary<string, object> properties = BI.GetDataObject();
					properties["type"] = "ClearTransactions";

					BI.Event("CHEAT", properties);
				}
				else
					clearPurchases = 0;
			}

			// Two taps in the right fifth, one in the left fifth, then one in the middle half of
			// the top quarter add 50000 coins.
			if (coins < 2)
			{
				if (e.position.x > Screen.width * 0.8f)
					coins++;
				else
					coins = 0;
			}
			else if (coins < 3)
			{
				if (e.position.x < Screen.width * 0.2f)
					coins++;
				else
					coins = 0;
			}
			else
			{
				if ((e.position.x > Screen.width * 0.25f) && (e.position.x < Screen.width * 0.75f) && (e.position.y > Screen.height * 0.75f))
				{
					coins = 0;

					GameState.instance.Coins += 50000;

					Dictionary<string, object> properties = BI.GetDataObject();
					properties["type"] = "Coins";

					BI.Event("CHEAT", properties);
				}
				else
					coins = 0;
			}
		}
		#endregion
	}
}
