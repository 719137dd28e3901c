/*
 * Shows the four need percentages on text meshes and decays them over time. Start first shows an
 * interstitial ad, hides all five dogs and enables the one matching SaveManager.dogtype. It then
 * displays the values and schedules reducepercent every 2.3 seconds.
 */
using UnityEngine;

public class farmscript : MonoBehaviour {
	public TextMesh foodpercent;
	public TextMesh toypercent;
	public TextMesh bathpercent;
	public TextMesh sleeppercent;
	public GameObject dog0;
	public GameObject dog1;
	public GameObject dog2;
	public GameObject dog3;
	public GameObject dog4;

	void displaydata(){
		foodpercent.text = SaveManager.foodpercentage +"%";
		toypercent.text = SaveManager.toypercentage +"%";
		bathpercent.text = SaveManager.bathpercentage +"%";
		sleeppercent.text = SaveManager.sleeppercentage +"%";
	}
	/// <summary>
	/// Lowers each percentage by one and clamps it at zero, then refreshes the text; from 100 a
	/// value reaches 0 after 100 calls, about 230 seconds.
	/// </summary>
	void reducepercent(){
		SaveManager.foodpercentage--;
		if(SaveManager.foodpercentage<0){
			SaveManager.foodpercentage=0;
		}
		SaveManager.toypercentage--;
		if(SaveManager.toypercentage<0){
			SaveManager.toypercentage=0;
		}
		SaveManager.bathpercentage--;
		if(SaveManager.bathpercentage<0){
			SaveManager.bathpercentage=0;
		}
		SaveManager.sleeppercentage--;
		if(SaveManager.sleeppercentage<0){
			SaveManager.sleeppercentage=0;
		}
		displaydata();
	}

	void Start () {
		AppLovin.InitializeSdk();
		AppLovin.ShowInterstitial();
		dog0.SetActive(false);
		dog1.SetActive(false);
		dog2.SetActive(false);
		dog3.SetActive(false);
		dog4.SetActive(false);
		// A dogtype outside 0 to 4 leaves every dog hidden.
		if(SaveManager.dogtype==0){
			dog0.SetActive(true);
		}
		if(SaveManager.dogtype==1){
			dog1.SetActive(true);
		}
		if(SaveManager.dogtype==2){
			dog2.SetActive(true);
		}
		if(SaveManager.dogtype==3){
			dog3.SetActive(true);
		}
		if(SaveManager.dogtype==4){
			dog4.SetActive(true);
		}
		displaydata();
		InvokeRepeating( "reducepercent",2.3f,2.3f );
	}
	
	void Update () {
	}
	
	
	
}
