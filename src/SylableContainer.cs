/*
 * Keeps the on-screen column of caught syllables together with their static record. On start it
 * rebuilds the column from SyllablesCatched, so catches survive scene reloads, and it sets
 * WordChallenge.word from the current picture index. SyllableCatch, reached by SendMessage from
 * CloudCollision, stores each new syllable in the next free field. The fifth catch opens a copy of
 * panel and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SylableContainer : MonoBehaviour
{
    public GameObject syllable;

    public GameObject panel;

    void Start()
    {
        for (int i = 1; i <= SyllablesCatched.syllablesCatchedCount ; i++){

            SyllableAssignator(i);
        }

        // The word comes from the picture index that was frozen on the challenge screen.
        WordChallenge.word = WordChallenge.WordAssignation(ImageIndexCount.imageIndex);

        Debug.Log("la palabra a buscar es: " + WordChallenge.word);
    }

    private void SyllableAssignator(int count){

        switch(count){

            case 1: SyllableUbication(SyllablesCatched.syllableCatch1); break;

            case 2: SyllableUbication(SyllablesCatched.syllableCatch2); break;
            
            case 3: SyllableUbication(SyllablesCatched.syllableCatch3); break;

            case 4: SyllableUbication(SyllablesCatched.syllableCatch4); break;

            case 5: SyllableUbication(SyllablesCatched.syllableCatch5); break;
        }

    }

    public void SyllableCatch(string syll){

        // Counts 0..4 choose which field receives the syllable; at 5 or more the switch does
        // nothing, so later catches are ignored.
        switch(SyllablesCatched.syllablesCatchedCount){

            case 0: SyllablesCatched.syllableCatch1 = syll; SyllablesCatched.syllablesCatchedCount = 1; SyllableUbication(SyllablesCatched.syllableCatch1); break;

            case 1: SyllablesCatched.syllableCatch2 = syll; SyllablesCatched.syllablesCatchedCount = 2; SyllableUbication(SyllablesCatched.syllableCatch2); break;
            
            case 2: SyllablesCatched.syllableCatch3 = syll; SyllablesCatched.syllablesCatchedCount = 3; SyllableUbication(SyllablesCatched.syllableCatch3); break;

            case 3: SyllablesCatched.syllableCatch4 = syll; SyllablesCatched.syllablesCatchedCount = 4; SyllableUbication(SyllablesCatched.syllableCatch4); break;

            case 4: 

            SyllablesCatched.syllableCatch5 = syll; SyllablesCatched.syllablesCatchedCount = 5; SyllableUbication(SyllablesCatched.syllableCatch5);

            GameObject newPanel = Instantiate(panel);
            // SetParent keeps the world position by default, so the next line resets localPosition
            // to centre the panel on the canvas.
            newPanel.transform.SetParent(GameObject.Find("Canvas").transform);
            newPanel.transform.localPosition= new Vector3(0.0f,0.0f,0.0f);

            // At timeScale 0, scaled invokes and deltaTime movement stop, which freezes spawning
            // and falling.
            Time.timeScale = 0; break;
        }
    }

    public void SyllableUbication(string syll){

        // Loads the prefab from Resources/Prefabs by syllable name; if no prefab is found,
        // Instantiate fails.
        syllable = Resources.Load<GameObject>("Prefabs/" + syll);

        GameObject newSyllable = Instantiate(syllable);

        newSyllable.transform.SetParent(gameObject.transform);

        // childCount already includes the new tile, so the first tile sits at y = -0.5, the second
        // at -1.0, and so on down the column.
        int posY = gameObject.transform.childCount;

        newSyllable.transform.localPosition= new Vector3(0.0f, -.5f * posY, 0.0f); 
        

    }

}
