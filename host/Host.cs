// Example host: plays the rest of Unity's part. It builds the two scenes in code, with only the
// objects that the scripts' fields name, loads the menu, then turns typed commands into taps, keys
// and contacts and runs frames (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main ()
	{
		Start ();
		string line;
		while (!Engine.Quit && (line = Console.ReadLine ()) != null) {
			try {
				Do (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
		}
	}

	public static void Start ()
	{
		Engine.Build = n => {
			if (n == 0)
				Menu ();
			else
				Level ();
		};
		Engine.Load (0);
		Engine.Frame ();
	}

	/// <summary>
	/// Runs one command; taps, keys, slides, toggles and contacts are each followed by one frame.
	/// </summary>
	public static void Do (string line)
	{
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w [0]) {
		case "click":
			var button = w [1].Split ('.');
			var target = Engine.Objects.Select (o => o.GetComponent (button [0])).FirstOrDefault (c => c != null);
			if (target?.GetType ().GetMethod (button [1]) == null)
				throw new ArgumentException ("no button for " + w [1]);
			Engine.Call (target, button [1]);
			break;
		case "key":
			Engine.Frame (Enum.Parse<KeyCode> (w [1]));
			return;
		case "slide":
			Named ("Myslider").GetComponent<Slider> ().value = Number (w [1]);
			break;
		case "set":
			Named (w [1]).SetActive (w [2] == "on");
			break;
		case "trigger":
		case "collide":
			var other = Engine.Objects.FirstOrDefault (o => o.tag == w [1]) ?? new GameObject (w [1]) { tag = w [1] };
			if (w.Length == 5)
				other.transform.position = new Vector3 (Number (w [2]), Number (w [3]), Number (w [4]));
			if (w [0] == "trigger")
				Named ("Player").SendMessage ("OnTriggerEnter", other.GetComponent<Collider> () ?? other.AddComponent<Collider> ());
			else
				Named ("Player").SendMessage ("OnCollisionEnter", new Collision (other));
			break;
		case "wait":
			for (int i = (int)Math.Round (Number (w [1]) * 60); i > 0 && !Engine.Quit; i--)
				Engine.Frame ();
			return;
		case "show":
			Show (w.Length > 1 ? Named (w [1]) : null);
			return;
		default:
			throw new ArgumentException ("unknown command " + w [0]);
		}
		Engine.Frame ();
	}

	public static GameObject Find (string name) { return Engine.Objects.FirstOrDefault (o => o.name == name); }

	static GameObject Named (string name) { return Find (name) ?? throw new ArgumentException ("no object " + name); }

	static float Number (string text) { return float.Parse (text, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Lists the shown objects; or one object with its components' public values.
	/// </summary>
	static void Show (GameObject o)
	{
		if (o == null) {
			Console.WriteLine ("shown: " + string.Join (", ", Engine.Objects.Where (x => x.activeInHierarchy).Select (x => x.name)));
			return;
		}
		Console.WriteLine (o.name + (o.activeInHierarchy ? " shown" : " hidden") + " at " + o.transform.position + " rotated " + o.transform.eulerAngles);
		var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		foreach (var c in o.GetComponents<Component> ().Where (c => !(c is Transform))) {
			var t = c.GetType ();
			var values = t.GetFields (flags).Select (f => (f.Name, value: f.GetValue (c)))
				.Concat (t.GetProperties (flags).Select (p => (p.Name, value: p.GetValue (c))))
				.Where (m => m.value is string || m.value is ValueType || m.value is Transform)
				.Select (m => m.Name + "=" + (m.value is Transform p ? p.gameObject.name : Convert.ToString (m.value, CultureInfo.InvariantCulture)));
			Console.WriteLine ("  " + t.Name + ": " + string.Join (", ", values));
		}
	}

	/// <summary>
	/// Makes an object for each public object field of c that the scene leaves unset, named after the
	/// field and carrying the component that the field's type names; one of that name is reused.
	/// </summary>
	static void Fill (Component c)
	{
		foreach (var f in c.GetType ().GetFields ()) {
			bool isObject = f.FieldType == typeof (GameObject);
			if (f.IsStatic || !isObject && !typeof (Component).IsAssignableFrom (f.FieldType) || f.GetValue (c) != null)
				continue;
			var o = Find (f.Name) ?? new GameObject (f.Name);
			f.SetValue (c, isObject ? o : o.GetComponent (f.FieldType.Name) ?? o.AddComponent (f.FieldType));
		}
	}

	static void Under (GameObject parent, string names)
	{
		foreach (var name in names.Split (' '))
			Find (name).transform.SetParent (parent.transform);
	}

	static void Hide (string names)
	{
		foreach (var name in names.Split (' '))
			Find (name).SetActive (false);
	}

	/// <summary>
	/// Scene 0: the main menu, car selection, settings and level selection.
	/// </summary>
	static void Menu ()
	{
		var menu = new GameObject ("MainMenu");
		menu.AddComponent<AudioSource> ();
		var main = menu.AddComponent<MainMenu> ();
		Fill (main);
		foreach (var b in new [] { main.continueimage, main.continuesimages2, main.continueimages3 })
			b.AddComponent<Button> ().interactable = b == main.continueimage;
		// 15 level buttons, then the lock images of levels 2 to 15.
		var levels = new GameObject ("LevelsPanel");
		for (int i = 1; i <= 29; i++)
			new GameObject (i <= 15 ? "level_" + i : "lock" + (i - 14)).transform.SetParent (levels.transform);
		main.selection.AddComponent<level_image> ().LevelsPanel = levels;
		new GameObject ("MusicOnOff").AddComponent<MusicOnOff> ();
		new GameObject ("demoTest").AddComponent<demoTest> ();
		new GameObject ("carrotate").AddComponent<carrotate> ();
		new GameObject ("camerarotate").AddComponent<camerarotate> ();
		Under (main.carselection, "car car2 car3 right right2 left left2 continueimage continuesimages2 continueimages3 carA carB CarSpex1 CarSpex2 CarSpex3 buypics coinselectoincar");
		Under (main.audiopanel, "Myslider oN1 On2 On3 Off");
		Under (main.selection, "LevelsPanel");
		Hide ("loading quitshow selection carselection car2 car3 right2 continuesimages2 continueimages3 left left2 carA carB audiopanel CarSpex2 CarSpex3 buypics Submenu enir MusicOnOff");
	}

	/// <summary>
	/// Scene 1: the level every level button loads, with the player's three cars and the cutscenes.
	/// </summary>
	static void Level ()
	{
		var player = new GameObject ("Player");
		var play = player.AddComponent<gameplay> ();
		Fill (play);
		var timer = player.AddComponent<Timer1> ();
		Fill (timer);
		timer.Myslider.maxValue = 100;
		player.AddComponent<Respawn> ().car = player;
		var cars = new GameObject ("carsseect").AddComponent<carsseect> ();
		Fill (cars);
		cars.camera1.AddComponent<RCCCarCamera> ();
		foreach (var car in new [] { cars.car1, cars.car2, cars.car3 }) {
			car.transform.SetParent (player.transform);
			car.AddComponent<RCCCarControllerV2> ();
			car.AddComponent<controlmode> ();
		}
		Fill (play.level_Complete.AddComponent<coins> ());
		play.level_Complete.AddComponent<levelunlock> ();
		Fill (new GameObject ("cowsheep").AddComponent<cowsheep> ());
		Fill (new GameObject ("sheepsscript").AddComponent<sheepsscript> ());
		new GameObject ("CYCLErotate").AddComponent<CYCLErotate> ();
		new GameObject ("RotationSube").AddComponent<RotationSube> ();
		new GameObject ("tyrescript").AddComponent<tyrescript> ();
		new GameObject ("leftright").AddComponent<leftright> ();
		Under (play.level_Complete, "Coin star1 star2 star3");
		Hide ("level_Complete Expolision level_fail pauseed game_over closegate");
	}
}
