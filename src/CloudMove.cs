/*
 * Moves a cloud straight down at Speed units per second and destroys it 50 seconds after it
 * starts.
 */
using UnityEngine;

public class CloudMove : MonoBehaviour
{
    public float Speed;

    void Start()
    {
        Invoke("DestruirNube",50);
    }

    private void Update()
    {
        transform.Translate(new Vector3(0, -Speed * Time.deltaTime, 0));
    }

    public void DestruirNube()
    {
        Destroy(gameObject);
    }
}
