/*
 * A trigger zone that costs the player a life on entry. With lives to spare, the zone hides itself
 * and reloads the current level after timeUntilNextGame seconds. On the last life it shows gOver
 * instead. Any object that enters, player or not, is destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



    public class DeadZoneScript : MonoBehaviour
    {
        public float timeUntilNextGame = 2;
        public GameObject gOver;

        private void OnTriggerEnter2D(Collider2D coll)
        {

            if (coll.gameObject.tag == "Player")
            {


                // Looks up the HUD by path, so the scene must contain Canvas/Lives.
                LifesControl lifesControl = GameObject.Find("Canvas/Lives").GetComponent<LifesControl>();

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
                    gOver.SetActive(true);
                    Destroy(coll.gameObject);
                }

                
                
            

            }

              Destroy(coll.gameObject);


        }

       public void ReloadLevel(){ //Reinicia el nivel de la silaba causante de la muerte
        SceneManager.LoadScene("level" + LevelContoller.level.ToString());
     }

    }
