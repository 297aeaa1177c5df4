using UnityEngine;

/// <summary>
/// The boss's health bars, shared across instances. boosShootL2 lowers barDisplay from 1 and the
/// boss dies below 0; boosShootL3 raises barDisplay2 from 0 and the boss dies at 1.
/// </summary>
public class EnemyHealth : MonoBehaviour
{
    public static float barDisplay = 1f;
    public static float barDisplay2;

    void Start()
    {
        // Static, so each boss that carries this starts its fight with full bars.
        barDisplay = 1;
        barDisplay2 = 0;
    }
}
