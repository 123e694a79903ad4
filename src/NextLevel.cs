/*
 * Button handlers. Salir loads the level9 scene, NextLevel1 starts a fresh run at level0 with no
 * caught syllables and three lives, and ActiveBotom shows the assigned button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NextLevel : MonoBehaviour
{

    public GameObject botom;

    public void Salir(){

        SceneManager.LoadScene("level9");

    }

    private void ActiveBotom(){
        botom.SetActive(true);
    }

    public void NextLevel1(){

        LevelContoller.level = 0;
        SyllablesCatched.syllablesCatchedCount = 0;
        LifeCount.lives = 3;

        
        SceneManager.LoadScene("level" + LevelContoller.level.ToString());       


    }

}
