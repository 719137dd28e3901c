/*
 * Acts on a click according to tipe. Values 1 to 6 set one of six shared found-flags that playgame
 * counts, and raise the percentage of the current category. Other values load scenes, open store
 * pages, show an interstitial ad or record choices. All state passes through static SaveManager
 * fields, so later scenes read what these clicks set.
 */
using UnityEngine;

public class enemyclick : MonoBehaviour {
	/// <summary>
	/// Picks the action; a value with no branch does nothing on click, though any value below 9
	/// still destroys the object.
	/// </summary>
	public int tipe;

	void Start () {
		// playgame.Start increments adstampil2, so this start-up ad appears only once that counter
		// exceeds 1.
		if(tipe==7 && SaveManager.adstampil2>1){
			AppLovin.InitializeSdk();
			AppLovin.ShowInterstitial();
		}
	}
	
	void  OnMouseDown (){
		if(tipe==1){
			SaveManager.en1=1;
		}
		if(tipe==2){
			SaveManager.en2=1;
		}
		if(tipe==3){
			SaveManager.en3=1;
		}
		if(tipe==4){
			SaveManager.en4=1;
		}
		if(tipe==5){
			SaveManager.en5=1;
		}
		if(tipe==6){
			SaveManager.en6=1;
		}
		// Also true for zero or negative tipes; raises the optiontype category by one, capped at
		// 100, and optiontype 0 raises none.
		if(tipe<=6){
			if(SaveManager.optiontype==1 && SaveManager.foodpercentage<100){
				SaveManager.foodpercentage++;
			}
			if(SaveManager.optiontype==2 && SaveManager.toypercentage<100){
				SaveManager.toypercentage++;
			}
			if(SaveManager.optiontype==3 && SaveManager.bathpercentage<100){
				SaveManager.bathpercentage++;
			}
			if(SaveManager.optiontype==4 && SaveManager.sleeppercentage<100){
				SaveManager.sleeppercentage++;
			}

		}
		if(tipe==7){
			Application.LoadLevel(1);
		}
		if(tipe==8){
			// Integer Random.Range excludes its upper bound, so this loads a scene from 1 to 15.
			Application.LoadLevel(Random.Range(1,16));
		}
		if(tipe==9){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game1");
		}
		if(tipe==10){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game2");
		}
		if(tipe==11){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game3");
		}
		if(tipe==12){
			AppLovin.InitializeSdk();
			AppLovin.ShowInterstitial();
		}
		if(tipe==13){
			// Stores the category and loads one of its three scenes, e.g. Range(1,4) gives 1, 2 or
			// 3; playgame.winlink reuses these ranges.
			SaveManager.optiontype=1;
			Application.LoadLevel(Random.Range(1,4));
		}
		if(tipe==14){
			SaveManager.optiontype=2;
			Application.LoadLevel(Random.Range(4,7));
		}
		if(tipe==15){
			SaveManager.optiontype=3;
			Application.LoadLevel(Random.Range(7,10));
		}
		if(tipe==16){
			SaveManager.optiontype=4;
			Application.LoadLevel(Random.Range(10,13));
		}
		if(tipe==17){
			// Keeps the chosen category and floors the other three to 80 percent: 55 gives 44, 7
			// gives 5; optiontype 0 changes nothing.
			if(SaveManager.optiontype==1){
				SaveManager.foodpercentage=Mathf.FloorToInt(SaveManager.foodpercentage*1);
				SaveManager.toypercentage=Mathf.FloorToInt(SaveManager.toypercentage*0.8f);
				SaveManager.bathpercentage=Mathf.FloorToInt(SaveManager.bathpercentage*0.8f);
				SaveManager.sleeppercentage=Mathf.FloorToInt(SaveManager.sleeppercentage*0.8f);
			}
			if(SaveManager.optiontype==2){
				SaveManager.foodpercentage=Mathf.FloorToInt(SaveManager.foodpercentage*0.8f);
				SaveManager.toypercentage=Mathf.FloorToInt(SaveManager.toypercentage*1);
				SaveManager.bathpercentage=Mathf.FloorToInt(SaveManager.bathpercentage*0.8f);
				SaveManager.sleeppercentage=Mathf.FloorToInt(SaveManager.sleeppercentage*0.8f);
			}
			if(SaveManager.optiontype==3){
				SaveManager.foodpercentage=Mathf.FloorToInt(SaveManager.foodpercentage*0.8f);
				SaveManager.toypercentage=Mathf.FloorToInt(SaveManager.toypercentage*0.8f);
				SaveManager.bathpercentage=Mathf.FloorToInt(SaveManager.bathpercentage*1);
				SaveManager.sleeppercentage=Mathf.FloorToInt(SaveManager.sleeppercentage*0.8f);
			}
			if(SaveManager.optiontype==4){
				SaveManager.foodpercentage=Mathf.FloorToInt(SaveManager.foodpercentage*0.8f);
				SaveManager.toypercentage=Mathf.FloorToInt(SaveManager.toypercentage*0.8f);
				SaveManager.bathpercentage=Mathf.FloorToInt(SaveManager.bathpercentage*0.8f);
				SaveManager.sleeppercentage=Mathf.FloorToInt(SaveManager.sleeppercentage*1);
			}
			Application.LoadLevel(13);
		}
		if(tipe>=18&&tipe<=22){
			// Maps tipe 18 to 22 onto dogtype 0 to 4, which farmscript.Start uses to pick the
			// shown dog.
			SaveManager.dogtype=tipe-18;
			Application.LoadLevel(13);
		}
		if(tipe==23){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game4");
		}
		if(tipe==24){
			  Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game5");
		}
		if(tipe==25){
			Application.LoadLevel(16);
		}
		// Removal after acting means a found item cannot be clicked twice in this scene.
		if(tipe<9){
			Destroy(this.gameObject);
		}
	}

	void Update () {
	
	}
}
