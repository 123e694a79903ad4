/*
 * Fires a bolt every second from a point 0.8 units left of and below this object, after a random
 * delay of up to one second that staggers multiple spawners.
 */
using UnityEngine;

public class RayCreator : MonoBehaviour
{
    public GameObject Ray1;
    void Start()
    {
        
        float timer = Random.Range(0f,1f);
        InvokeRepeating("CrearRayo", timer, 1.0f);
    }

    

    void CrearRayo(){

        Vector3 pos = gameObject.transform.position;

        GameObject rayo = Instantiate(Ray1);


        Vector3 posActual = pos;
        posActual.x = pos.x - 0.8f;
        posActual.y = pos.y - 0.8f;

        rayo.transform.position = posActual;
        
    }

}
