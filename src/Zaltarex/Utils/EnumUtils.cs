using System;

namespace Zaltarex.Utils
{
	public static class EnumUtils
	{
		/// <summary>
		/// Every value of the enum T, in declaration order.
		/// </summary>
		public static T[] EnumValues<T>()
		{
			return (T[])Enum.GetValues(typeof(T));
		}
	}
}
