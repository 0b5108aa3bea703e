/*
 * Declares one compile-time string constant, IRON_TABLE, in the reporting namespace.
 */
using UnityEngine;
using Zaltarex.Social;
using Zaltarex.State;

namespace Zaltarex.Reporting
{
	public static class BIConfig
	{
		public const string IRON_TABLE = "zaltarex.hopelessspace_events";
	}
}
