using UnityEngine;
using UnityEngine.UI;
using System;

public class typingScript : MonoBehaviour
{
    public InputField inputField;
    public GameObject[] fallingWords;

    public Text wpmText;
    float wpmTimer = 5;
    public static int wpmTop;
    int wpmCurrent;

    /// <summary>
    /// Kept as floats so the WPM division below is not integer division.
    /// </summary>
    float charCount;
    float secondCount;

    public Text levelText;
    float levelTimer;
    /// <summary>
    /// Static so the game-over scene can read it; Start resets it because statics outlive scene
    /// loads.
    /// </summary>
    public static int currentLevel;

    public GameObject explosionPrefab;

    // Start is called before the first frame update
    void Start()
    {
        //initialise variables to the values they would be at the start of the game. also set level to 1 using method
        wpmTop = 0;
        // Starts one below the first level because levelUp increments before applying the level
        // settings, so the game begins at level 1.
        currentLevel = 0;
        Spawner.spawnTime = 5f;
        Spawner.lengthOfArray = 231;
        levelUp();
        
    }

    // Update is called once per frame
    void Update()
    {
        //when the wpm timer is above 0, decrement it.
        if (wpmTimer > 0)
        {
            wpmTimer -= Time.deltaTime;
        }
        //what happens when the wpmTimer hits 0
        if (wpmTimer <= 0)
        {
            //add to the current seconds passed
            secondCount++;
            //calculate the current wpm using total characters, total time
            wpmCurrent = Convert.ToInt32(Math.Floor(charCount / 5 / (secondCount * 0.0833f)));
            // Each step of secondCount is one 5-second interval and 0.0833 is about 1/12 minute,
            // so 150 characters after 6 intervals give 30 words / 0.5 min = 60 WPM.
            wpmText.text = wpmCurrent + " WPM";
            //if the current wpm is higher than the wpmTop, set wpmTop to current wpm
            if (wpmCurrent > wpmTop)
            {
                wpmTop = wpmCurrent;
            }

            //reset wpmTimer to 5
            wpmTimer = 5;
            
        }

        //when level timer is above 0 decrement it
        if(levelTimer > 0)
        {
            // levelUp adds 30 to whatever is left, including a small negative overshoot, so levels
            // keep a steady 30-second rhythm.
            levelTimer -= Time.deltaTime;
        }

        //what happens when the level timer ends
        if(levelTimer <= 0)
        {
            //call the level up method.
            levelUp();
        }
    }

    //method to check if the word given matches the input field
    public void OnValueChange()
    {
        //make the input text capitalised (as the words to type are always capitalised)
        inputField.text = inputField.text.ToUpper();

        //find all words to type in the scene.
        fallingWords = GameObject.FindGameObjectsWithTag("wordToType");

        //for each word defined in fallingWords, check to see if the text value of it matches the inputfield.
        foreach (GameObject word in fallingWords)
        { 

            // Once a match clears the field, later words in this loop compare against empty text,
            // so duplicates of the same word are not destroyed together.
            if(word.GetComponent<Text>().text == inputField.text.Trim())
            {
                //set explosion location
                word.GetComponentInChildren<ParticleSystem>().transform.position = word.GetComponentInChildren<RectTransform>().transform.position;

                //after that specific word has been typed, play the explosion
                word.GetComponentInChildren<ParticleSystem>().Play();
                word.GetComponentInChildren<AudioSource>().Play();
                //turn it invisible (so it doesnt pause the explosion, gives the illustion that it is once its being shot out)
                word.GetComponent<CanvasRenderer>().SetAlpha(0f);
                //untag it so it cant be matched again before it is destroyed
                word.tag = "Untagged";
                //destroy the word shortly after
                Destroy(word, 1f);

                //clear the input field for the next word.
                inputField.text = string.Empty;

                //add the length of the word cleared to a counter of all the individual characters
                charCount += word.GetComponent<Text>().text.Length;

            }


        }

    }

    //method to handle leveling up to make game harder.
    //for each relevant level, set the bounds of the random word select as well as time before next word spawns.
    private void levelUp()
    {
        currentLevel++;
        levelText.text = "Level " + currentLevel;
        
        // Levels 1 to 10 lower spawnTime and raise lengthOfArray step by step; from level 11 on
        // every level gets the default values.
        switch(currentLevel)
        {
            case 1:
                Spawner.spawnTime = 10;
                Spawner.lengthOfArray = 231;
                break;

            case 2:
                Spawner.spawnTime = 9;
                Spawner.lengthOfArray = 848;
                break;

            case 3:
                Spawner.spawnTime = 8;
                Spawner.lengthOfArray = 1517;
                break;

            case 4:
                Spawner.spawnTime = 7;
                Spawner.lengthOfArray = 2184;
                break;

            case 5:
                Spawner.spawnTime = 6;
                Spawner.lengthOfArray = 2797;
                break;

            case 6:
                Spawner.spawnTime = 5;
                Spawner.lengthOfArray = 3290;
                break;

            case 7:
                Spawner.spawnTime = 5;
                Spawner.lengthOfArray = 3910;
                break;

            case 8:
                Spawner.spawnTime = 5;
                Spawner.lengthOfArray = 4141;
                break;

            case 9:
                Spawner.spawnTime = 5;
                Spawner.lengthOfArray = 4182;
                break;

            case 10:
                Spawner.spawnTime = 5;
                Spawner.lengthOfArray = 4202;
                break;

            default:
                Spawner.spawnTime = 3;
                Spawner.lengthOfArray = 4202;
                break;
        }

        //increment level timer by 30 seconds.
        levelTimer += 30;

    }
}
