// Does the engine's part for one pass through the game: creates the real scripts on GameObjects,
// sets their fields as a scene would, and sends them the engine's messages.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

GameObject splash = new GameObject();
splash.AddComponent<mobilecoreinit>();
// Start is sent before OnGUI, the order the engine uses.
splash.SendMessage("Start");
splash.SendMessage("OnGUI");

Console.WriteLine("-- menu: a dog is chosen");
// Each Tap builds a new object, so a script's per-object state never carries from one tap to the
// next.
Tap(19);
CareScreen();

Console.WriteLine("-- a care option is chosen");
Tap(13);
Console.WriteLine("-- hidden-object scene " + Application.loadedLevel);
GameObject scene = new GameObject();
playgame game = scene.AddComponent<playgame>();
GameObject[] photos = new GameObject[6];
for(int i = 0; i < 6; i++){
	photos[i] = new GameObject();
	// Photos start hidden, so a photo active later shows that the scene turned it on.
	photos[i].SetActive(false);
	// As the scene sets each photo in its field.
	typeof(playgame).GetField("enphoto" + (i + 1)).SetValue(game, photos[i]);
}
// Start is sent only after every photo field is set, as when a scene loads.
scene.SendMessage("Start");
for(int tipe = 1; tipe <= 6; tipe++){
	Tap(tipe);
	scene.SendMessage("Update");
	Console.WriteLine("item " + tipe + " found, photo shown: " + photos[tipe - 1].activeSelf);
}
// Lets invokes the scene set up, due within two seconds, run; LoadLevel then clears any still
// pending.
Time.Advance(2f);

Console.WriteLine("-- the option is finished");
Tap(17);
CareScreen();

Console.WriteLine("-- the quit button");
new GameObject().AddComponent<quitbutton>().OnPointerClick(new PointerEventData());

void Tap(int tipe){
	GameObject item = new GameObject();
	item.AddComponent<enemyclick>().tipe = tipe;
	item.SendMessage("Start");
	item.SendMessage("OnMouseDown");
}

void CareScreen(){
	GameObject screen = new GameObject();
	farmscript farm = screen.AddComponent<farmscript>();
	// Each assignment both sets the script's field and keeps the same object in an array, so the
	// output can read them by index.
	TextMesh[] levels = { farm.foodpercent = new TextMesh(), farm.toypercent = new TextMesh(), farm.bathpercent = new TextMesh(), farm.sleeppercent = new TextMesh() };
	GameObject[] dogs = { farm.dog0 = new GameObject(), farm.dog1 = new GameObject(), farm.dog2 = new GameObject(), farm.dog3 = new GameObject(), farm.dog4 = new GameObject() };
	screen.SendMessage("Start");
	Console.WriteLine("dog shown: " + Array.FindIndex(dogs, dog => dog.activeSelf));
	// Two readings seven seconds apart show the levels as invokes the screen scheduled lower them.
	for(int step = 0; step < 2; step++){
		Console.WriteLine("food " + levels[0].text + ", play " + levels[1].text + ", bath " + levels[2].text + ", sleep " + levels[3].text);
		Time.Advance(7f);
	}
}
