/*
 * Runs one find-the-items scene. Start clears the six shared found-flags, picks which ads to show
 * by scene index once the shared counter adstampil2 exceeds 1, and then increments that counter.
 * Update counts the set flags each frame and reveals the matching photo objects. When all six are
 * set, it schedules winlink once, and winlink loads a random scene from the range of the current
 * optiontype. Escape shows a video ad and returns to scene 0.
 */
using UnityEngine;

public class playgame : MonoBehaviour {
	public int stage;
	public GameObject enphoto1;
	public GameObject enphoto2;
	public GameObject enphoto3;
	public GameObject enphoto4;
	public GameObject enphoto5;
	public GameObject enphoto6;
	private int cekwin;
	/// <summary>
	/// Stops winlink from being scheduled more than once, since Update keeps seeing six flags until
	/// the scene changes.
	/// </summary>
	private bool win;
	
	void Awake(){
	}
	void Start(){
		SaveManager.en6=0;
		SaveManager.en5=0;
		SaveManager.en4=0;
		SaveManager.en3=0;
		SaveManager.en2=0;
		SaveManager.en1=0;
		AdColony.Configure("1.0", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID");
		if(SaveManager.adstampil2>1){
			if(Application.loadedLevel<7 && SaveManager.adstampil2>5){
				MmediaAd.Instance().LoadInterstitialAd();
			}
			if(Application.loadedLevel==2 || Application.loadedLevel==4){
				AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
			}
			if(Application.loadedLevel==2 || Application.loadedLevel==4 || Application.loadedLevel==6 || Application.loadedLevel==7){
				StartApp.StartAppWrapper.init();
				StartApp.StartAppWrapper.loadAd();
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
			}
			if(Application.loadedLevel==1 || Application.loadedLevel==3 || Application.loadedLevel==5 || Application.loadedLevel==8){
				AppLovin.InitializeSdk();
				AppLovin.ShowInterstitial();
			}
			if(Application.loadedLevel>8){
				AppLovin.InitializeSdk();
				AppLovin.ShowInterstitial();
			}
		}
		SaveManager.adstampil2++;
	}

	void winlink(){
		// optiontype 0 picks any scene from 1 to 15; values 1 to 4 pick among three scenes each,
		// matching enemyclick; other values load nothing.
		if(SaveManager.optiontype==0){
			
			Application.LoadLevel(Random.Range(1,16));
			
		}
		if(SaveManager.optiontype==1){
			Application.LoadLevel(Random.Range(1,4));
		}
		if(SaveManager.optiontype==2){
			Application.LoadLevel(Random.Range(4,7));
		}
		if(SaveManager.optiontype==3){
			Application.LoadLevel(Random.Range(7,10));
		}
		if(SaveManager.optiontype==4){
			Application.LoadLevel(Random.Range(10,13));
		}
	}
	
	void Update () {
		cekwin=0;
		if(SaveManager.en1>0){
			enphoto1.SetActive(true);
			cekwin=cekwin+1;
		}
		if(SaveManager.en2>0){
			enphoto2.SetActive(true);
			cekwin=cekwin+1;
		}
		if(SaveManager.en3>0){
			enphoto3.SetActive(true);
			cekwin=cekwin+1;
		}
		if(SaveManager.en4>0){
			enphoto4.SetActive(true);
			cekwin=cekwin+1;
		}
		if(SaveManager.en5>0){
			enphoto5.SetActive(true);
			cekwin=cekwin+1;
		}
		if(SaveManager.en6>0){
			enphoto6.SetActive(true);
			cekwin=cekwin+1;
		}
		if(!win && cekwin>=6){
			win=true;
			Invoke("winlink",2.0f);
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
			Application.LoadLevel(0);
		}
		
	}
}
