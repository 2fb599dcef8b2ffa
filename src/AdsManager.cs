/*
 * Static ad switches: RemoveAds only sets adsRemoved in memory and saves nothing.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour {

	public static bool showLogMsgs = true;
	public static bool adsRemoved;

	public static void RemoveAds () {
		adsRemoved = true;
	}
}
