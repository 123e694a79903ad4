/*
 * A static level number shared across scenes, used to build scene names such as level0.
 */
using UnityEngine;

public class LevelContoller
{
    public static int level;
}
