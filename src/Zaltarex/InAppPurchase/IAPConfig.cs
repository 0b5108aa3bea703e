namespace Zaltarex.InAppPurchase
{
	public static class IAPConfig
	{
	    public const string IAP_VALIDATION_API_KEY = "YOUR_IAP_VALIDATION_API_KEY";
		/// <summary>
		/// Must equal ZaltarexConfig.GAME_NAMESPACE plus a dot; product IDs follow it.
		/// </summary>
		public const string NAMESPACE_PREFIX = "com.zaltarex.hopelessspace.";
	}
}
