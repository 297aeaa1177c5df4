/*
 * Tallies kills for a level with two bosses, using the same getCount handshake, kill label and
 * two-second banner as WaveClear. Kill totals of 15, 35, 65 and 105 drive the level. At 35 and 105
 * the enemy generator is switched off and a boss flag is raised, and counting stays frozen until
 * boosShootL2 sets the static deathBoss. The first boss death re-enables the generator and starts
 * wave 2. A boss death during wave 3 schedules levelcomplete.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;

public class WaveClear1 : MonoBehaviour
{
    private static int count1 = 0;
    public static bool getCount;
    private static int countBoss;
    public static bool Wave, deathBoss;

    private string message = string.Empty;
    public GUIStyle style;
    private string showWaveMsg = string.Empty;
    private string showWaveStatus = string.Empty;
    GameObject player;

    private bool isenemy_invoked;
    private int totalWaveEnemy;
    private int checkWave;
    private int killingCount;
    private bool iswave_invoked;

    void Start()
    {
        count1 = 0;
        checkWave = 0;
        showWaveStatus = string.Empty;
        showWaveMsg = string.Empty;
        killingCount = 0;
        isenemy_invoked = true;
        iswave_invoked = true;
    }

    void Update()
    {
        if (getCount)
        {
            // The tally freezes while a boss is up: at 35 kills in wave 1 and at 105 kills in wave
            // 3.
            if (count1 == 35 && checkWave == 1 || (count1 == 105 && checkWave == 3))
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

        // This is the transition after the first boss death. Clearing deathBoss here stops later
        // frames from repeating it.
        if (checkWave == 1 && deathBoss)
        {
            Wave = true;
            message = "Wave 2 Clear";
            MouseController.bomb++;
            checkWave = 2;
            killingCount = 0;
            deathBoss = false;
            if (GameObject.Find("Player"))
            {
                player = GameObject.Find("Player");
                if (player != null)
                    player.GetComponent<GeneratorScript>().enabled = true;
            }
        }

        // deathBoss stays set until levelcomplete runs a second later, so several calls may be
        // queued.
        if (checkWave == 3 && deathBoss)
        {
            Invoke("levelcomplete", 1.0f);
        }
    }

    void levelcomplete()
    {
        RestartGame.Completed = true;
        deathBoss = false;
        // Saved progress moves only from 2 to 3.
        if (PlayerPrefs.GetInt("levelno") == 2)
        {
            PlayerPrefs.SetInt("levelno", 3);
        }
    }


    void getEnemyCount()
    {
        // Each target equals the gap between thresholds, because killingCount restarts every wave:
        // 15, 35−15=20, 65−35=30 and 105−65=40.
        switch (checkWave)
        {
            case 0:
                totalWaveEnemy = 15;
                KillingEnemy(totalWaveEnemy);
                break;
            case 1:
                totalWaveEnemy = 20;
                KillingEnemy(totalWaveEnemy);
                break;
            case 2:
                // This is called every frame while checkWave is 2, which keeps GeneratorScript
                // enabled for the whole of wave 2.
                showGenerateScript();
                totalWaveEnemy = 30;
                KillingEnemy(totalWaveEnemy);
                break;
            case 3:
                totalWaveEnemy = 40;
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
        if (count == 15)
        {
            Wave = true;
            message = "Wave 1 Clear";
            MouseController.bomb++;
            checkWave = 1;
            killingCount = 0;
        }
        else if (count == 35)
        {
            // isenemy_invoked is never set back to true in this class, so the first boss is raised
            // only once per level load.
            if (isenemy_invoked)
            {
                OffGeneratorScript();
                isenemy_invoked = false;
            }
        }
        else if (count == 65)
        {
            Wave = true;
            message = "final Wave";
            MouseController.bomb = MouseController.bomb + 2;
            checkWave = 3;
            killingCount = 0;
        }
        else if (count == 105)
        {
            OffGeneratorScriptL2Boss();
            // Four bombs are granted on reaching the second boss, on top of the two from the
            // final-wave transition.
            MouseController.bomb = MouseController.bomb + 4;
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
        }
        // Unlike OffGeneratorScriptL2Boss, this raises the boss flag even when no Player object is
        // found.
        BossEnemyFuture.showBoss = true;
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
