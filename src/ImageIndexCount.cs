/*
 * A static index for the current challenge picture, shared across scenes; sprites are loaded from
 * Sprites/ChallengeImages by this number.
 */
using UnityEngine;

public class ImageIndexCount
{
    public static int imageIndex;
}
