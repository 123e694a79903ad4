/*
 * After a 32-second delay, spawns one cloud every two seconds at a random x between -8.5 and 8.5,
 * at this object's height. A roll of 1..100 picks the prefab: 1–10 gives Nube3, 11–20 gives Nube1
 * and 21–100 gives Nube2, which is about 10%, 10% and 80%.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudCreator : MonoBehaviour
{

    public GameObject Nube1;
    public GameObject Nube2;
    public GameObject Nube3;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("CrearNube", 32.0f, 2.0f);
    }




    void CrearNube(){

        int type; //Tipo de nube
        // The integer overload of Random.Range excludes its maximum, so 101 yields 1..100.
        int posibilityOne = Random.Range(1, 101);

        float x = Random.Range(-8.5f,8.5f); //Posicion en el mapa

        //Determinacion de nube
        if (posibilityOne <= 10){

            type = 3;

        } else if ( posibilityOne <= 20){
            
            type = 1;
        } else {

            type = 2;
        }

        switch(type)
        {

            case 1:

                GameObject cloud1 = Instantiate(Nube1);
                // Only x is replaced; y and z come from the spawner's own position.
                Vector3 v1 = transform.position;
                v1.x = x;
                cloud1.transform.position = v1;
                break;

            case 2:

                GameObject cloud2 = Instantiate(Nube2);
                Vector3 v2 = transform.position;
                v2.x = x;
                cloud2.transform.position = v2;
                break;

            case 3:

                GameObject cloud3 = Instantiate(Nube3);
                Vector3 v3 = transform.position;
                v3.x = x;
                cloud3.transform.position = v3;
                break;





        }
        
    }




}
