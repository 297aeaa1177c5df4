/*
 * Tallies kills through the static getCount handshake: other scripts raise the flag, and Update
 * consumes it once per frame. ShowWaves compares the running total with fixed thresholds, shows a
 * two-second wave banner and grants bombs as each wave ends. An "Enemy: killed/target" label is
 * drawn on every OnGUI pass. At 65 kills the enemy generator is stopped and the boss flag is
 * raised. Once boosShootL3.enemy_dead is set, levelcomplete is scheduled and raises
 * RestartGame.Completed.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;

public class WaveClear : MonoBehaviour
{
    /// <summary>
    /// Cumulative kills in this level. Because the field is static, Start must zero it after a
    /// scene reload.
    /// </summary>
    private static int count1 = 0;
    public static bool getCount;
    private static int countBoss;
    private bool Wave;
    private string message = string.Empty;
    public GUIStyle style;
    private string showWaveMsg = string.Empty;
    private string showWaveStatus = string.Empty;
    GameObject player;

    private bool isenemy_dead;
    private int totalWaveEnemy;
    private int checkWave;
    private int killingCount;
    private bool iswave_invoked;

    void Start()
    {
        count1 = 0;
        checkWave = 0;
        Wave = false;
        showWaveStatus = string.Empty;
        showWaveMsg = string.Empty;
        killingCount = 0;
        iswave_invoked = true;
    }

    void Update()
    {
        if (getCount)
        {
            // Once the boss threshold is reached in the final wave, further kills are ignored.
            if (count1 == 65 && checkWave == 3)
            {

            }
            else
            {
                count1++;
                killingCount++;
                ShowWaves(count1);
                // The flag is cleared after one increment, so at most one kill counts per frame
                // even if several kills set it.
                getCount = false;
            }
        }
        getEnemyCount();

        if (boosShootL3.enemy_dead)
        {
            // enemy_dead stays true until levelcomplete clears it a second later, so several calls
            // may be queued. After the first call, the saved levelno is already 2 and later calls
            // leave it unchanged.
            Invoke("levelcomplete", 1.0f);
        }
    }

    void levelcomplete()
    {
        RestartGame.Completed = true;
        boosShootL3.enemy_dead = false;

        // Saved progress moves only from 1 to 2, so a higher stored value is never lowered.
        if (PlayerPrefs.GetInt("levelno") == 1)
        {
            PlayerPrefs.SetInt("levelno", 2);
            print("level 1 complete");
        }
    }

    void getEnemyCount()
    {
        // Each target equals the gap between ShowWaves thresholds, because killingCount restarts
        // every wave: 5, 15−5=10, 35−15=20 and 65−35=30.
        switch (checkWave)
        {
            case 0:
                totalWaveEnemy = 5;
                KillingEnemy(totalWaveEnemy);
                break;
            case 1:
                totalWaveEnemy = 10;
                KillingEnemy(totalWaveEnemy);
                break;
            case 2:
                totalWaveEnemy = 20;
                KillingEnemy(totalWaveEnemy);
                break;
            case 3:
                totalWaveEnemy = 30;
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
        print("wave is " + checkWave + " " + Wave);
        print("message " + message);

        // OnGUI runs several times per frame, so this guard schedules ink only once. Two seconds
        // later ink hides the banner and re-arms the guard.
        if (iswave_invoked)
        {
            Invoke("ink", 2.0f);
            iswave_invoked = false;
        }
    }
    void KillingEnemy(int waveStatus)
    {
        showWaveMsg = "Enemy:" + killingCount + "/" + waveStatus;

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
        if (count == 5)
        {
            Wave = true;
            message = "Wave 1 Clear";
            MouseController.bomb++;
            checkWave = 1;
            killingCount = 0;
        }
        else if (count == 15)
        {
            Wave = true;
            message = "Wave 2 Clear";
            MouseController.bomb++;
            checkWave = 2;
            killingCount = 0;
        }
        else if (count == 35)
        {
            Wave = true;
            message = "final Wave";
            MouseController.bomb = MouseController.bomb + 2;
            checkWave = 3;
            killingCount = 0;
        }
        else if (count == 65)
        {
            OffGeneratorScript();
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
            BossEnemyFuture.showBoss = true;
        }
    }
}
