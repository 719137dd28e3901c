using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The scripts' state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	readonly StringWriter output = new StringWriter();

	public GameTests(){
		Application.LoadLevel(0);
		// SetValue(null, 0) works because every SaveManager field is a static int; a field of
		// another type would throw here.
		foreach(var field in typeof(SaveManager).GetFields()){
			field.SetValue(null, 0);
		}
		Console.SetOut(output);
	}

	/// <summary>What the stand-ins wrote since the last call.</summary>
	string[] Said(){
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		// Clearing the builder means the next call sees only lines written after this one.
		output.GetStringBuilder().Clear();
		return lines;
	}

	int Level(){
		// Single throws unless exactly one LoadLevel line was written, so Level also checks that
		// one scene load happened; Substring(10) skips "LoadLevel ", so "LoadLevel 13" gives 13.
		return int.Parse(Said().Single(line => line.StartsWith("LoadLevel ")).Substring(10));
	}

	static GameObject Tap(int tipe){
		GameObject item = new GameObject();
		item.AddComponent<enemyclick>().tipe = tipe;
		item.SendMessage("Start");
		item.SendMessage("OnMouseDown");
		return item;
	}

	static GameObject Scene(out GameObject[] photos){
		GameObject scene = new GameObject();
		playgame game = scene.AddComponent<playgame>();
		photos = new GameObject[6];
		for(int i = 0; i < 6; i++){
			photos[i] = new GameObject();
			photos[i].SetActive(false);
			// GetField finds only public fields, so enphoto1 to enphoto6 must be public or
			// SetValue is called on null.
			typeof(playgame).GetField("enphoto" + (i + 1)).SetValue(game, photos[i]);
		}
		scene.SendMessage("Start");
		return scene;
	}

	[Fact]
	public void HiddenItemRaisesTheChosenLevelOnceAndStopsAt100(){
		SaveManager.optiontype = 2;
		SaveManager.foodpercentage = 5;
		GameObject item = Tap(3);
		// A second click on the same item is expected to change nothing: en3 stays 1, and with
		// optiontype 2 only the toy level rises, from 0 to 1.
		item.SendMessage("OnMouseDown");
		Assert.Equal(1, SaveManager.en3);
		Assert.Equal(new[] { 5, 1, 0, 0 }, new[] { SaveManager.foodpercentage, SaveManager.toypercentage, SaveManager.bathpercentage, SaveManager.sleeppercentage });

		SaveManager.optiontype = 1;
		// At 100 the food level is expected not to rise further.
		SaveManager.foodpercentage = 100;
		Tap(1);
		Assert.Equal(100, SaveManager.foodpercentage);
	}

	[Fact]
	public void SceneClearsTheFlagsShowsFoundItemsAndLoadsTheOptionsBlock(){
		SaveManager.en1 = 1;
		SaveManager.optiontype = 3;
		GameObject scene = Scene(out GameObject[] photos);
		// With en1 preset to 1, the first photo stays hidden, so Start is expected to clear the
		// found flags.
		scene.SendMessage("Update");
		Assert.False(photos[0].activeSelf);
		for(int tipe = 1; tipe <= 6; tipe++){
			Tap(tipe);
			scene.SendMessage("Update");
			Assert.True(photos[tipe - 1].activeSelf);
		}
		Said();
		// The load is expected after 1.9 and by 2.1 seconds; optiontype 3 gives the block 7 to 9,
		// that is option*3-2 to option*3.
		Time.Advance(1.9f);
		Assert.Empty(Said());
		Time.Advance(0.2f);
		Assert.InRange(Level(), 7, 9);
	}

	[Fact]
	public void WinlinkIsScheduledOnceAndWithNoOptionLoadsAnyOfTheFifteenScenes(){
		// With an option outside 1 to 4 winlink loads nothing, so the scene stays and a second
		// schedule, from a later frame, would still be pending.
		SaveManager.optiontype = 5;
		GameObject scene = Scene(out _);
		for(int tipe = 1; tipe <= 6; tipe++){
			Tap(tipe);
		}
		scene.SendMessage("Update");
		Time.Advance(1f);
		scene.SendMessage("Update");
		Time.Advance(1f);
		// Any second winlink still pending would now run with option 0 and load a scene, so no
		// output shows only one was scheduled.
		SaveManager.optiontype = 0;
		Said();
		Time.Advance(5f);
		Assert.Empty(Said());
		scene.SendMessage("winlink");
		Assert.InRange(Level(), 1, 15);
	}

	[Fact]
	public void EscapeShowsAVideoAndGoesBackToScene0(){
		GameObject scene = Scene(out _);
		Said();
		// Press holds Escape down only for the scene's Update.
		Input.Press(KeyCode.Escape, scene);
		Assert.Equal(new[] { "AdColony.ShowVideoAd", "LoadLevel 0" }, Said());
	}

	/// <summary>
	/// Only these four calls count as shown ads; other lines, such as StartApp.loadAd, are filtered
	/// out.
	/// </summary>
	static readonly string[] shown = { "MmediaAd.LoadInterstitialAd", "AdColony.ShowVideoAd", "StartApp.showAd", "AppLovin.ShowInterstitial" };

	/// <summary>The ads shown when a hidden-object scene starts.</summary>
	string[] AdsOnStart(int level, int adstampil2){
		// Said after LoadLevel discards its line, so only the scene's own output is kept; each
		// Start is expected to raise the counter by one.
		Application.LoadLevel(level);
		SaveManager.adstampil2 = adstampil2;
		Said();
		Scene(out _);
		Assert.Equal(adstampil2 + 1, SaveManager.adstampil2);
		return Said().Where(shown.Contains).ToArray();
	}

	[Fact]
	public void AdsOnSceneStartFollowTheCounterAndTheScene(){
		Assert.Empty(AdsOnStart(2, 0));
		Assert.Empty(AdsOnStart(2, 1));
		Assert.Equal(new[] { "AdColony.ShowVideoAd", "StartApp.showAd" }, AdsOnStart(2, 5));
		// Level 2 shows nothing at counter 0 or 1, level 4 adds the Millennial Media load, level 7
		// keeps only StartApp, and levels 8 and 9 show AppLovin at counter 2.
		Assert.Equal(new[] { "MmediaAd.LoadInterstitialAd", "AdColony.ShowVideoAd", "StartApp.showAd" }, AdsOnStart(4, 6));
		Assert.Equal(new[] { "StartApp.showAd" }, AdsOnStart(7, 6));
		Assert.Equal(new[] { "AppLovin.ShowInterstitial" }, AdsOnStart(8, 2));
		Assert.Equal(new[] { "AppLovin.ShowInterstitial" }, AdsOnStart(9, 2));

		SaveManager.adstampil2 = 1;
		GameObject button = new GameObject();
		button.AddComponent<enemyclick>().tipe = 7;
		button.SendMessage("Start");
		Assert.Empty(Said());
		SaveManager.adstampil2 = 2;
		button.SendMessage("Start");
		Assert.Contains("AppLovin.ShowInterstitial", Said());
	}

	[Fact]
	public void MenuButtonsLoadScenesOrShowAnAd(){
		GameObject start = Tap(7);
		Assert.Equal(1, Level());
		GameObject any = Tap(8);
		Assert.InRange(Level(), 1, 15);
		// Second clicks on the start and random-scene buttons are expected to write nothing, while
		// tipe 12 shows an interstitial on each of its two clicks.
		start.SendMessage("OnMouseDown");
		any.SendMessage("OnMouseDown");
		Assert.Empty(Said());
		Tap(12).SendMessage("OnMouseDown");
		Assert.Equal(2, Said().Count(line => line == "AppLovin.ShowInterstitial"));
		// Tipe 25 is expected to load 16, outside the 1 to 15 range.
		Tap(25);
		Assert.Equal(16, Level());
	}

	[Fact]
	public void StoreLinksOpenTheirOwnPages(){
		foreach(int tipe in new[] { 9, 10, 11, 23, 24 }){
			Tap(tipe);
		}
		// Distinct gives 5 only if each button opened a different page.
		Assert.Equal(5, Said().Where(line => line.StartsWith("OpenURL https://")).Distinct().Count());
	}

	[Fact]
	public void CareOptionsLoadTheirBlock(){
		for(int option = 1; option <= 4; option++){
			Tap(12 + option);
			Assert.Equal(option, SaveManager.optiontype);
			// Option 2, for example, expects a level from 4 to 6.
			Assert.InRange(Level(), option * 3 - 2, option * 3);
		}
	}

	[Fact]
	public void FinishingAnOptionKeepsItsLevelAndCutsTheOthers(){
		SaveManager.optiontype = 2;
		SaveManager.foodpercentage = SaveManager.toypercentage = SaveManager.bathpercentage = SaveManager.sleeppercentage = 55;
		Tap(17);
		// With every level at 55 and option 2, toy keeps 55 and the other three drop by 11 to 44.
		Assert.Equal(new[] { 44, 55, 44, 44 }, new[] { SaveManager.foodpercentage, SaveManager.toypercentage, SaveManager.bathpercentage, SaveManager.sleeppercentage });
		Assert.Equal(13, Level());
	}

	[Fact]
	public void ChoosingADogSetsItsTypeAndLoadsTheCareScreen(){
		Tap(20);
		Assert.Equal(2, SaveManager.dogtype);
		Assert.Equal(13, Level());
	}

	[Fact]
	public void CareScreenShowsTheDogAndLowersTheLevels(){
		SaveManager.dogtype = 2;
		SaveManager.foodpercentage = 10;
		SaveManager.sleeppercentage = 1;
		GameObject screen = new GameObject();
		farmscript farm = screen.AddComponent<farmscript>();
		TextMesh[] levels = { farm.foodpercent = new TextMesh(), farm.toypercent = new TextMesh(), farm.bathpercent = new TextMesh(), farm.sleeppercent = new TextMesh() };
		GameObject[] dogs = { farm.dog0 = new GameObject(), farm.dog1 = new GameObject(), farm.dog2 = new GameObject(), farm.dog3 = new GameObject(), farm.dog4 = new GameObject() };
		screen.SendMessage("Start");
		Assert.Contains("AppLovin.ShowInterstitial", Said());
		Assert.Equal(new[] { false, false, true, false, false }, dogs.Select(dog => dog.activeSelf));
		// Toy and bath are 0 from the constructor; after 5 seconds food falls from 10 to 8 while
		// sleep stops at 0.
		Assert.Equal(new[] { "10%", "0%", "0%", "1%" }, levels.Select(level => level.text));
		Time.Advance(5f);
		Assert.Equal(new[] { "8%", "0%", "0%", "0%" }, levels.Select(level => level.text));

		SaveManager.dogtype = 5;
		// Dogtype 5 matches none of dog0 to dog4, and the dog2 shown before is hidden too.
		screen.SendMessage("Start");
		Assert.DoesNotContain(dogs, dog => dog.activeSelf);
	}

	[Fact]
	public void QuitButtonLoadsTheCareScreen(){
		new GameObject().AddComponent<quitbutton>().OnPointerClick(new PointerEventData());
		Assert.Equal(13, Level());
	}

	[Fact]
	public void SplashInitialisesStartAppAndShowsOnEachGui(){
		GameObject splash = new GameObject();
		splash.AddComponent<mobilecoreinit>();
		splash.SendMessage("Start");
		splash.SendMessage("OnGUI");
		// Init is written once while showSplash is written on each OnGUI.
		splash.SendMessage("OnGUI");
		Assert.Equal(new[] { "StartApp.init", "StartApp.showSplash", "StartApp.showSplash" }, Said());
	}
}
