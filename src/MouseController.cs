using UnityEngine;

/// <summary>
/// Holds the player's bomb count. The wave scripts award bombs and bomBPlayer spends them.
/// </summary>
public class MouseController : MonoBehaviour
{
    public static int bomb;
}
