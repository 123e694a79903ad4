/*
 * Handles the player hitting a falling cloud, choosing the effect from the cloud's instance name.
 * An electric cloud takes 40 fuel points through the player's ApplyPoints. If that empties the
 * fuel, a life is lost, and the level either reloads after a delay or, on the last life, shows
 * game over. A gas cloud adds 20 points, and any other cloud passes its first child's syllable
 * name to SyllableContainer and is destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudCollision : MonoBehaviour
{

    public float timeUntilNextGame;
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player"){


            // Names include Unity's "(Clone)" suffix, so only instantiated prefabs reach these
            // branches.
            if(gameObject.name == "ElectricCloud(Clone)"){

                Debug.Log("Se electrocuto");
                coll.gameObject.SendMessage("ApplyPoints",  -40);

                // Points.ApplyPoints clamps the total at 0, so <= 0 means the tank has just
                // emptied.
                if (CountPoints.points <= 0){
                    LifesControl lifesControl = GameObject.Find("Canvas/Lives").GetComponent<LifesControl>();
                    // Transform.Find is used because it also finds inactive children, which
                    // GameObject.Find does not.
                    GameObject gameOver = GameObject.Find("Canvas").transform.Find("GameOver").gameObject;

                    // With more than one life left the level restarts; otherwise this was the last
                    // life.
                    if(LifeCount.lives > 1){

                    if (lifesControl != null )
                    {
                        lifesControl.minusOneLife();
                    } else
                    {
                        Debug.Log("El script no fue cargado");
                    }

                        gameObject.SetActive(false);
                        Invoke("ReloadLevel", timeUntilNextGame);
                    } else {

                        lifesControl.minusOneLife();
                        gameOver.SetActive(true);
                        Destroy(coll.gameObject);
                    }

                    
                    
                

                Destroy(coll.gameObject);

                                
                } 

            } else if(gameObject.name == "GasCloud(Clone)") {


                Debug.Log("Cogio combustible");
                coll.gameObject.SendMessage("ApplyPoints",  20);
                Destroy(gameObject);


            } else {


                GameObject syllableContainer = GameObject.Find("SyllableContainer");

                Debug.Log("Cogio una silaba");
                Transform syllable = gameObject.transform.GetChild(0);
               
                // The suffix is stripped so the name matches the prefab that SyllableUbication
                // loads from Resources/Prefabs.
                syllableContainer.SendMessage("SyllableCatch", syllable.name.Replace("(Clone)", ""));
             

               Destroy(gameObject);

            }

        }
        

    }


       private void ReloadLevel(){ //Reinicia el nivel de la silaba causante de la muerte
        SceneManager.LoadScene("level" + LevelContoller.level.ToString());
     }


}
