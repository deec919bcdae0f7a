/*
 * Shows a timed message in a UI Text. updateInfo stores the text with an expiry of Time.time plus
 * the duration, and Update shows it until that moment, then clears it.
 */
using UnityEngine;

public class PlayerInfo : MonoBehaviour {

	public GameObject infoText;
	public float operatingTime = 0;
	public string text;

	void Start (){

		infoText.GetComponent<UnityEngine.UI.Text>().fontSize = Screen.height/22;

	}
	
	void Update (){
		
		if (operatingTime > 0 ){

			if(Time.time <= operatingTime){

				infoText.GetComponent<UnityEngine.UI.Text>().text = text;

			} else {

				operatingTime = 0;
				text = "";
				infoText.GetComponent<UnityEngine.UI.Text>().text = "";

			}

		}

	}

	public void updateInfo(string info, float time){

		if(operatingTime > 0){
			
			operatingTime = 0;
			text = "";

			// Clearing first makes the recursive call take the else branch, so a new message
			// replaces the current one.
			updateInfo(info, time);

		} else {

			text = info;
			operatingTime = Time.time + time;

		}

	}

}
