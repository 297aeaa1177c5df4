/*
 * Shows or hides three boss objects every frame to match three static flags, so other code reveals
 * a boss just by setting its flag.
 */
using UnityEngine;

public class BossEnemyFuture : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance and stays set until changed.
    /// </summary>
    public static bool showBoss;
    public static bool showBossL2;
    public static bool showBossL3;
    
    public GameObject boss;
    public GameObject bossL2;
    public GameObject bossL3;

    void Start()
    {
        // Clearing here stops a flag left true earlier from showing a boss at start.
        showBoss = false;
        showBossL2 = false;
        showBossL3 = false;

        boss.SetActive(false);
        bossL2.SetActive(false);
        bossL3.SetActive(false);
    }

    /// <summary>
    /// Unconditionally re-applies each flag per frame, overriding other activation changes.
    /// </summary>
    void Update()
    {
        if (showBoss)
        {
            boss.SetActive(true);
        }
        else
        {
            boss.SetActive(false);
        }
        
        if (showBossL2)
        {
            bossL2.SetActive(true);
        }
        else
        {
            bossL2.SetActive(false);
        }
        
        if (showBossL3)
        {
            bossL3.SetActive(true);
        }
        else
        {
            bossL3.SetActive(false);
        }
    }
}
