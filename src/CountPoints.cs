/*
 * Holds the player's fuel percentage as a static value shared across scenes; Points keeps it
 * within 0..100.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountPoints
{
    public static int points;
}
