/*
 * Drives the challenge-picture screen. On levels 0, 3 and 6 it cycles the picture every quarter
 * second through a five-image range stored in the shared ImageIndexCount.imageIndex, until Stop
 * freezes it. On any other level it simply shows the picture at the current index. Later scenes
 * read the frozen index to choose the word and the album entry. NextLevel advances the shared
 * level counter, wrapping 9 back to 0, clears the syllable count and loads the matching scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChallengeImageScript : MonoBehaviour
{
    public Image challengeImage;
    public GameObject botom;
    public GameObject text1;
    public GameObject text2;
    private bool clic;
    private int lvl;

    public bool[] palabras;

    public void Start()
    {
        lvl = LevelContoller.level;

        
        // Each cycling level seeds the index one below its range, so the first tick lands on the
        // first image: 0 gives 1..5, 5 gives 6..10 and 10 gives 11..15.
        if(lvl == 0){

            ImageIndexCount.imageIndex = 0;
            clic = false;
            InvokeRepeating("ChangeImage", 0f, 0.25f);

        } else if(lvl == 3){

            ImageIndexCount.imageIndex = 5;
            clic = false;
            InvokeRepeating("ChangeImage", 0f, 0.25f);

        }else if(lvl == 6){

            ImageIndexCount.imageIndex = 10;
            clic = false;
            InvokeRepeating("ChangeImage", 0f, 0.25f);

        } else {

            // Other levels keep whatever index the last cycle left behind.
            challengeImage.sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + ImageIndexCount.imageIndex.ToString());
        }   

    }

    public void Stop(){

        // Setting clic makes ChangeImage stop advancing the index, although the repeating invoke
        // keeps firing.
        clic = true;

        botom.SetActive(true);
        text1.SetActive(false);
        text2.SetActive(true);
    }

    public void Salir(){

        SceneManager.LoadScene("level9");
    }

    public void NextLevel(){

        LevelContoller.level++;
        if(LevelContoller.level == 9){

            LevelContoller.level = 0;
        }

        SyllablesCatched.syllablesCatchedCount = 0;
        SceneManager.LoadScene("level" + LevelContoller.level.ToString());

    }

    private void ChangeImage(){

        
            if (!clic)
            {
                ImageIndexCount.imageIndex++;
                if (lvl == 0)
                {

                    // Wraps within 1..5: when the tick after 5 produces 6, the index is reset to
                    // 1.
                    if (ImageIndexCount.imageIndex > 5)
                    {

                        ImageIndexCount.imageIndex = 1;
                    }

                    challengeImage.sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + ImageIndexCount.imageIndex.ToString());

                } else if (lvl == 3)
                {
                    if (ImageIndexCount.imageIndex > 10)
                    {

                        ImageIndexCount.imageIndex = 6;
                    }

                    challengeImage.sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + ImageIndexCount.imageIndex.ToString());

                } else if (lvl == 6)
                {

                    if (ImageIndexCount.imageIndex > 15)
                    {

                        ImageIndexCount.imageIndex = 11;
                    }

                    challengeImage.sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + ImageIndexCount.imageIndex.ToString());

                }
            }

            Debug.Log(ImageIndexCount.imageIndex);

   }
}
