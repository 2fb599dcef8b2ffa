/*
 * Handles purchase results from Unity's codeless IAP store listener. On success for one of three
 * known product ids, it stores a purchased flag in PlayerPrefs, tells every child button, removes
 * ads once the remove-ads flag is set, and shows the result in the message dialog. Failures show
 * the reason instead. Start must run before any callback, because it fills the button list and the
 * store extension provider.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class InAppDialog : MonoBehaviour {
	
	private static IExtensionProvider m_StoreExtensionProvider;
	inApp_Button[] btnList;
	public MSG_Dialog msgDlg;

	void Start () {
		// The buttons are collected once here, so children added later are not notified.
		btnList = GetComponentsInChildren<inApp_Button> ();
		m_StoreExtensionProvider = CodelessIAPStoreListener.Instance.ExtensionProvider;
	}



	public void RestorePurchases()
	{
		// Restore goes only through the Apple extension, and its result is only logged.
		m_StoreExtensionProvider.GetExtension<IAppleExtensions> ().RestoreTransactions ((bool result) => Debug.Log ("RestorePurchases result: " + result));


	}



	//   In-Apps Code  -----------------------------
	   public void onPurchaseComplete(Product product){
		// Ids are matched by ordinal comparison against the enum names; any other product id is
		// ignored, with no flag and no dialog.
		if(string.Equals(product.definition.id, inApp_Button.IN_APP_PURCHASE_BUTTONS.inapp2x.ToString(), System.StringComparison.Ordinal) ||
			string.Equals(product.definition.id, inApp_Button.IN_APP_PURCHASE_BUTTONS.inappduarability.ToString(), System.StringComparison.Ordinal) ||
			          string.Equals(product.definition.id, inApp_Button.IN_APP_PURCHASE_BUTTONS.inappremoveads.ToString(), System.StringComparison.Ordinal)){

						// For example, buying inapp2x stores "inapp2x_PURCHASED" = 1.
						PlayerPrefs.SetInt(product.definition.id+"_PURCHASED", 1);
						PlayerPrefs.Save();
						foreach(inApp_Button btn in btnList){
							btn.onSomePurchaseSuccessful();
						}
						

						// This checks the stored flag rather than the current product, so once
						// remove-ads is owned, any later purchase calls RemoveAds again.
						if(PlayerPrefs.GetInt(inApp_Button.IN_APP_PURCHASE_BUTTONS.inappremoveads.ToString()+"_PURCHASED", 0) == 1)
						{
							AdsManager.RemoveAds();						
						}
						msgDlg.showDialog("Purchase Complete", product.metadata.localizedTitle + " purchased.\n" + product.metadata.localizedDescription);


		}

	   }




	   public void onPurchaseFailed(Product product, PurchaseFailureReason reason)
	   {

		// The failure reason is shown by its enum name.
		msgDlg.showDialog ("Purchase Failed", "Failed to process purchase request caused by \n'"+reason.ToString()+"'");

		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, reason.ToString()));
        
	   }


	
}
