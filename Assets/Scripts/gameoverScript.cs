using UnityEngine;
using UnityEngine.UI;

public class gameoverScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //display to the player their top wpm achieved and the level they reached.
        GameObject scoreText; 
        scoreText = GameObject.Find("Score");
        // Both values are statics on typingScript, so they survive the scene load into this
        // screen.
        scoreText.GetComponent<Text>().text = "Your top WPM was " + typingScript.wpmTop + " \nand you got to level "+ typingScript.currentLevel;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
