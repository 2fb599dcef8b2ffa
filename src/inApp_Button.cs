/*
 * Each button hides itself when onSomePurchaseSuccessful finds the PlayerPrefs key
 * product+"_PURCHASED", such as inappremoveads_PURCHASED, equal to 1.
 */
using UnityEngine;

public class inApp_Button : MonoBehaviour {

	public enum IN_APP_PURCHASE_BUTTONS { inapp2x, inappduarability, inappremoveads }

	public IN_APP_PURCHASE_BUTTONS product;

	public void onSomePurchaseSuccessful () {
		gameObject.SetActive (PlayerPrefs.GetInt (product.ToString () + "_PURCHASED", 0) != 1);
	}
}
