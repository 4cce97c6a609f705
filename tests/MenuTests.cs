/*
 * Drives the menu scene with pad presses and mouse clicks, and checks which page each frame draws.
 * The runs end either in a quit request or in the match being loaded.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	public MenuTests()
	{
		// Application is static, so a quit left over from an earlier test is cleared before level
		// 0 is loaded.
		Application.quitRequested = false;
		Host.loadLevel(0);
	}

	/// <summary>Runs the typed commands and gives what the last frame drew.</summary>
	static string screen(params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.command(command);
		}
		// GUI.drawn is cleared at the start of every frame, so this holds only the last frame's
		// draws.
		return string.Join("\n", GUI.drawn);
	}

	[Fact]
	public void pagesOpenByPad()
	{
		Assert.Contains("\"Choose from 4", screen("press Controller1_Y", "frame"));
		Assert.Contains("\"Italian\"", screen("press Controller1_X", "frame"));
		Assert.Contains("\"Choose from 4", screen("press Controller1_A", "frame"));
		Assert.Contains("\"Quit\"", screen("press Controller1_B", "frame"));
		Assert.Contains("[controls]", screen("press Controller1_X", "frame"));
		Assert.Contains("\"Quit\"", screen("press Controller1_B", "frame"));
		Assert.Contains("\"4 Players\"", screen("press Controller1_A", "frame"));
		Assert.Contains("\"Quit\"", screen("press Controller1_B", "frame"));
		// B on the main page quits, and the command that runs the frame then returns false.
		Assert.False(Host.command("press Controller1_B") && Host.command("frame"));
	}

	/// <summary>A click is read while the page is drawn, so the page it opens shows in the frame after.</summary>
	[Fact]
	public void pagesOpenByMouse()
	{
		screen("frame");
		// The click is read by the first button drawn that contains it, and that button uses it
		// up.
		Assert.Contains("\"4 Players\"", screen("click 100 910", "frame", "frame"));
		Assert.Contains("\"Choose from 4", screen("click 1500 910", "frame", "click 600 910", "frame", "frame"));
		Assert.Contains("\"Mexican\"", screen("click 1000 910", "frame", "frame"));
		Assert.Contains("[controls]", screen("click 1500 910", "frame", "click 1000 910", "frame", "frame"));
		Assert.Contains("\"Quit\"", screen("click 950 910", "frame", "frame"));
		Assert.False(Host.command("click 1500 910") && Host.command("frame"));
	}

	[Fact]
	public void playerSelectLoadsTheMatch()
	{
		// The second A asks for level 2, which the host loads after that frame, so the match's
		// Main Camera can be found straight away.
		Assert.Contains("\"Loading\"", screen("press Controller1_A", "frame", "press Controller1_A", "frame"));
		Assert.NotNull(GameObject.Find("Main Camera").GetComponent<MasterGameScript>());
		Assert.Contains("\"   Player4 : 0\"", screen("frame"));
	}
}
