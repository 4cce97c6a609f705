/*
 * Plays the match scene through typed commands and checks what the scripts leave behind: the scene
 * tree, the shader names, the score and the drawn GUI lines. Each test starts from a fresh match
 * built in the constructor. The helpers chain enter, press, frame and exit to carry a plate from a
 * faux plate into the hands and then onto Station1.
 */
using UnityEngine;
using Xunit;

/// <summary>Each test plays the match scene from its first frame with typed commands, as a user would.</summary>
public class MatchTests
{
	readonly Transform player1;
	readonly CharacterControlScript character1;
	readonly StationControlScript station1;

	/// <summary>
	/// Engine state is static and outlives a test, so the quit flag is cleared and level 2 is
	/// loaded again, which destroys the last test's objects. The first frame runs Awake and Start
	/// before the lookups below.
	/// </summary>
	public MatchTests()
	{
		Application.quitRequested = false;
		Host.loadLevel(2);
		Host.command("frame");
		player1 = GameObject.Find("Player1").transform;
		character1 = player1.GetComponent<CharacterControlScript>();
		station1 = GameObject.Find("Station1").GetComponent<StationControlScript>();
	}

	static void run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.command(command);
		}
	}

	static Transform child(string parent, int index)
	{
		return GameObject.Find(parent).transform.GetChild(index);
	}

	/// <summary>Player 1 takes the plate off that faux plate and gives it back.</summary>
	Transform bring(string fauxPlate)
	{
		// The plate is the faux plate's first child before it is taken. A press only counts in the
		// next frame, and the exit ends the contact, so later commands start out of reach.
		Transform plate = child(fauxPlate, 0);
		run("enter 1 " + fauxPlate, "press Controller1_A", "frame", "exit 1 " + fauxPlate);
		Assert.Same(player1, plate.parent);
		return plate;
	}

	/// <summary>
	/// Each plate is carried to Station1 and offered with Y; a kind out of order stays in the
	/// hands, as the layer test checks.
	/// </summary>
	void layer(params string[] fauxPlates)
	{
		foreach (string fauxPlate in fauxPlates)
		{
			bring(fauxPlate);
			run("enter 1 Station1", "press Controller1_Y", "frame", "exit 1 Station1");
		}
	}

	[Fact]
	public void eachPlayerStepsAQuarterOnAStraightPushAndNoneInTheDeadZone()
	{
		for (int n = 1; n <= 4; n++)
		{
			Transform player = GameObject.Find("Player" + n).transform;
			float z = player.position.z;
			// A full push of -1 on the Y axis moves the player 0.25 along +z in one frame, and the
			// axis stays held until it is set again.
			run("axis Controller" + n + "_Y-Axis -1", "frame");
			Assert.Equal(z + 0.25f, player.position.z, 4);
		}
		Vector3 before = player1.position;
		// A push of 0.005 falls in the dead zone and moves nothing.
		run("axis Controller1_Y-Axis 0.005", "frame");
		Assert.Equal(before, player1.position);
	}

	[Fact]
	public void aPlateInReachIsHighlightedAndTakenIntoTheHands()
	{
		Transform plate = child("fauxPlate1", 0);
		// Trigger messages are sent at once, with no frame, so the shader change can be read
		// straight away.
		run("enter 1 fauxPlate1");
		Assert.Equal("Custom/Velvet", plate.gameObject.renderer.material.shader.name);
		Assert.Equal("Custom/Velvet", plate.GetChild(0).gameObject.renderer.material.shader.name);
		Assert.Equal("Diffuse", child("fauxPlate2", 0).gameObject.renderer.material.shader.name);
		run("exit 1 fauxPlate1");
		Assert.Equal("Diffuse", plate.GetChild(0).gameObject.renderer.material.shader.name);

		// Out of the first of two faux plates, the second is still in reach.
		Transform second = child("fauxPlate3", 0);
		run("enter 1 fauxPlate1", "enter 1 fauxPlate3", "exit 1 fauxPlate1");
		Assert.Equal("Diffuse", plate.gameObject.renderer.material.shader.name);
		Assert.Equal("Custom/Velvet", second.gameObject.renderer.material.shader.name);
		run("press Controller1_A", "frame", "exit 1 fauxPlate3");
		Assert.Same(player1, second.parent);
		// The Garbage takes the second plate, so the hands are empty for the next bring.
		run("enter 1 Garbage", "press Controller1_A", "frame", "exit 1 Garbage");

		bring("fauxPlate1");
		Assert.Equal(0, GameObject.Find("fauxPlate1").transform.childCount);
		Assert.Equal(8.75f, plate.position.y);
		// The carried plate is a child of the player, so it follows the player's move along x.
		run("axis Controller1_X-Axis 1", "frame");
		Assert.Equal(player1.position.x, plate.position.x, 4);
		// A press at another faux plate with full hands leaves that faux plate still holding its
		// one plate.
		run("axis Controller1_X-Axis 0", "enter 1 fauxPlate2", "press Controller1_A", "frame");
		Assert.Equal(1, GameObject.Find("fauxPlate2").transform.childCount);
	}

	[Fact]
	public void theExtraSpotOfTheOwnStationHoldsOnePlate()
	{
		Transform plate = bring("fauxPlate1");
		// Station2 is not player 1's station, so the plate stays in the hands.
		run("enter 1 Station2", "press Controller1_A", "frame", "exit 1 Station2");
		Assert.Same(player1, plate.parent);
		Transform spot = GameObject.Find("Station1").transform.FindChild("ExtraSpot");
		run("enter 1 Station1", "press Controller1_A", "frame");
		Assert.Same(spot, plate.parent);
		Assert.Equal(spot.position, plate.position);
		// The player never left Station1's trigger, so a second A takes the plate back off the
		// spot.
		run("press Controller1_A", "frame");
		Assert.Same(player1, plate.parent);
	}

	[Fact]
	public void theGarbageTakesACarriedPlate()
	{
		Transform plate = bring("fauxPlate1");
		run("enter 1 Garbage", "press Controller1_A", "frame");
		// A destroyed object tests false through Object's conversion to bool.
		Assert.False(plate.gameObject);
		Assert.Null(player1.FindChild("platePrefab(Clone)"));
	}

	[Fact]
	public void layersGoInInOrderAndAWrongKindStaysInTheHands()
	{
		Transform meat = bring("fauxPlate2");
		// Meat is refused as the first layer, because the dish starts with starch.
		run("enter 1 Station1", "press Controller1_Y", "frame", "exit 1 Station1");
		Assert.Same(player1, meat.parent);
		run("enter 1 Garbage", "press Controller1_A", "frame", "exit 1 Garbage");
		// fauxPlate6 gives the second layer in place of the thrown-away fauxPlate2, and the dish
		// is ready only after the fourth layer.
		layer("fauxPlate1", "fauxPlate6", "fauxPlate3");
		Assert.False(station1.isLasagnaReady());
		layer("fauxPlate4");
		Assert.True(station1.isLasagnaReady());
		Assert.Null(player1.FindChild("platePrefab(Clone)"));
	}

	[Fact]
	public void theFinishedDishIsTakenAndPutBack()
	{
		layer("fauxPlate1", "fauxPlate2", "fauxPlate3", "fauxPlate4");
		// The finished dish is Station1's third child.
		Transform dish = child("Station1", 2);
		run("enter 1 Station1", "press Controller1_Y", "frame");
		Assert.Same(player1, dish.parent);
		run("press Controller1_Y", "frame");
		Assert.Same(GameObject.Find("Station1").transform, dish.parent);
		Assert.Equal(GameObject.Find("Station1").transform.FindChild("dishSpot").position, dish.position);
	}

	[Fact]
	public void aDishBakedInTheOwnOvenScoresAndAFreshDishWaits()
	{
		layer("fauxPlate1", "fauxPlate2", "fauxPlate3", "fauxPlate4");
		Transform dish = child("Station1", 2);
		run("enter 1 Station1", "press Controller1_Y", "frame", "exit 1 Station1");
		// Oven2 gives player 1 nothing, and the dish stays in the hands for oven1.
		run("enter 1 oven2", "press Controller1_Y", "frame", "exit 1 oven2");
		Assert.Equal(0, character1.getScore());
		run("enter 1 oven1", "press Controller1_Y", "frame", "exit 1 oven1");
		Assert.Equal(100, character1.getScore());
		Assert.False(dish.gameObject);
		// A fresh dish is cloned at dishSpot, and the station starts again from the bottom layer.
		Transform fresh = GameObject.Find("Station1").transform.FindChild("dish(Clone)");
		Assert.Equal(GameObject.Find("Station1").transform.FindChild("dishSpot").position, fresh.position);
		Assert.False(station1.isLasagnaReady());

		layer("fauxPlate5", "fauxPlate6", "fauxPlate7", "fauxPlate8");
		run("enter 1 Station1", "press Controller1_Y", "frame", "exit 1 Station1");
		Assert.Same(player1, fresh.parent);
		run("enter 1 oven1", "press Controller1_Y", "frame");
		Assert.Equal(200, character1.getScore());
		// Each score box is a quarter of the 1920-wide screen: 1920 / 4 = 480.
		Assert.Contains("Box (0, 0, 480, 50) \"   Player1 : 200\"", GUI.drawn);
	}

	[Fact]
	public void theScoreStripGivesEachPlayerAQuarter()
	{
		run("frame");
		Assert.Contains("Box (0, 0, 480, 50) \"   Player1 : 0\"", GUI.drawn);
		// Player3's box starts at 2 × 480 = 960; the fourth quarter, at 1440, shows the texture
		// named score.
		Assert.Contains("Box (960, 0, 480, 50) \"   Player3 : 0\"", GUI.drawn);
		Assert.Contains("Box (1440, 0, 480, 50) [score]", GUI.drawn);
	}

	[Fact]
	public void anyStartPausesAndResumesTheMatch()
	{
		Transform player2 = GameObject.Find("Player2").transform;
		float z = player2.position.z;
		// Start on any pad pauses the match, and player 2's held push does not move them while it
		// is paused.
		run("press Controller3_Start", "axis Controller2_Y-Axis -1", "frame");
		Assert.Contains("Box (0, 0, 1920, 1080) \"Paused\"", GUI.drawn);
		Assert.Equal(z, player2.position.z);
		run("press Controller2_Start", "frame");
		Assert.DoesNotContain("Box (0, 0, 1920, 1080) \"Paused\"", GUI.drawn);
		// Start on controller 2 resumes the match, and the same held axis moves player 2 in that
		// very frame.
		Assert.Equal(z + 0.25f, player2.position.z, 4);
	}

	[Fact]
	public void anIngredientUnderAPlateSpawnsItsDishModel()
	{
		GameObject plate = new GameObject("plate");
		// The fields are set after AddComponent and before the frame that first runs the script.
		IngredientControlScript ingredient = new GameObject("ingredient").AddComponent<IngredientControlScript>();
		ingredient.dishnoodles = new GameObject("noodles");
		ingredient.xstart = 3;
		ingredient.zstart = -4;
		run("frame");
		Assert.Same(plate.transform, ingredient.transform.parent);
		Assert.InRange(ingredient.getIType(), 0, 3);
		Assert.InRange(ingredient.getLType(), 0, 9);
		// The dish model's clone stands at xstart and zstart.
		Assert.Equal(new Vector3(3, -2, -4), GameObject.Find("noodles(Clone)").transform.position);
	}
}
