// The host's part: builds the scene, starts it and passes each click on.
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Reassigned on each Main call, so afterwards they hold the last run's scene, which the tests
/// read.
/// </summary>
public static class Scene {

	public static InAppDialog shop;
	public static UsingLeaderboard board;

	public static void Main (string[] clicks) {
		var store = CodelessIAPStoreListener.Instance;
		shop = new InAppDialog { msgDlg = new MSG_Dialog { myTitle = new Text (), myMsg = new Text () } };
		shop.children.Add (shop.msgDlg);
		foreach (inApp_Button.IN_APP_PURCHASE_BUTTONS product in Enum.GetValues<inApp_Button.IN_APP_PURCHASE_BUTTONS> ()) {
			shop.children.Add (new inApp_Button { product = product });
		}
		board = new UsingLeaderboard { mainMenuUserName = new Text (), mainMenuUserScores = new Text () };
		var root = new GameObject { children = { shop, board } };
		// Hooked before any click, since InitiatePurchase calls these delegates immediately.
		store.onPurchaseComplete = shop.onPurchaseComplete;
		store.onPurchaseFailed = shop.onPurchaseFailed;
		root.SendMessage ("Start");
		foreach (string click in clicks) {
			// A click naming a product, such as inapp2x, goes to the store. Any other click, such
			// as RestorePurchases, is sent as a method name to every object in the tree.
			if (Enum.IsDefined (typeof (inApp_Button.IN_APP_PURCHASE_BUTTONS), click)) store.InitiatePurchase (click);
			else root.SendMessage (click);
		}
		Console.WriteLine (shop.msgDlg.myTitle.text + ": " + shop.msgDlg.myMsg.text);
		Console.WriteLine (board.mainMenuUserName.text + " " + board.mainMenuUserScores.text);
	}
}
