using UnityEngine;

public class enmeyBulletDestroy : MonoBehaviour {
    public GameObject bullet;

    GameObject playerBullet;
    

	void Start () {
	
	}


    //two bullets are fired side by side at the same time

    void OnTriggerEnter2D(Collider2D other) {
        // Only a collider tagged startFire makes this enemy shoot.
        if (other.gameObject.tag == "startFire") { 
            initBullets();
        }
 
    }

    void initBullets() {
    
        // i = 0 and 1 give two bullets 1.7 units apart on x, at the same height.
        for(int i=0;i<=1;i++){
            Instantiate(bullet, new Vector3(transform.position.x + (i * 1.7f), transform.position.y, transform.position.z), Quaternion.identity);
        }
            }
}
