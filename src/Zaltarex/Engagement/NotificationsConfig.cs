/*
 * Holds two notification ID constants, 1 and 2, with different values.
 */
using Zaltarex.State;
using UnityEngine;
using Zaltarex.DateTime;

namespace Zaltarex.Engagement
{
	public static class NotificationsConfig
	{
		public const int COME_BACK_DAY_ID = 1;
		public const int COME_BACK_WEEK_ID = 2;
	}
}
