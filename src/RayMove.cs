/*
 * Moves a bolt diagonally down and to the left at Speed on each axis and destroys it after 2.5
 * seconds.
 */
using UnityEngine;

public class RayMove : MonoBehaviour
{
     public float Speed;

    void Start()
    {
        Invoke("RayDestroy",2.5f);
    }

    private void Update()
    {
        transform.Translate(new Vector3(-Speed * Time.deltaTime, -Speed * Time.deltaTime, 0));
    }

    public void RayDestroy()
    {
        Destroy(gameObject);
    }

}
