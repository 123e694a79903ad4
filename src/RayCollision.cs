/*
 * Handles a lightning bolt hitting the player. The hit costs 20 fuel points, and the bolt is
 * destroyed if fuel remains. If fuel reaches zero, a life is lost, and the game either reloads
 * level1 after timeUntilNextGame seconds or, on the last life, shows the game-over panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RayCollision : MonoBehaviour
{
    public float timeUntilNextGame;
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player"){

            Debug.Log("lo electrocuto un rayo");
            coll.gameObject.SendMessage("ApplyPoints",  -20);


             if (CountPoints.points <= 0){
                    LifesControl lifesControl = GameObject.Find("Canvas/Lives").GetComponent<LifesControl>();
                    // Transform.Find is used so that the inactive GameOver child can be found.
                    GameObject gameOver = GameObject.Find("Canvas").transform.Find("GameOver").gameObject;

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

                                
                } else {

                    Destroy(gameObject);
                } 
        }
    }

    private void ReloadLevel(){
        // Loads the level1 scene regardless of the current level.
        SceneManager.LoadScene("level1");
     }
}
