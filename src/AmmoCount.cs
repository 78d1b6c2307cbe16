/*
 * Holds ammo counts as statics that the HUD shows as current/left, for example 12/90.
 */
using UnityEngine;

public class AmmoCount : MonoBehaviour
{
    public static int amoo_curr, bull_left;
}
