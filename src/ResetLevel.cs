/*
 * Button handlers that restart or advance the level and set Time.timeScale back to 1, undoing a
 * freeze. ReloadLevel also clears the caught syllables; NextLevel wraps level 9 to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetLevel : MonoBehaviour
{   

 public void ReloadLevel(){ //Reinicia el nivel de la silaba causante de la muerte
        SyllablesCatched.syllablesCatchedCount = 0;
        SceneManager.LoadScene("level" + LevelContoller.level.ToString());
        // Setting timeScale after LoadScene still takes effect, because a single-mode scene load
        // completes after the current frame.
        Time.timeScale = 1;
     }

    public void NextLevel(){

        LevelContoller.level++;
        if(LevelContoller.level == 9){

            LevelContoller.level = 0;

        }

        SceneManager.LoadScene("level" + LevelContoller.level.ToString());       
        Time.timeScale = 1;


    }

}
