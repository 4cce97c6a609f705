using UnityEngine;

/// <summary>
/// Sits on the match's Main Camera. It keeps whether the match is paused and shows it; the
/// characters freeze themselves.
/// </summary>
public class MasterGameScript : MonoBehaviour {

	private bool paused = false;

	public void pauseGame(bool shouldPause){
		paused = shouldPause;
	}

	void OnGUI(){
		if(paused){
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Paused");
		}
	}
}
