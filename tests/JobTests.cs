/*
 * xUnit checks that drive Scene.Main with click lists: a declined purchase, a restore of a paid
 * product, and a reported score shown on the board. The static constructor first moves into a
 * fresh temporary directory, seeds the PlayerPrefs file and sets the player name that the stubs
 * read.
 */
using UnityEngine.Purchasing;
using Xunit;

public class JobTests {

	static JobTests () {
		Directory.SetCurrentDirectory (Directory.CreateTempSubdirectory ().FullName);
		// Written before PlayerPrefs is first touched, since the stub loads the file only once,
		// when its class loads.
		File.WriteAllText ("PlayerPrefs.txt", "PlayerTopScoreLocal=42.5\n");
		Environment.SetEnvironmentVariable ("PLAYER_NAME", "ada");
	}

	[Fact]
	public void UnpaidPurchaseFails () {
		Scene.Main (new[] { "inapp2x" });
		Assert.Equal ("Purchase Failed", Scene.shop.msgDlg.myTitle.text);
		Assert.Contains ("PaymentDeclined", Scene.shop.msgDlg.myMsg.text);
	}

	[Fact]
	public void RestoreBringsBackPaidProduct () {
		CodelessIAPStoreListener.Instance.paid.Add ("inappremoveads");
		Scene.Main (new[] { "RestorePurchases" });
		Assert.Equal ("Purchase Complete", Scene.shop.msgDlg.myTitle.text);
		Assert.Contains ("inappremoveads_PURCHASED=1", File.ReadAllText ("PlayerPrefs.txt"));
		Assert.True (AdsManager.adsRemoved);
		// Expected in enum order: only the inappremoveads button is hidden, because its _PURCHASED
		// key is now 1.
		Assert.Equal (new[] { true, true, false }, Scene.shop.GetComponentsInChildren<inApp_Button> ().Select (b => b.activeSelf));
	}

	[Fact]
	public void ReportsAndShowsTopScore () {
		var output = new StringWriter ();
		Console.SetOut (output);
		Scene.Main (new[] { "GC_ReportHighScore", "onShowScoreClicked" });
		Assert.Contains ("ada 42", output.ToString ());
		Assert.Equal ("ADA", Scene.board.mainMenuUserName.text);
	}
}
