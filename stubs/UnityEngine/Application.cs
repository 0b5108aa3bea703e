// Stand-in for Unity's Application: whether this machine has a network.
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public static class Application
	{
		public static NetworkReachability internetReachability
		{
			get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}
	}
}
