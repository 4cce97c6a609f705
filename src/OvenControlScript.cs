using UnityEngine;

public class OvenControlScript : MonoBehaviour {

	// The two players this oven serves.
	public int ovennum;
	public int ovennum2;
}
