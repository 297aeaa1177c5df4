/*
 * Draws a health bar each GUI pass, with the filled part scaled by the shared static barDisplay
 * fraction. When barDisplay reaches zero, it destroys the Player-tagged object with an explosion
 * and, half a second later, pauses time and sets RestartGame.dead.
 */
using UnityEngine;

public class Health: MonoBehaviour
{
	

	private Vector2 pos;
	private Vector2 size;
	public Texture2D emptyTex;
	public Texture2D fullTex;
	public Texture2D playerL1;
	public Texture2D playerL2;
	public Texture2D playerL3;
	public GameObject playerExplosion;

	private bool isdead;
	/// <summary>
	/// Static, so other scripts change it directly and it keeps its value across scene loads; Start
	/// resets it to full.
	/// </summary>
	public static float barDisplay=1f;

	void Start () {
		barDisplay = 1;
		isdead = true;
	}
	
	void OnGUI(){
		if (barDisplay > 0) {
			playerHealth ();
		} 
			
		else {
			GameObject player = GameObject.FindGameObjectWithTag ("Player");
			if (player != null) {
				Destroy (player);
				Instantiate (playerExplosion, 
					player.transform.position, 
					player.transform.rotation);
			}
			// OnGUI runs many times per frame, so clearing isdead makes sure ShowRestart is
			// scheduled only once.
			if (isdead) {
				Invoke ("ShowRestart", 0.5f);
				isdead = false;
			}
		}

	}
	void ShowRestart(){
		Time.timeScale = 0f;
		RestartGame.dead = true;
	}
	void playerHealth () {
		GUI.DrawTexture (new Rect (Screen.width * 0.089f, Screen.height * 0.025f, Screen.width * 0.3f, Screen.height * 0.05f), emptyTex);
		GUI.BeginGroup (new Rect (Screen.width * 0.092f, Screen.height * 0.033f, Screen.width * 0.3f, Screen.height * 0.1f));
		// The fill width scales linearly, so barDisplay 0.5 on a 1000-pixel-wide screen gives 147
		// pixels.
		GUI.DrawTexture (new Rect (0, 0, Screen.width * 0.294f * barDisplay, Screen.height * 0.03f), fullTex);
			GUI.EndGroup ();
		if (Application.loadedLevelName == "Level-1") {
			GUI.DrawTexture (new Rect (Screen.width * 0.015f, Screen.height * 0.015f, Screen.width * 0.1f, Screen.height * 0.15f), playerL1);
	
		}
		if (Application.loadedLevelName == "Level-2") {
			GUI.DrawTexture (new Rect (Screen.width * 0.015f, Screen.height * 0.015f, Screen.width * 0.1f, Screen.height * 0.15f), playerL2);

		}
		if (Application.loadedLevelName == "Level-3") {
			GUI.DrawTexture (new Rect (Screen.width * 0.015f, Screen.height * 0.015f, Screen.width * 0.1f, Screen.height * 0.15f), playerL3);

		}
		
	}
}
