using UnityEngine;
using UnityEngine.SceneManagement;

public class collision : MonoBehaviour
{
    float collisionTimer = 0;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //while the word is in the danger zone, add to the collision timer every frame
    void OnTriggerStay2D(Collider2D other)
    {
        // Runs once per physics step while something overlaps, so the count is in fixed steps, not
        // frames.
        collisionTimer++;
    }

    //once the word has left, check the collision timer and if its enough, go to the gameover screen.
    //finally, reset the collision timer
    void OnTriggerExit2D(Collider2D other)
    {
        // At a 0.02 s physics step, 400 steps is 8 seconds.
        if (collisionTimer > 400)
        {
            SceneManager.LoadScene("4gameover");

        }
        collisionTimer = 0;
    }
}
