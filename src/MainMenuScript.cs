/*
 * Runs the game's title menu as a set of pages, selected by the private menuType field, which both
 * Update and OnGUI read and write. Update turns presses of controller 1's A, B, X and Y buttons
 * into page changes. OnGUI lays out each page with rectangles sized from the screen, and makes the
 * same changes when the matching on-screen button is clicked. Each button is drawn twice: first as
 * a clickable GUI.Button, then as a GUI.Box in textStyle that shows the gamepad letter on top.
 * Starting play switches to the loading page and loads scene build index 2, while Quit calls
 * Application.Quit.
 */
using UnityEngine;

/// <summary>
/// This drives the menu as a single state machine over menuStyle. Update handles gamepad presses,
/// and OnGUI draws the current page and handles mouse clicks.
/// </summary>
public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// These are the pages the menu can show: howToDesc is the rules text page and howToImg is the
	/// ingredient grid. The loading page has no case in Update, so once it is entered no gamepad
	/// press changes the page.
	/// </summary>
	private enum menuStyle{main, howToDesc, controls, playerSelect, loading, howToImg};
	/// <summary>
	/// This is the current page, set to main in Start and changed from both Update and OnGUI. A
	/// gamepad press and a click in the same frame both act, and Update runs before OnGUI within a
	/// Unity frame.
	/// </summary>
	private menuStyle menuType;

	/// <summary>
	/// This holds the rules text drawn on the howToDesc page; it is filled in Start rather than at
	/// its declaration.
	/// </summary>
	private string howToStr;
	/// <summary>
	/// These styles are set in the Inspector: textStyle for headings, rules text and button
	/// letters, logoStyle for the large title and the Loading text, and subtextStyle for the
	/// ingredient names over the icons.
	/// </summary>
	public GUIStyle textStyle, logoStyle, subtextStyle;

	public Texture logo, controlsTexture;
	/// <summary>
	/// Each recipe column on the howToImg page reads indexes 0 to 3, in row order Topping, Sauce,
	/// Meat, Starch. Each array therefore needs at least four entries, or OnGUI throws
	/// IndexOutOfRangeException on that page.
	/// </summary>
	public Texture[] italianIcons;
	public Texture[]  mexicanIcons;
	public Texture[]  greekIcons;
	public Texture[]  fastFoodIcons;


	// Use this for initialization
	void Start () {
		// The menu opens on the main page.
		menuType = menuStyle.main;
		


		// The \n\n leaves a blank line after the intro sentence, and the numbered steps each start
		// on a new line inside the TextArea.
		howToStr = "Choose from 4 different lasagnas to create and compete to make the most lasagnas you can! \n\n 1. Choose your lasagna recipe from the recipe book\n 2. Grab an ingredient off the conveyor belt\n 3. Bring it to your lasagna making station, or throw it out in the trash\n 4. Put it down on the table or put it in your lasagna dish.\n 5.  Once your lasagna has all the ingredients in the right order, bring your dish to your oven to score points.\n 6. Repeat until the time runs out";
	
	}


	// Update is called once per frame
	void Update () {
		// Each case checks only the buttons its page uses. GetButtonDown is true only in the frame
		// a button goes down, so holding a button does not repeat a change. Names such as
		// Controller1_A are built by concatenation and must exist as buttons in Unity's Input
		// Manager.
		switch(menuType){
		case menuStyle.main:
			// On the main page, A goes to player select, Y to the rules text, X to the controls
			// picture and B quits. Every if is tested even after an earlier one has changed
			// menuType, so if two buttons go down in the same frame, the last match wins.
			if(Input.GetButtonDown("Controller" + "1" + "_A")){
				menuType = menuStyle.playerSelect;

			}
			if(Input.GetButtonDown("Controller" + "1" + "_Y")){
				menuType = menuStyle.howToDesc;
				
			}
			if(Input.GetButtonDown("Controller" + "1" + "_X")){
				menuType = menuStyle.controls;
				
			}
			if(Input.GetButtonDown("Controller" + "1" + "_B")){
				// Application.Quit has no effect in the editor, so B on the main page only closes
				// a built player.
				Application.Quit();
				
			}
			break;
		case menuStyle.howToDesc:
			// On the rules page, A leaves the page as it is, matching the on-screen How To Play
			// button, which also selects howToDesc. X moves to the ingredient grid and B returns
			// to main.
			if(Input.GetButtonDown("Controller" + "1" + "_A")){
				menuType = menuStyle.howToDesc;
				
			}
			if(Input.GetButtonDown("Controller" + "1" + "_X")){
				menuType = menuStyle.howToImg;
			}
			if(Input.GetButtonDown("Controller" + "1" + "_B")){
				menuType = menuStyle.main;
			}
			break;
		case menuStyle.howToImg:
			// The grid page listens for the same three buttons as the rules page, so A and X
			// switch between the two how-to pages and B returns to main.
			if(Input.GetButtonDown("Controller" + "1" + "_A")){
				menuType = menuStyle.howToDesc;
				
			}
			if(Input.GetButtonDown("Controller" + "1" + "_X")){
				menuType = menuStyle.howToImg;
				
			}
			if(Input.GetButtonDown("Controller" + "1" + "_B")){
				menuType = menuStyle.main;
				
			}
			break;
		case menuStyle.controls:
			// The controls page listens only for B.
			if(Input.GetButtonDown("Controller" + "1" + "_B")){
				menuType = menuStyle.main;
				
			}
			break;
		case menuStyle.playerSelect:
			if(Input.GetButtonDown("Controller" + "1" + "_A")){
				// menuType is set to loading before the call so that OnGUI draws the Loading page.
				// LoadLevel takes the scene's build index, here 2, and the on-screen 4 Players
				// button runs the same two steps.
				menuType = menuStyle.loading;
				Application.LoadLevel(2);
				
			}
			if(Input.GetButtonDown("Controller" + "1" + "_B")){
				menuType = menuStyle.main;
				
			}
			break;
		}
	}

	void OnGUI(){

		// Layout reads Screen.width and Screen.height on every call, so pages follow the window
		// size. Screen.height/6 is integer division: at 1080 pixels it is 180, putting the button
		// row at 900, and at 1000 pixels it is 166, putting the row at 830.
		switch(menuType){
		case menuStyle.main:
			GUI.Box(new Rect(Screen.width/4, 0, Screen.width/2, Screen.height/6 * 4), logo, GUIStyle.none);
			// The logo fills the middle half of the width and the top two-thirds of the height,
			// and the title box starts at half height, so it overlaps the logo's lower part.
			GUI.Box(new Rect(0, Screen.height/6 * 3, Screen.width, Screen.height/6 * 4), "Lasagna Line", logoStyle);
			// Main page buttons share one row of four slots: slot k starts at width*k/4 plus a
			// 1.25% margin and is width/4.25 wide. At 1920 wide, slot 1 starts at 480+24 = 504 and
			// is about 451.8 wide, leaving a gap of about 28 pixels before slot 2 at 984.
			if(GUI.Button(new Rect(Screen.width * (0) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Start")){
				menuType = menuStyle.playerSelect;
			}
			// The letter box uses the button's rect and is drawn after it, so the letter sits on
			// top. GUI.Box does not react to clicks, so clicks still work the button underneath.
			GUI.Box(new Rect(Screen.width * (0) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "A", textStyle);

			if(GUI.Button(new Rect(Screen.width * (0.25f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "How To Play")){
				menuType = menuStyle.howToDesc;
			}
			GUI.Box(new Rect(Screen.width * (0.25f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Y", textStyle);

			if(GUI.Button(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Controls")){
				menuType = menuStyle.controls;
			}
			GUI.Box(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "X", textStyle);

			if(GUI.Button(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Quit")){
				Application.Quit();
			}
			GUI.Box(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "B", textStyle);
			break;

		case menuStyle.howToDesc:
			// The rules text sits 50 pixels in from each side and runs from one-sixth to
			// five-sixths of the height, ending where the button row begins. TextArea's returned
			// string is not stored, so howToStr keeps the text set in Start.
			GUI.TextArea(new Rect(50, Screen.height/6, Screen.width-100, Screen.height/6 * 4), howToStr, textStyle);

			// The rules page reuses slots 1 to 3 of the main row and leaves slot 0 empty; its A
			// label sits on How To Play, which keeps the current page.
			if(GUI.Button(new Rect(Screen.width * (0.25f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "How To Play")){
				menuType = menuStyle.howToDesc;
			}
			GUI.Box(new Rect(Screen.width * (0.25f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "A", textStyle);

			if(GUI.Button(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Ingredients")){
				menuType = menuStyle.howToImg;
			}
			GUI.Box(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "X", textStyle);
			
			if(GUI.Button(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Back")){
				menuType = menuStyle.main;
			}
			GUI.Box(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "B", textStyle);
			break;
		case menuStyle.howToImg:
			//lines
			GUI.Box(new Rect((Screen.width/6) * (0.5f), (Screen.height/6) * 1, 	Screen.width/7, 	Screen.height/7), "Topping", textStyle);
			GUI.Box(new Rect((Screen.width/6) * (0.5f), (Screen.height/6) * 2, 	Screen.width/7, 	Screen.height/7), "Sauce", textStyle);
			GUI.Box(new Rect((Screen.width/6) * (0.5f), (Screen.height/6) * 3, 	Screen.width/7, 	Screen.height/7), "Meat", textStyle);
			GUI.Box(new Rect((Screen.width/6) * (0.5f), (Screen.height/6) * 4, 	Screen.width/7, 	Screen.height/7), "Starch", textStyle);

			// An empty default-style box behind each column starts half a row down and is five
			// cells tall, 770 pixels at 1080. It is drawn first so it stays beneath the header,
			// icons and names.
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 	Screen.height/7 * 5), string.Empty);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 		Screen.height/7), "Italian", textStyle);
			// Icons use GUIStyle.none so only the texture shows, and the name drawn later in the
			// same cell with subtextStyle lies over the icon.
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 1, 		Screen.width/7, 		Screen.height/7), italianIcons[0], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 2, 		Screen.width/7, 		Screen.height/7), italianIcons[1], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 3, 		Screen.width/7, 		Screen.height/7), italianIcons[2], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 4, 		Screen.width/7, 		Screen.height/7), italianIcons[3], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 1, 	Screen.width/7, 	Screen.height/7), "Mozarella Cheese", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 2, 	Screen.width/7, 	Screen.height/7), "Tomato Sauce", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 3, 	Screen.width/7, 	Screen.height/7), "Ground Beef", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (1.5f), (Screen.height/6) * 4, 	Screen.width/7, 	Screen.height/7), "Noodles", subtextStyle);

			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 	Screen.height/7 * 5), string.Empty);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 		Screen.height/7), "Mexican", textStyle);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 1, 		Screen.width/7, 		Screen.height/7), mexicanIcons[0], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 2, 		Screen.width/7, 		Screen.height/7), mexicanIcons[1], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 3, 		Screen.width/7, 		Screen.height/7), mexicanIcons[2], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 4, 		Screen.width/7, 		Screen.height/7), mexicanIcons[3], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 1, 	Screen.width/7, 	Screen.height/7), "Mexican Cheese", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 2, 	Screen.width/7, 	Screen.height/7), "Salsa", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 3, 	Screen.width/7, 	Screen.height/7), "Ground Chicken", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (2.5f), (Screen.height/6) * 4, 	Screen.width/7, 	Screen.height/7), "Tortillas", subtextStyle);

			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 	Screen.height/7 * 5), string.Empty);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 		Screen.height/7), "Greek", textStyle);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 1, 		Screen.width/7, 		Screen.height/7), greekIcons[0], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 2, 		Screen.width/7, 		Screen.height/7), greekIcons[1], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 3, 		Screen.width/7, 		Screen.height/7), greekIcons[2], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 4, 		Screen.width/7, 		Screen.height/7), greekIcons[3], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 1, 	Screen.width/7, 	Screen.height/7), "Zucchini", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 2, 	Screen.width/7, 	Screen.height/7), "tzatziki Sauce", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 3, 	Screen.width/7, 	Screen.height/7), "Lamb Cubes", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (3.5f), (Screen.height/6) * 4, 	Screen.width/7, 	Screen.height/7), "Orzo", subtextStyle);

			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 	Screen.height/7 * 5), string.Empty);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 0.5f,	Screen.width/7,	 		Screen.height/7), "Fast Food", textStyle);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 1, 		Screen.width/7, 		Screen.height/7), fastFoodIcons[0], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 2, 		Screen.width/7, 		Screen.height/7), fastFoodIcons[1], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 3, 		Screen.width/7, 		Screen.height/7), fastFoodIcons[2], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 4, 		Screen.width/7, 		Screen.height/7), fastFoodIcons[3], GUIStyle.none);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 1, 	Screen.width/7, 	Screen.height/7), "Bacon", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 2, 	Screen.width/7, 	Screen.height/7), "Jack Daniels Sauce", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 3, 	Screen.width/7, 	Screen.height/7), "Hamburgers", subtextStyle);
			GUI.Box(new Rect((Screen.width/6) * (4.5f), (Screen.height/6) * 4, 	Screen.width/7, 	Screen.height/7), "FrenchFries", subtextStyle);

			if(GUI.Button(new Rect(Screen.width * (0.25f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "How To Play")){
				menuType = menuStyle.howToDesc;
			}
			GUI.Box(new Rect(Screen.width * (0.25f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "A", textStyle);

			if(GUI.Button(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Ingredients")){
				menuType = menuStyle.howToImg;
			}
			GUI.Box(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "X", textStyle);
			
			if(GUI.Button(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Back")){
				menuType = menuStyle.main;
			}
			GUI.Box(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "B", textStyle);
			break;

		case menuStyle.controls:
			// The controls picture fills the same area as the rules text. This page has a single
			// centred Back button, 200 pixels wide, instead of a slot in the four-slot row.
			GUI.Box(new Rect(50, Screen.height/6, Screen.width-100, Screen.height/6 * 4), controlsTexture, GUIStyle.none);

			if(GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/6 * 5,200f,50f), "Back")){
				menuType = menuStyle.main;
			}
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/6 * 5,200f,50f), "B", textStyle);
			break;
			
		case menuStyle.playerSelect:
			GUI.Box(new Rect(Screen.width/4, 0, Screen.width/2, Screen.height/6 * 4), logo, GUIStyle.none);
			GUI.Box(new Rect(0, Screen.height/6 * 3, Screen.width, Screen.height/6 * 4), "Lasagna Line", logoStyle);
			// Only one player count is offered; it takes slot 2 of the row, and Back takes slot 3.
			if(GUI.Button(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "4 Players")){
				menuType = menuStyle.loading;
				Application.LoadLevel(2);
			}
			GUI.Box(new Rect(Screen.width * (0.5f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "A", textStyle);
			
			if(GUI.Button(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "Back")){
				menuType = menuStyle.main;
			}
			GUI.Box(new Rect(Screen.width * (0.75f) + Screen.width * 0.0125f, Screen.height/6 * 5,Screen.width/4.25F,50f), "B", textStyle);
			break;
		case menuStyle.loading:
			// The loading page shows the logo with Loading in place of the title and draws no
			// buttons; it stays until the loaded scene replaces this one.
			GUI.Box(new Rect(Screen.width/4, 0, Screen.width/2, Screen.height/6 * 4), logo, GUIStyle.none);
			GUI.Box(new Rect(0, Screen.height/6 * 3, Screen.width, Screen.height/6 * 4), "Loading", logoStyle);
			break;
		}

	}
}
