/*
 * Builds each scene by creating game objects, which join Scene.objects as they are made, then
 * adding the scripts and filling their public fields. Small helpers do the repeated work: solid
 * gives a named object a Collider and a position, withRenderer gives it a Diffuse material, placed
 * hangs it under a parent, and prefab takes a finished tree out of the scene. An object's children
 * must be placed before prefab is called on it, or they stay in the scene.
 */
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The two scenes, built as the scripts expect to find them: they look objects up by name. Art is
/// a blank placeholder. Prefabs are taken out of the scene, as the engine keeps them outside it.
/// </summary>
public static class Scenes
{
	public static void menu()
	{
		MainMenuScript menu = new GameObject("Main Camera").AddComponent<MainMenuScript>();
		menu.logo = texture("logo");
		menu.controlsTexture = texture("controls");
		menu.italianIcons = icons("italian");
		menu.mexicanIcons = icons("mexican");
		menu.greekIcons = icons("greek");
		menu.fastFoodIcons = icons("fastFood");
		menu.textStyle = new GUIStyle();
		menu.logoStyle = new GUIStyle();
		menu.subtextStyle = new GUIStyle();
	}

	/// <summary>Build index 2.</summary>
	public static void match()
	{
		new GameObject("Main Camera").AddComponent<MasterGameScript>();
		// Out of the scene, this dish is never found by GameObject.Find, yet it still tests true,
		// so every character can copy it.
		GameObject dish = prefab(withRenderer(new GameObject("dish")));
		// Players and stations share x = -50 + 20n, so n = 1 to 4 gives -30, -10, 10 and 30, with
		// each station 20 ahead in z.
		for (int n = 1; n <= 4; n++)
		{
			player(n, dish);
			station(n);
		}
		// Oven 1 serves players 1 and 2; oven 2 serves players 3 and 4.
		OvenControlScript oven1 = solid("oven1", new Vector3(-20, 0, 40)).AddComponent<OvenControlScript>();
		oven1.ovennum = 1;
		oven1.ovennum2 = 2;
		OvenControlScript oven2 = solid("oven2", new Vector3(20, 0, 40)).AddComponent<OvenControlScript>();
		oven2.ovennum = 3;
		oven2.ovennum2 = 4;
		solid("Garbage", new Vector3(0, 0, -10));
		new GameObject("Conveyor").AddComponent<ConveyorControlScript>();
		// Eight plates on the conveyor, two of each kind, in the order the layers go in: starch 0,
		// filling (meat) 3, sauce 1, topping 2.
		int[] kinds = { 0, 3, 1, 2 };
		// For i = 5: kinds[1] = 3 (meat), and fauxPlate6 stands at x = -35 + 50 = 15.
		for (int i = 0; i < 8; i++)
		{
			GameObject plate = withRenderer(new GameObject("platePrefab"));
			plate.AddComponent<PlateControlScript>().ingType = kinds[i % 4];
			placed(withRenderer(new GameObject("food")), plate, new Vector3(0, 1, 0));
			// This comes after the food is placed, so the food child leaves the scene with its
			// plate; Instantiate then copies both back in.
			prefab(plate);
			GameObject fauxPlate = solid("fauxPlate" + (i + 1), new Vector3(-35 + 10 * i, 0, -20));
			((GameObject)Object.Instantiate(plate, fauxPlate.transform.position, Quaternion.identity)).transform.parent = fauxPlate.transform;
		}
	}

	static void player(int n, GameObject dish)
	{
		GameObject player = new GameObject("Player" + n);
		player.transform.position = new Vector3(-50 + 20 * n, 0, 0);
		Animation animation = player.AddComponent<Animation>();
		foreach (string clip in new[] { "Waiting", "Run", "Item", "Lasagna" })
		{
			animation.addClip(clip);
		}
		// The fanfare is the character's first AudioSource.
		sound(player, "fanfare");
		CharacterControlScript character = player.AddComponent<CharacterControlScript>();
		character.controller = n;
		character.pickUpPlateSound = sound(player, "pickUpPlate");
		character.putDownPlateSound = sound(player, "putDownPlate");
		character.garbageSound = sound(player, "garbage");
		character.ovenSound = sound(player, "oven");
		character.footstepSound = sound(player, "footstep");
		placed(withRenderer(new GameObject("Bubble")), player, new Vector3(0, 12, 0));
		// Each character gets one bubble material, named bubble1 to bubble4.
		character.bubbleMaterials = new[] { new Material(Shader.Find("Diffuse")) { name = "bubble" + n } };
		character.dish = dish;
		character.scoreTexture = texture("score");
		character.scoreStyle = new GUIStyle();
	}

	static void station(int n)
	{
		GameObject station = solid("Station" + n, new Vector3(-50 + 20 * n, 0, 20));
		station.AddComponent<StationControlScript>().station = n;
		// dishSpot and the station's dish sit at the same offset, with ExtraSpot 5 to the side.
		placed(new GameObject("dishSpot"), station, new Vector3(0, 4, 0));
		placed(new GameObject("ExtraSpot"), station, new Vector3(5, 4, 0));
		placed(withRenderer(new GameObject("dish")), station, new Vector3(0, 4, 0));
	}

	/// <summary>Puts the object under its parent, that far from it.</summary>
	static void placed(GameObject gameObject, GameObject parent, Vector3 offset)
	{
		// The parent setter keeps the world position, so the offset stays measured in world space.
		gameObject.transform.position = parent.transform.position + offset;
		gameObject.transform.parent = parent.transform;
	}

	static GameObject solid(string name, Vector3 position)
	{
		GameObject solid = new GameObject(name);
		// This Collider is what the host's enter and exit commands pass to OnTriggerEnter and
		// OnTriggerExit.
		solid.AddComponent<Collider>();
		solid.transform.position = position;
		return solid;
	}

	static GameObject withRenderer(GameObject gameObject)
	{
		gameObject.AddComponent<Renderer>().material = new Material(Shader.Find("Diffuse"));
		return gameObject;
	}

	static AudioSource sound(GameObject gameObject, string clip)
	{
		AudioSource source = gameObject.AddComponent<AudioSource>();
		source.clip = clip;
		return source;
	}

	static Texture texture(string name)
	{
		return new Texture { name = name };
	}

	static Texture[] icons(string cuisine)
	{
		// Index 0 is the topping and index 3 the starch: the reverse of the layering order, not
		// the ingredient type numbers.
		return new[] { texture(cuisine + "Topping"), texture(cuisine + "Sauce"), texture(cuisine + "Meat"), texture(cuisine + "Starch") };
	}

	/// <summary>Takes the object and its children out of the scene.</summary>
	static GameObject prefab(GameObject gameObject)
	{
		Scene.objects.Remove(gameObject);
		for (int i = 0; i < gameObject.transform.childCount; i++)
		{
			prefab(gameObject.transform.GetChild(i).gameObject);
		}
		return gameObject;
	}
}
