/*
 * Shows the remaining lives by hiding heart icons to match LifeCount.lives, refreshing on start
 * and after every lost life.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifesControl : MonoBehaviour
{
    public GameObject life1, life2, life3;
    

    void Start() {
        
        updateLivesOnUI();
        Debug.Log("Start: " + LifeCount.lives);
    }

    public void minusOneLife() {
        
        // The shared counter is not bounded below, so calling this again at 0 goes negative.
        LifeCount.lives--;
        updateLivesOnUI();
        Debug.Log("minusOneLife: " + LifeCount.lives);
    }

    private void updateLivesOnUI() {

        // This only hides icons. A value of 3 leaves every icon showing, and values outside 0..3
        // change nothing.
        switch(LifeCount.lives) {

            case 2: 
                
                life3.SetActive(false);
                break;
            
            case 1:

                life2.SetActive(false);
                life3.SetActive(false);
                break;
            
            case 0:
            
              life1.SetActive(false);
              life2.SetActive(false);
              life3.SetActive(false);
              break;
        }
    }

}
