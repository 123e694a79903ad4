    /*
     * Toggles pause with the P key by switching Time.timeScale between 0 and 1; Update still runs
     * at timeScale 0, so the same key resumes play.
     */
    using UnityEngine;

public class Pause : MonoBehaviour
{
    bool paused;

    private void Update() {

        if(Input.GetKeyDown("p") && !paused) {

            paused = true;
            Time.timeScale = 0;
        } else if(Input.GetKeyDown("p") && paused) {
            paused = false;
            Time.timeScale = 1;

        }
    }


}
