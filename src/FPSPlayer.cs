/*
 * Static player health, read scene-wide; the HUD shows 37.9 as "37".
 */
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public static float curr_health;
}
