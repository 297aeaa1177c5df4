/*
 * Moves a boss between walls and counts bullet hits until it dies. BossMoving turns the first set
 * direction flag, checked in the order up, down, left, right, into a velocity. Hitting a tagged
 * wall schedules a switch to a new direction. Bullet hits lower a shared health bar. Each death
 * feeds the static enemyBossCount into checkBoosEnemyDeath, which signals WaveClear1.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;

public class boosShootL2 : MonoBehaviour
{
    private bool downMove;
    private bool moveRight;
    private bool moveLeft;
    private bool movement;
    public static int count;
    public int speed = 5;
    public GameObject bossEnemyExplosion;
    private bool upMove = true;
    public static int enemyBossCount = 0;

    void Start()
    {
		count=1;
    }



    void Update()
    {

        BossMoving();
    }



    void BossMoving()
    {
        if (upMove)
        {
            // Up and right move at full speed, down and left at half. With speed 5, up gives (0,5)
            // and left gives (−2.5,0).
            rigidbody2D.velocity = new Vector2(0, speed);
        }
        else if (downMove)
        {
            rigidbody2D.velocity = new Vector2(0, speed * -0.5f);
        }

        else if (moveLeft)
        {
            rigidbody2D.velocity = new Vector2(speed * -0.5f, 0);
        }
        else if (moveRight)
        {
            rigidbody2D.velocity = new Vector2(speed, 0);
        }
        else
        {
            rigidbody2D.velocity = new Vector2(0, 0 * Time.deltaTime);

        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // Direction changes by tag: ceiling turns to left after 1 s, right wall to left after 0.5
        // s, left wall to right after 1 s, and floor to up after 0.5 s.
        if (col.collider.gameObject.tag == "upCelling")
        {
            Invoke("invokeup", 1.0f);
        }
        if (col.collider.gameObject.tag == "downCelling")
        {
            Invoke("invokeDown", 0.5f);
        }
        if (col.collider.gameObject.tag == "leftWall")
        {
            Invoke("invokeLeft", 1.0f);
        }
        if (col.collider.gameObject.tag == "RightWall")
        {
            Invoke("invokeRight", 0.5f);
        }

    }



    void OnTriggerEnter2D(Collider2D coli)
    {
        if (coli.gameObject.tag == "bullet")
        {

            Destroy(coli.gameObject);

            count++;
            EnemyHealth.barDisplay -= 0.0134f;

            // count is static and reset to 1 in Start, so the 74th hit brings it to 75. The bar
            // test lets the boss die sooner if barDisplay drops below zero first.
            if (count >= 75 || EnemyHealth.barDisplay < 0.0f)
            {
                // Static across boss instances. Each death sets WaveClear1.deathBoss. The second
                // also marks the level complete and resets the counter to 0.
                enemyBossCount++;
                checkBoosEnemyDeath(enemyBossCount);
                BossEnemyFuture.showBoss = false;
                Destroy(gameObject);
            }

        }


    }

    void invokeLeft()
    {
        reset();
        moveRight = true;

    }


    void invokeRight()
    {
        reset();
        moveLeft = true;

    }
    void invokeup()
    {
        reset();
        moveLeft = true;

    }
    void invokeDown()
    {
        reset();
        upMove = true;

    }
    /// <summary>
    /// Clears every flag so that the following invoke leaves exactly one direction set.
    /// </summary>
    void reset()
    {
        upMove = false;
        downMove = false;
        moveLeft = false;
        moveRight = false;
    }

    void checkBoosEnemyDeath(int i)
    {
        if (i == 1)
        {
            WaveClear1.deathBoss = true;
            Instantiate(bossEnemyExplosion, transform.position, transform.rotation);
        }
        if (i == 2)
        {
            Instantiate(bossEnemyExplosion, transform.position, transform.rotation);
            enemyBossCount = 0;
            WaveClear1.deathBoss = true;
            RestartGame.Completed = true;
        }
    }
}
