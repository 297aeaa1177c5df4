/*
 * Drives a level boss that patrols between tagged boundary colliders and takes damage from
 * bullets. Update calls BossMoving every frame to turn the direction flags into a velocity. Wall
 * collisions schedule delayed Invoke calls that clear all flags and set a new one. Bullet hits
 * update the static hit count and the health bar held in EnemyHealth, and past a threshold they
 * fire the explosion and the BossEnemyFuture flags.
 */
using UnityEngine;


public class boosShootL3 : MonoBehaviour {
    public int speed = 5;
    private bool upMove = true;
    private bool downMove;
    private bool moveRight;
    private bool moveLeft;
    public static bool enemy_dead;
    bool movement;
    /// <summary>
    /// Static, so every instance shares one hit counter; Start resets it to 1.
    /// </summary>
    public static int count;
    public GameObject bossEnemyExplosion;
    
    public static int enemyBossCount = 0;

    void Start() {   
        count = 1;
        enemy_dead = false;
    }

    void Update() {
        BossMoving();

    }

    void BossMoving() {

        // Only the first true flag in this order takes effect, so reset must clear all of them
        // before one is set. Left and down use half speed: with speed 5, moving left gives a
        // velocity of (-2.5, 0).
        if (upMove == true) {
            this.rigidbody2D.velocity = new Vector2(0, speed);
        }
        else if (downMove == true) {
            this.rigidbody2D.velocity = new Vector2(0, speed * -0.5f);
        }
        else if (moveLeft == true) {
            this.rigidbody2D.velocity = new Vector2(speed * (-0.5f), 0);
        }
        else if (moveRight == true) {
            this.rigidbody2D.velocity = new Vector2(speed, 0);
        }
        else {
            this.rigidbody2D.velocity = new Vector2(0, 0 * Time.deltaTime);
        }

    }


    //The collider can be upCelling, downCelling, leftWall, RightWall. 
    //This gameobject roams within these boundaries 
    void OnCollisionEnter2D(Collision2D col) {
        if(col.collider.gameObject.tag == "upCelling"){
            // Invoke finds its target by the method name as a string, so renaming an invoke method
            // silently breaks that turn.
            Invoke("invokeup", 1f); 
        }
        if(col.collider.gameObject.tag == "downCelling"){
            Invoke("invokeDown", 0.5f); 
        }
        if(col.collider.gameObject.tag == "leftWall"){
            Invoke("invokeLeft", 1f); 
        }
        if(col.collider.gameObject.tag == "RightWall"){
            Invoke("invokeRight", 0.5f); 
        }

    }

    void OnTriggerEnter2D(Collider2D coli) {
        if (coli.gameObject.tag == "bullet") {
            Destroy(coli.gameObject);
            count++;
            EnemyHealth.barDisplay2 += 0.019f;

            // Starting from 1, the 74th bullet brings count to 75. The bar reaches 1 after 53 hits
            // if it starts at 0, because 53 × 0.019 = 1.007.
            if (count >= 75 || EnemyHealth.barDisplay2 >= 1) {
                Instantiate(bossEnemyExplosion, transform.position, transform.rotation);
                BossEnemyFuture.showBoss = false;
                BossEnemyFuture.showBossL2 = false;
                BossEnemyFuture.showBossL3 = false;
                enemy_dead = true;
            }
        
        }
    }

    void invokeLeft() {
        reset();
        moveRight = true;
    }
    void invokeRight() {
        reset();
        moveLeft = true;
    }

    void invokeup() {
        reset();
        moveLeft = true;
    }

    void invokeDown() {
        reset();
        upMove = true;
    }

    void reset() {
        upMove = false;
        downMove = false;
        moveLeft = false;
        moveRight = false;
    }

    void checkBoosEnemyDeath(int i) {
        if (i == 1) {
            WaveClear2.deathBoss = true;
            WaveClear2.deathBoss2 = false;
        }
        if (i == 2) {
            WaveClear2.deathBoss2 = true;
            WaveClear2.deathBoss = false;
        }
        if (i == 3) {
            enemyBossCount = 0;

            RestartGame.Completed = true;
        }
    }
}
