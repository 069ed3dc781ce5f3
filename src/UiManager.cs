using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//this is the main class of the UI in which controls things like score, the health bar, lose screen, and if you completed a level
public class UiManager : MonoBehaviour
{
    public Text ScoreText; //establishes a UI text
    public int score; //establishes a variable for the score
    public Text MissedShip; //establishes an instance of how many ships you've missed
    public int mShips; //the variable that counts how many more ships may get past you
    public Text GameOver; //establishes a UI text for when you lose
    public Button Pause; //establishes a UI button for pausing the game
    public Text Health; //establishes a UI text for the ship's health
    public Text FinalScoreText;
    public int healthstatus;
    private float timer; //a countdown for how often the score goes up
    private float delayTimer = 0.5f; //how long it takes for that countdown to end
    private float gametimer; //i.e. what occurs during a certain time in the time in the game

    private int FinalScore;

    public Text lecomplete;
    public Slider levelSlider;


    // Start is called before the first frame update
    void Start()
    {
        // The miss allowance; MissedShips ends the game when it reaches 0.
        mShips = 10; //sets the default to 10, this is the amount of ships that get past you
        score = 0; //sets the score to 0       
        gametimer = 0; //sets the gametimer to 0

        levelSlider.value = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        // The exact comparison stops passive scoring while paused or at any other time scale.
        if (Time.timeScale == 1)
        {
            // Timer starts at 0, so one point comes on the first frame, then one every 0.5 s: two
            // points per second.
            timer -= Time.deltaTime; //starts the countdown
            //if the timer is 0 than lets add 1 to the score and reset the timer
            if(timer <= 0)
            {
                score++;
                timer = delayTimer;
            }
        }

        ScoreText.text = "Score: " + score; //updates the score text while your playing the game
        MissedShip.text = "Ships Left: " + mShips; //updates your text while your paying the game

        // Counts scaled game time in steps of 1/60 s, so it stops while paused and does not run
        // faster at a higher frame rate.
        gametimer += Time.deltaTime * 60;
        levelSlider.value = gametimer;
        // Past 4000 steps the level completes only while misses remain, and levelCompleted is
        // called again on every later frame.
        if(gametimer > 4000)
        {
            if(mShips > 0)
            {
                levelCompleted();
            }
        }

        // Escape quits the built application; in the editor Application.Quit does nothing.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    //this method is to update the amount of ships you've missed
    public void MissedShips()
    {
        mShips -= 1; //one ship is taken off the ships left every time one is missed
        // The <= check means a miss arriving after game over shows the game-over screen again.
        if(mShips <= 0) //if it is at 0 or below the game goes to the game over screen
        {
            GameOverActiviated();
        }
    }

    //this updates the score when a ship is hit with the ball
    public void UpdateScore()
    {
        score += 10; //gives 10 points per each ship hit
    }

    public void levelCompleted()
    {
        // Freezing time stops spawners, ships and passive scoring, but not this Update.
        Time.timeScale = 0f;
        FinalScore = score;
            FinalScoreText.text = "Your Score: " + FinalScore;
        lecomplete.gameObject.SetActive(true);
                FinalScoreText.gameObject.SetActive(true);
    }

    //if you lose the screen that comes up
    public void GameOverActiviated()
    {
        FinalScore = score;
            FinalScoreText.text = "Your Score: " + FinalScore; //gives the player score on the gameover screen
        FinalScoreText.gameObject.SetActive(true);
        GameOver.gameObject.SetActive(true); //sets the gameObject for game over text to active to see it
        Time.timeScale = 0; //makes the screen pause everything but updates the score
        Pause.gameObject.SetActive(false); //removes the pause button
    }

    //plays the game if you 'win'
    public void play()
    {
        // Loading a scene does not reset the time scale, so it is set back to 1 here as well.
        SceneManager.LoadScene("Level1"); //loads the current version of the game
        Time.timeScale = 1; //return time back to normal
    }

    //changes the time scale to 0 so it acts as a pause mechanic
    public void puase()
    {
        // Only exactly 0 and 1 are toggled; any other time scale leaves the button with no effect.
        if(Time.timeScale == 1)
        {
            Time.timeScale = 0;
        }
        else if(Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
    }
}
