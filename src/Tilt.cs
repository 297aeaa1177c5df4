/*
 * Moves the object along y using the accelerometer's y reading, clamped to unit length and scaled
 * by both frame deltas and speed. Flip mirrors the local y scale and toggles facingRight.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;

public class Tilt : MonoBehaviour
{

    public float speed = 50.0f;
    private bool facingRight = true;
    void Start()
    {

    }

    void Update()
    {
        Vector3 dir = Vector3.zero;


        dir.y = Input.acceleration.y;

        if (dir.sqrMagnitude > 1)
            dir.Normalize();
        if (dir.sqrMagnitude > 1 && !facingRight)
            Flip();
        else if (dir.sqrMagnitude < 1 && facingRight)
            Flip();


        dir *= Time.deltaTime;
        // For example, with tilt 0.5, both deltas at 0.016 and speed 50, the step is
        // 0.5·0.016·0.016·50 ≈ 0.0064 units per frame.
        transform.Translate(dir * Time.smoothDeltaTime * speed);
    }

    void Flip()
    {

        facingRight = !facingRight;

        Vector3 theScale = transform.localScale;

        theScale.y *= -1;

        transform.localScale = theScale;
    }
}
