/// <summary>
/// Holds static game state shared by all callers: a fifteen-entry bool array, a current word
/// string, and a fixed lookup from the numbers 1 to 15 to words.
/// </summary>
public class WordChallenge
{

    /// <summary>
    /// Indices run 0 to 14 while WordAssignation takes 1 to 15; all entries start false.
    /// </summary>
    public static bool[] wordsCompleted = new bool[15];
    public static string word;
    public static string WordAssignation(int i)
    {
        switch (i)
        {
            case 1:
                return "arbol";
            case 2:
                return "buho";
            case 3:
                return "casa";
            case 4:
                return "dado";
            case 5:
                return "huevo";
            case 6:
                return "anillo";
            case 7:
                return "banano";
            case 8:
                return "estrella";
            case 9:
                return "helado";
            case 10:
                return "iglesia";
            case 11:
                return "calabaza";
            case 12:
                return "camiseta";
            case 13:
                return "unicornio";
            case 14:
                return "xilofono";
            case 15:
                return "zanahoria";
            default:
                // Any number outside 1 to 15, including 0, returns an empty string.
                return "";
        }
    }
}
