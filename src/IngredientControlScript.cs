/*
 * Gives an object a random lasagna type and ingredient type and puts it under the "plate" object
 * in Awake. Start then spawns a dishnoodles copy at the start coordinates. Accessors expose the
 * held flag, the controller number and both types as ints.
 */
using UnityEngine;

public class IngredientControlScript : MonoBehaviour {
	protected bool isHeld = false;
	public int xstart;
	public int zstart;
	
	public GameObject dishnoodles;
	private int controllerNumber;
	
	private enum lasagnaType {classic,mexican,candy,greek,fastFood, desert,vegan,breakfast,chinese,killerLasagna};
	private enum ingredientType {starch,sauce,topping,filling};
	
	private lasagnaType lType;
	private ingredientType iType;
	private GameObject ingObj;
	
	public IngredientControlScript(){
	}
	
	// The engine allows no lookups or Random in a component's constructor, so this runs in Awake.
	void Awake(){
		// Random.value includes 1, so the result is 0 to 9, and 9 (killerLasagna) comes only when
		// the value is exactly 1.
		lType = (lasagnaType) System.Math.Floor(Random.value * 9);
		iType = (ingredientType) System.Math.Floor(Random.value * 4);
		// Floor of 4 × 1 gives 4, one past filling, so that case is clamped.
		if (iType > ingredientType.filling){
			iType = ingredientType.filling;
			
		}
		transform.parent = GameObject.Find("plate").transform;
		
	}
	public IngredientControlScript(int inLType, int inIType){
		isHeld = false;
		lType = (lasagnaType)inLType;
		iType = (ingredientType)inIType;
	}
	
	// Use this for initialization
	public void Start () {
		Vector3 spawnPos = new Vector3(xstart, -2, zstart);
		// The clone stays separate from this object's hierarchy.
		ingObj = (GameObject)Instantiate(dishnoodles, spawnPos, Quaternion.identity);
	}
	
	public void setIsHeld(bool value){
		isHeld = value;
	}
	public bool getIsHeld(){
		return isHeld;
	}
	public void setControllerNumber(int value){
		controllerNumber = value;
	}
	public int getControllerNumber(){
		return controllerNumber;
	}
	public int getLType(){
		return (int)lType;
	}
	public int getIType(){
		return (int)iType;
	}
	
	
}
