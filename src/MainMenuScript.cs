    /*
     * Menu actions that show album pictures for completed words, quit the application, or load the
     * current level by name.
     */
    using UnityEngine;
    using UnityEngine.SceneManagement;

public class MainMenuScript : MonoBehaviour
{
    public bool[] wordsCompled;

    public GameObject[] images;

    private void Start(){

       wordsCompled = WordChallenge.wordsCompleted;
    }

   public void LoadAlbum() {

        // Expects at least 15 entries in both images and the completion array, one for each
        // challenge picture 1..15.
        for(int i = 0; i < 15; i++){

            images[i].SetActive(wordsCompled[i]);

        }

   }

    public void Salir(){

        Application.Quit();
    }

    public void LoadLevel(){

        SceneManager.LoadScene("level" + LevelContoller.level.ToString());
    }
}
