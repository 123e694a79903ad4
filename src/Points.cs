/*
 * Owns the fuel display. Start refills CountPoints to 100. ApplyPoints, reached through
 * SendMessage from the collision scripts, adds a signed amount, clamps the total to 0..100 and
 * updates the percent text and the slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour
{
    public Text countPoints;

    public Slider gasPoints;

    // Start is called before the first frame update
    void Start()
    {
        CountPoints.points = 100;
        countPoints.text = CountPoints.points + "%";
        gasPoints.value = CountPoints.points;
        
        Debug.Log("Start: " + CountPoints.points);

    }

    public void ApplyPoints(int point)
    {
        CountPoints.points += point;

        // Example: at 30, an electric cloud's -40 gives -10, which is clamped to 0 and then counts
        // as an empty tank.
        if (CountPoints.points < 0){
            CountPoints.points = 0;

        } else if(CountPoints.points > 100) {

            CountPoints.points = 100;
        }

        countPoints.text = CountPoints.points + "%";
        gasPoints.value = CountPoints.points;
        

    }
}
