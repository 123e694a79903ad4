/*
 * Moves the player horizontally with the arrow keys and, on start, shows the current challenge
 * picture in the HUD.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public float speed = 2.0f;
    private Image challengeImage;


    void Start()
    {
        

        
        Debug.Log("la palabra a buscar es " + ImageIndexCount.imageIndex);
        Debug.Log("el nivel actual es " + LevelContoller.level);
        // Needs an Image at Canvas/ChallengeImage; the sprite is chosen by the shared picture
        // index.
        challengeImage = GameObject.Find("Canvas/ChallengeImage").GetComponent<Image>();
        challengeImage.sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + ImageIndexCount.imageIndex.ToString());
        
    }

    void Update()
    {


        if(Input.GetKey(KeyCode.LeftArrow))
        {
            // deltaTime makes movement independent of frame rate, and holding both arrows cancels
            // out.
            transform.Translate(new Vector3(-speed * Time.deltaTime, 0,0));
        }

        if(Input.GetKey(KeyCode.RightArrow))
        {
            transform.Translate(new Vector3(speed * Time.deltaTime, 0,0));
        }


    }





}
