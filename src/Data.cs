/*
 * Static fields carry both player names from Menu into the Dice scene.
 */
using UnityEngine;

public class Data : MonoBehaviour
{
    public static string Player1user;
    public static string player2user;
}
