// Stand-in for Unity's MonoBehaviour: a plain base class for the scripts' components.
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		/// <summary>
		/// Calls the named method of this component, non-public too, as Unity does; the start and
		/// the tests wake a component with SendMessage("Awake").
		/// </summary>
		public void SendMessage(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
