/*
 * Runs the word-building puzzle. It lays out the caught syllables as tiles, shows the challenge
 * picture and hides any answer slots the word does not need. The slot count comes from the picture
 * index: below 6 uses two slots, below 11 uses three and anything else uses four, matching the
 * ranges CheckScript reads. Every frame it shows the check button once each active slot holds
 * exactly one child. NextLevel and RetryLevel change the shared level counter and load the scene
 * by name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PuzzleScript : MonoBehaviour
{

    private Image challengeImage;
    public GameObject slot1;
    public GameObject slot2;
    public GameObject slot3;
    public GameObject slot4;
    public GameObject slot5;
    public GameObject ubiSlot1;
    public GameObject ubiSlot2;
    public GameObject ubiSlot3;
    public GameObject ubiSlot4;

    public GameObject botom;

    /// <summary>
    /// The slot mode: 1 means two slots, 2 means three, and 0 means four.
    /// </summary>
    int val;

    void Start()
    {
        int i = 1;
         val = 0;
        // Syllables 1..count go to tiles slot1..slot5; the switch ignores any count above 5.
        while(i <= SyllablesCatched.syllablesCatchedCount){

            SyllableAssignator(i);

            i++;
        }

        challengeImage = GameObject.Find("Canvas/ChallengeImage").GetComponent<Image>();
        challengeImage.sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + ImageIndexCount.imageIndex.ToString());

        if(ImageIndexCount.imageIndex < 6){

            ubiSlot3.SetActive(false);
            ubiSlot4.SetActive(false);

            val = 1;

        } else if(ImageIndexCount.imageIndex < 11){ 

            ubiSlot4.SetActive(false);

            val = 2;
        }
    }

    void Update() 
        {   

            // The button is only ever shown, never hidden again, so removing a tile after it
            // appears leaves it visible.
            if(val == 1){

                if(ubiSlot1.transform.childCount == 1 && ubiSlot2.transform.childCount == 1){

                botom.SetActive(true);

                }
            } else if(val == 2){

                 if(ubiSlot1.transform.childCount == 1 && ubiSlot2.transform.childCount == 1 && ubiSlot3.transform.childCount == 1){

                    botom.SetActive(true);
                 }
            } else if(ubiSlot1.transform.childCount == 1 && ubiSlot2.transform.childCount == 1 && ubiSlot3.transform.childCount == 1 && ubiSlot4.transform.childCount == 1){

                botom.SetActive(true);
            }
        }

        
     public void Salir(){

        SceneManager.LoadScene("level9");

    }

    private void SyllableAssignator(int count){

        switch(count){

            case 1: SyllableUbication(SyllablesCatched.syllableCatch1, slot1); break;

            case 2: SyllableUbication(SyllablesCatched.syllableCatch2, slot2); break;
            
            case 3: SyllableUbication(SyllablesCatched.syllableCatch3, slot3); break;

            case 4: SyllableUbication(SyllablesCatched.syllableCatch4, slot4); break;

            case 5: SyllableUbication(SyllablesCatched.syllableCatch5, slot5); break;
        }

    }

    public void SyllableUbication(string syll, GameObject syllable){

        // The tile sprite is loaded from the ChallengeImages folder under the syllable's name.
        syllable.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + syll); //Asigna la imagen cogida
        // Renaming the tile to its syllable lets CheckScript rebuild the word from child names.
        syllable.name = syll;

    }

    public void NextLevel(){

        // Example: from level 8 the counter becomes 9 and wraps to 0, which also resets syllables
        // and lives. From any other level only the level moves, and the caught syllables carry
        // over.
        LevelContoller.level++;
        if(LevelContoller.level == 9){

            LevelContoller.level = 0;

            SyllablesCatched.syllablesCatchedCount = 0;
            LifeCount.lives = 3;

        }
        
        SceneManager.LoadScene("level" + LevelContoller.level.ToString());       


    }

    public void RetryLevel(){

        // Goes back two levels, for example from level5 to level3, and resets syllables and lives
        // for the retry.
        LevelContoller.level -= 2;

        SyllablesCatched.syllablesCatchedCount = 0;
        LifeCount.lives = 3;

        
        SceneManager.LoadScene("level" + LevelContoller.level.ToString());       


    }

}
