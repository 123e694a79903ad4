/*
 * A static life counter shared across scenes, starting at three and set back to three when a run
 * restarts.
 */
using UnityEngine;

    public class LifeCount{

        public static int lives = 3;
    }
