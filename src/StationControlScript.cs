using UnityEngine;

/// <summary>
/// Sits on each Station object. The dish is layered here bottom up, in the order that the menu's
/// Ingredients page shows read from its bottom row: starch, meat, sauce, topping.
/// </summary>
public class StationControlScript : MonoBehaviour {

	// The number of the player this station belongs to, 1 to 4.
	public int station;
	// Ingredient types as PlateControlScript numbers them (starch 0, sauce 1, topping 2, filling 3,
	// the filling being the meat), bottom layer first.
	private int[] layerOrder = {0, 3, 1, 2};
	// How many layers are in the dish so far.
	private int layers = 0;

	public int getStation(){
		return station;
	}

	/// <summary>
	/// Returns 1 and takes the ingredient when it is the dish's next layer, else returns 0 and
	/// changes nothing.
	/// </summary>
	public int placeIngred(int ingType){
		if(layers < layerOrder.Length && layerOrder[layers] == ingType){
			layers++;
			return 1;
		}
		return 0;
	}

	public bool isLasagnaReady(){
		return layers == layerOrder.Length;
	}

	// Starts the next dish from the bottom.
	public void resetReady(){
		layers = 0;
	}
}
