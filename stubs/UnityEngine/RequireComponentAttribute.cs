// Stand-in for Unity's RequireComponent attribute.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute
	{
		/// <summary>
		/// This stub drops the required type, while Unity keeps it in m_Type0.
		/// </summary>
		public RequireComponentAttribute(Type requiredComponent)
		{
		}
	}
}
