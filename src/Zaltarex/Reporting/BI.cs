using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Zaltarex.Reporting
{
	/// <summary>
	/// Reports analytics events under BIConfig.IRON_TABLE. The analytics server can't be had, so
	/// each event goes out as one line through Debug.Log.
	/// </summary>
	public static class BI
	{
		/// <summary>
		/// A new property map for one event.
		/// </summary>
		public static Dictionary<string, object> GetDataObject()
		{
			return new Dictionary<string, object>();
		}

		public static void Event(string eventName, Dictionary<string, object> properties)
		{
			Debug.Log(BIConfig.IRON_TABLE + " " + eventName + " " + string.Join(", ", properties.Select(i => i.Key + "=" + i.Value)));
		}
	}
}
