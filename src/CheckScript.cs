/*
 * Builds the player's answer by joining the names of the first child in each answer slot, then
 * compares it with WordChallenge.word to show the right or wrong panel. The number of slots read
 * follows the picture index: below 6 uses two slots, below 11 uses three, and anything else uses
 * four.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CheckScript : MonoBehaviour
{   
    public GameObject panel;
    public GameObject ubiSlot1;
    public GameObject ubiSlot2;
    public GameObject ubiSlot3;
    public GameObject ubiSlot4;
    public GameObject botom1;
    public GameObject botom2;
    public GameObject text1;
    public GameObject text2;
    public GameObject image1;
    public GameObject image2;
   
    public void ConcString(){

        string wordPlayer;

        if(ImageIndexCount.imageIndex < 6){

            
            // GetChild(0) needs a child in every slot read; the puzzle shows the check button only
            // after each active slot holds one.
            wordPlayer = ubiSlot1.transform.GetChild(0).name + ubiSlot2.transform.GetChild(0).name;
            Check(wordPlayer);

        } else if(ImageIndexCount.imageIndex <  11){

            wordPlayer = ubiSlot1.transform.GetChild(0).name + ubiSlot2.transform.GetChild(0).name + ubiSlot3.transform.GetChild(0).name;
            Check(wordPlayer);

        }else{

            wordPlayer = ubiSlot1.transform.GetChild(0).name + ubiSlot2.transform.GetChild(0).name + ubiSlot3.transform.GetChild(0).name + ubiSlot4.transform.GetChild(0).name;
            Check(wordPlayer);
        }
    }

    private void Check(string wordPlayer){
          
        panel.SetActive(true);

        if(WordChallenge.word == wordPlayer) {

            text1.SetActive(true);
            botom1.SetActive(true);

            image1.SetActive(true);


            // Stores the result at index minus one, so picture 1 maps to entry 0; a wrong answer
            // clears an earlier success.
            WordChallenge.wordsCompleted[ImageIndexCount.imageIndex - 1] = true;


        } else {

            text2.SetActive(true);
            botom2.SetActive(true);

            image2.SetActive(true);



            WordChallenge.wordsCompleted[ImageIndexCount.imageIndex - 1] = false;
        }
    }

}
