/*
 * Draws two end-of-level overlays. A game-over dialog appears while the static dead flag is set,
 * and a level-complete screen appears while Completed is set; other scripts, such as the wave and
 * boss scripts, raise these flags. Start clears both flags and restores Time.timeScale, because
 * static fields outlive scene loads. The buttons on both overlays load scenes by build index.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;

public class RestartGame : MonoBehaviour
{
    public static bool dead;
	public static bool Completed;
    public Texture2D failL1;
    public Texture2D failL2;
    public Texture2D failL3;
    public GUISkin gameOverbtn;
    private int levels;
    public Texture2D levelCompletedBG;
    public Texture2D levelUPCompletedBG;
    GameObject player;
    public GUISkin levelComButton;
    void Start()
    {
        dead = false;
        Completed = false;
        Time.timeScale = 1;
    }

    void Update()
    {

    }

    void OnGUI()
    {
        // This is immediately replaced by gameOverbtn inside DisplayRestartButton, so the
        // level-complete buttons rely on the levelComButton styles they pass explicitly.
        GUI.skin = levelComButton;
        DisplayRestartButton();
    }

    void DisplayRestartButton()
    {
        	GUI.skin = gameOverbtn;

        if (dead)
        {
            showGameOverDialog();
        }

		if (Completed)
		{
       		// This runs on every OnGUI pass while Completed is set, which keeps GeneratorScript on
       		// the object named Player disabled. It is skipped when no such object exists.
       		if (GameObject.Find("Player")) 
        		{
            			player = GameObject.Find("Player");
            			if (player != null)
                			player.GetComponent<GeneratorScript>().enabled = false;
        		}
			GUI.DrawTexture(new Rect(Screen.width * 0.00f, Screen.height * 0.00f, Screen.width * 1f, Screen.height * 1f), levelUPCompletedBG);
			GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.24f, Screen.width * 0.4f, Screen.height * 0.55f), levelCompletedBG);
						
			// Build index 4 gets no next button, only the button below that loads index 1. On any
			// other index, for example 2, this button loads index 3.
			if (Application.loadedLevel != 4)
			{
  	    		  	if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.55f, Screen.width * 0.18f, Screen.height * 0.11f), " ",  levelComButton.customStyles[0]))
          			{
            				Time.timeScale = 1;
					if (Application.loadedLevel != 4)
					{
						Application.LoadLevel(Application.loadedLevel + 1);
					}
          			}
				
			}
		
      		if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.65f, Screen.width * 0.18f, Screen.height * 0.11f), " ",  levelComButton.customStyles[1]))
          	{
            Application.LoadLevel(1);

          	}
		}

    }
    void showGameOverDialog()
    {
        // Only scenes named Level-1 to Level-3 get a background texture; in other scenes the two
        // buttons are drawn alone.
        if (Application.loadedLevelName == "Level-1")
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.24f, Screen.width * 0.49f, Screen.height * 0.6f), failL1);
        }
       if (Application.loadedLevelName == "Level-2")
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.24f, Screen.width * 0.49f, Screen.height * 0.6f), failL2);
        }
        if (Application.loadedLevelName == "Level-3")
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.24f, Screen.width * 0.49f, Screen.height * 0.6f), failL3);
        }
        // The left button loads build index 0 and the right button reloads the current index. Both
        // set timeScale to 1 first, so the next scene runs at normal speed.
        if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.68f, Screen.width * 0.18f, Screen.height * 0.11f), " ", gameOverbtn.customStyles[0]))
        {
            Time.timeScale = 1;
         
            Application.LoadLevel(0);
        }
		if (GUI.Button(new Rect(Screen.width * 0.53f, Screen.height * 0.68f, Screen.width * 0.18f, Screen.height * 0.11f), " ",  gameOverbtn.customStyles[1]))
          	{
            dead = false ;
            Time.timeScale = 1;
            
            Application.LoadLevel(Application.loadedLevel);

          	}

    }
}
