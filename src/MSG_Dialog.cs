/*
 * Shows a titled message by filling two Text fields and activating its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class MSG_Dialog : MonoBehaviour {

	public Text myTitle, myMsg;

	void Start () {
	}
		

	public void showDialog(string title, string msg){

		myTitle.text = title;
		myMsg.text = msg;
		gameObject.SetActive (true);

	}





	void Update () {
	
	}
}
