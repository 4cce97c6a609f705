using UnityEngine;

public class PlateControlScript : MonoBehaviour {

	// The kind of ingredient on this plate, numbered as IngredientControlScript's ingredientType:
	// starch 0, sauce 1, topping 2, filling 3 (the meat).
	public int ingType;

	public int getIngType(){
		return ingType;
	}
}
