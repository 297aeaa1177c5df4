/*
 * Tallies kills for a level with three boss fights, sharing the getCount handshake, kill label and
 * two-second banner of the other wave scripts. Kill totals of 20, 45, 80 and 125 drive the level.
 * At 20 wave 1 ends, and at each of 45, 80 and 125 the enemy generator stops and a different
 * BossEnemyFuture flag is raised. Counting freezes at each boss threshold until
 * boosShootL3.enemy_dead is set. Update then advances checkWave, re-enables the generator and
 * clears that flag. A boss death during wave 3 schedules levelcomplete.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;

public class WaveClear2 : MonoBehaviour
{
    private static int count1 = 0;
    public static bool getCount;
    private static int countBoss;
    public static bool Wave, deathBoss, deathBoss2;

    private string message = string.Empty;
    public GUIStyle style;
    private string showWaveMsg = string.Empty;
    private string showWaveStatus = string.Empty;
    GameObject player;

    private int totalWaveEnemy;
    private int checkWave;
    private int killingCount;
    /// <summary>
    /// Allows one boss spawn per boss threshold: it is cleared on spawn and set true again on each
    /// boss death handled in Update.
    /// </summary>
    private bool isenemy_invoked;
    private bool iswave_invoked;

    void Start()
    {
        count1 = 0;
        checkWave = 0;
        showWaveStatus = string.Empty;
        showWaveMsg = string.Empty;
        killingCount = 0;
        iswave_invoked = true;
        isenemy_invoked = true;
    }

    void Update()
    {
        if (getCount)
        {
            // The tally freezes during each boss fight: at 45 kills in wave 1, 80 in wave 2 and
            // 125 in wave 3.
            if (count1 == 45 && checkWave == 1 || (count1 == 80 && checkWave == 2) || (count1 == 125 && checkWave == 3))
            {

            }
            else
            {
                count1++;
                killingCount++;
                ShowWaves(count1);
                getCount = false;
            }
        }
        getEnemyCount();


        // Two things stop one boss death from advancing more than one wave in a frame: the else-if
        // chain, and clearing enemy_dead inside each branch. For example, moving from wave 1 to 2
        // cannot fall through to the wave 3 check below.
        if (checkWave == 1 && boosShootL3.enemy_dead)
        {
            Wave = true;
            message = "Wave 2 Clear";
            MouseController.bomb++;
            checkWave = 2;
            killingCount = 0;
            showGenerateScript();
            boosShootL3.enemy_dead = false;
            // Set true again so the next boss threshold can spawn its boss: 80 after this branch,
            // and 125 after the next.
            isenemy_invoked = true;
            if (GameObject.Find("Player"))
            {
                player = GameObject.Find("Player");
                if (player != null)
                    player.GetComponent<GeneratorScript>().enabled = true;
            }
        }
        else if (checkWave == 2 && boosShootL3.enemy_dead)
        {
            Wave = true;
            message = "Final Wave";
            MouseController.bomb++;
            checkWave = 3;
            killingCount = 0;
            showGenerateScript();
            boosShootL3.enemy_dead = false;
            isenemy_invoked = true;
            if (GameObject.Find("Player"))
            {
                player = GameObject.Find("Player");
                if (player != null)
                    player.GetComponent<GeneratorScript>().enabled = true;
            }
        }

        // This is only reached by a death during wave 3, because the branches above clear
        // enemy_dead when they advance. The flag stays set until levelcomplete clears it, so
        // several calls may be queued.
        if (checkWave == 3 && boosShootL3.enemy_dead)
        {
            Invoke("levelcomplete", 1.0f);
        }

    }
    /// <summary>
    /// Unlike the other wave scripts, this does not update the saved levelno.
    /// </summary>
    void levelcomplete()
    {
        RestartGame.Completed = true;
        boosShootL3.enemy_dead = false;
    }

    void getEnemyCount()
    {
        // Each target equals the gap between thresholds, because killingCount restarts every wave:
        // 20, 45−20=25, 80−45=35 and 125−80=45.
        switch (checkWave)
        {
            case 0:
                totalWaveEnemy = 20;
                KillingEnemy(totalWaveEnemy);
                break;
            case 1:
                totalWaveEnemy = 25;
                KillingEnemy(totalWaveEnemy);
                break;
            case 2:

                totalWaveEnemy = 35;
                KillingEnemy(totalWaveEnemy);
                break;
            case 3:

                totalWaveEnemy = 45;
                KillingEnemy(totalWaveEnemy);
                break;
            default:
                break;
        }
    }

    void OnGUI()
    {
        if (Wave)
        {
            showWaveMessage();
        }
        showWaveStatusLabel();
    }

    void showWaveMessage()
    {
        style.fontSize = 65;
        style.fontStyle = FontStyle.Normal;
        style.normal.textColor = Color.black;
        GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.4f, Screen.width * 0.4f, Screen.height * 0.25f), message, style);

        // The guard limits the banner timer to one Invoke across OnGUI's repeated calls per frame.
        // ink clears Wave two seconds later and sets the guard true again.
        if (iswave_invoked)
        {
            Invoke("ink", 2.0f);
            iswave_invoked = false;
        }
    }
    void KillingEnemy(int waveStatus)
    {
        showWaveMsg = "Enemy: " + killingCount + "/" + waveStatus;

    }
    void showWaveStatusLabel()
    {
        style.fontSize = 35;
        style.fontStyle = FontStyle.Normal;
        style.normal.textColor = new Color(0.45f, 0.14f, 0.7f);
        Rect showWaveStatusPos = new Rect(Screen.width * 0.40f, Screen.height * 0.07f, Screen.width * 0.4f, Screen.height * 0.25f);
        GUI.Label(showWaveStatusPos, showWaveMsg, style);
    }

    void ink()
    {
        Wave = false;
        iswave_invoked = true;
    }


    void ShowWaves(int count)
    {
        if (count == 20)
        {
            Wave = true;
            message = "Wave 1 Clear";
            MouseController.bomb++;
            checkWave = 1;
            killingCount = 0;
        }
        else if (count == 45)
        {
            if (isenemy_invoked)
            {
                OffGeneratorScript();
                isenemy_invoked = false;
            }
        }
        else if (count == 80)
        {
            if (isenemy_invoked)
            {
                OffGeneratorScriptL2Boss();
                isenemy_invoked = false;
            }
        }
        else if (count == 125)
        {
            if (isenemy_invoked)
            {
                OffGeneratorScriptL3Boss();

                // Four bombs are granted when the last boss appears, on top of the single bomb
                // from each earlier wave transition.
                MouseController.bomb = MouseController.bomb + 4;
                isenemy_invoked = false;
            }
        }
        else
        {
        }
    }

    void OffGeneratorScript()
    {
        if (GameObject.Find("Player"))
        {
            player = GameObject.Find("Player");
            if (player != null)
                player.GetComponent<GeneratorScript>().enabled = false;
            // The boss flag is raised only when a Player object exists.
            BossEnemyFuture.showBoss = true;
        }
    }

    void OffGeneratorScriptL2Boss()
    {
        if (GameObject.Find("Player"))
        {
            player = GameObject.Find("Player");
            if (player != null)
                player.GetComponent<GeneratorScript>().enabled = false;
            BossEnemyFuture.showBossL2 = true;
        }

    }

    void OffGeneratorScriptL3Boss()
    {
        print("hhhh");
        if (GameObject.Find("Player"))
        {
            player = GameObject.Find("Player");
            if (player != null)
                player.GetComponent<GeneratorScript>().enabled = false;
            BossEnemyFuture.showBossL3 = true;
        }

    }
    void showGenerateScript()
    {
        if (GameObject.Find("Player"))
        {
            player = GameObject.Find("Player");
            if (player != null)
                player.GetComponent<GeneratorScript>().enabled = true;
        }
    }
}
