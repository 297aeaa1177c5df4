/*
 * Shows a bomb button while MouseController.bomb is positive. Each click spends one bomb and
 * spawns the bombPlayer prefab at this object's position.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;

public class bomBPlayer : MonoBehaviour
{
    public GameObject bombPlayer;
    private bool showBomb;

    public GUISkin buttonSkin;
    void Start()
    {

    }

    void Update()
    {
		if (MouseController.bomb > 0)
		{
			showBomb = true;
		}
		else
		{
			showBomb = false;
		}
    }

    void OnGUI()
    {
        GUI.skin = buttonSkin;
		   if (showBomb)
		   {
				Rect buttonPos = new Rect(Screen.width * 0.89f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.15f);
				// This uses customStyles[3], so buttonSkin needs at least four custom styles.
				if (GUI.Button(buttonPos, string.Empty, buttonSkin.customStyles[3]))
				{
				    // The count is rechecked on click because it can change after Update; a
				    // non-positive count is set to zero.
				    if (MouseController.bomb > 0)
				    {
				        MouseController.bomb--;
				        Instantiate(bombPlayer, transform.position, Quaternion.identity);
				    }
				    else
				    {
				        MouseController.bomb = 0;
				    }
				}
			}
    }
}
