using UnityEngine;

/// <summary>
/// The flavour the player picked on the menu card, 1-based.
/// </summary>
public class Fruite_controller : MonoBehaviour
{
    public static int fruite_value
    {
        get { return Scene_LoadSelection.Scene_Value; }
    }
}
