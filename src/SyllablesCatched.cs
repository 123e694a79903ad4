/*
 * A static store shared across scenes that holds up to five caught syllable names and how many of
 * them are filled.
 */
using UnityEngine;

public class SyllablesCatched
{
    public static int syllablesCatchedCount;
    

    public static string syllableCatch1;
     public static string syllableCatch2;
    public static string syllableCatch3;
     public static string syllableCatch4;
    public static string syllableCatch5;
}
