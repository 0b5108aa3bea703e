/*
 * Holds one read-only version string, shared as a static constant.
 */
using UnityEngine;

public static class CurrentBundleVersion
{
	public static readonly string version = "1.4.03";
}
