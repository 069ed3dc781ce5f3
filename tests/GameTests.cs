/*
 * Plays Level1 through the same typed commands the start uses and checks the HUD text, object
 * positions and Time.timeScale. Spawn copies one of the scene's inactive prefabs with
 * Object.Instantiate to put an enemy or pickup at a chosen spot. Gone checks whether an object has
 * left the host's list. Each frame is 1/60 s times timeScale, so frame counts give exact times.
 */
using System.Linq;
using UnityEngine;
using Xunit;

//the engine stand-in keeps static state, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//each test opens Level1 as the start does and plays it with the start's commands
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with Level1 built afresh;
    /// static state such as Time.timeScale and the layer rules in Physics2D is not reset here.
    /// </summary>
    public GameTests()
    {
        Level1.Open();
    }

    static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    //a copy of the scene's prefab that has T, at x, y, as the spawners make them
    static GameObject Spawn<T>(float x, float y) where T : Component
    {
        // The copy is active and awake at once, and its Start runs in the next frame.
        GameObject prefab = Host.objects.First(o => !o.activeSelf && o.GetComponent<T>() != null);
        return Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
    }

    static bool Gone(GameObject obj)
    {
        // A destroyed object stays in the list until the end of its frame, so this turns true only
        // after that frame.
        return !Host.objects.Contains(obj);
    }

    [Fact]
    public void ButtonsMoveTheShipWithinTheClampAndStopIt()
    {
        Transform ship = Find<ShipControls>().transform;
        Level1.Run("right");
        Level1.Run("30");
        Assert.Equal(1.9f, ship.position.x);
        Level1.Run("left");
        Level1.Run("6");
        Level1.Run("stop");
        Level1.Run("10");
        // Six frames of 1/60 s must carry the ship from 1.9 to 0.9, and after stop, ten more
        // frames must leave it there; three decimals allow for error in the float sum.
        Assert.Equal(0.9f, ship.position.x, 3);
        Level1.Run("left");
        Level1.Run("30");
        Assert.Equal(-1.9f, ship.position.x);
    }

    [Fact]
    public void FireballsLeaveTheShipEveryTwoAndAHalfSecondsAndTheTopRemovesThem()
    {
        Level1.Run("1");
        Transform ball = Find<Fireball>().transform;
        Assert.Equal(-3f, ball.position.y);
        Level1.Run("10");
        Assert.True(ball.position.y > 0);
        Level1.Run("10");
        Assert.True(Gone(ball.gameObject));
        // By now 151 frames have run, and the second ball is expected in frame 152.
        Level1.Run("130");
        Assert.Null(Find<Fireball>());
        Level1.Run("1");
        Assert.NotNull(Find<Fireball>());
    }

    [Fact]
    public void EnemyShipsComeFromTheSpawnerAndFallAndTwoThatTouchAreGone()
    {
        Level1.Run("90");
        Assert.Null(Find<EnemyShip>());
        Level1.Run("1");
        Transform enemy = Find<EnemyShip>().transform;
        Assert.Equal(4f, enemy.position.y);
        Assert.InRange(enemy.position.x, -1.95f, 1.95f);
        Level1.Run("12");
        Assert.Equal(3f, enemy.position.y, 3);

        // Same x and 0.3 apart in y, under the 0.5 at which two 0.5 boxes meet, so the host
        // reports their contact in the next frame.
        GameObject one = Spawn<EnemyShip>(-1, 0), other = Spawn<EnemyShip>(-1, 0.3f);
        Level1.Run("1");
        Assert.True(Gone(one) && Gone(other));
    }

    [Fact]
    public void AFireballThatMeetsAnEnemyShipRemovesBothAndScoresTen()
    {
        GameObject enemy = Spawn<EnemyShip>(0, 0);
        Level1.Run("1");
        GameObject ball = Find<Fireball>().gameObject;
        // 11 fits the 1 point that play time gives by frame 11, as at the start of the score test,
        // plus 10 for the hit.
        Assert.StartsWith("Score: 11 | Ships Left: 10 |", Level1.Run("10"));
        Assert.True(Gone(enemy) && Gone(ball));
    }

    [Fact]
    public void ShipsThatGetPastEndTheGameAtTheTenthAndPlayBuildsLevel1Afresh()
    {
        // The bottom box, 1 high at -4.5, meets a 0.5 box once its centre drops below -3.75, just
        // under this start; x -1.5 keeps it clear of the ship at 0, -3.
        GameObject enemy = Spawn<EnemyShip>(-1.5f, -3.7f);
        Assert.Contains("Ships Left: 9 |", Level1.Run("2"));
        Assert.True(Gone(enemy));
        string hud = "";
        for(int miss = 2; miss <= 10; miss++)
        {
            Spawn<EnemyShip>(-1.5f, -3.7f);
            hud = Level1.Run("2");
        }
        Assert.Equal("Score: 1 | Ships Left: 0 | Health: 1 | Level: 20 | Game Over | Your Score: 1", hud);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(hud, Level1.Run("pause")); //the pause button is hidden
        Assert.Equal(0, Time.timeScale);

        UiManager ended = Find<UiManager>();
        Level1.Run("play");
        // play only asks for a load, which the host carries out at the end of this frame.
        Level1.Run("1");
        Assert.NotSame(ended, Find<UiManager>());
        Assert.Equal("Score: 1 | Ships Left: 10 | Health: 1 | Level: 1", Level1.Run("1"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EnemyShipsThatHitTheShipTakeAQuarterOfHealthAndTheFourthEndsTheGame()
    {
        string hud = "";
        for(int hit = 1; hit <= 4; hit++)
        {
            // Against the ship at 0, -3 this is 0.45 across and 0.4 up, both under 0.5, so each
            // copy hits in its first frame.
            Spawn<EnemyShip>(0.45f, -2.6f);
            hud = Level1.Run("1");
            Assert.Contains("| Health: " + (1 - hit * 0.25f) + " |", hud);
        }
        Assert.Null(Find<ShipControls>());
        Assert.EndsWith("| Game Over | Your Score: 1", hud);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void AHealthPickupFallsAndTouchingTheShipRestoresFullHealth()
    {
        Spawn<EnemyShip>(0.45f, -2.6f);
        Assert.Contains("| Health: 0.75 |", Level1.Run("1"));
        // 0.8 above the ship, twice the 0.4 at which the 0.3 and 0.5 boxes meet, so it must fall
        // before it touches.
        GameObject pickup = Spawn<HealthSpawn>(0, -2.2f);
        Level1.Run("1");
        Assert.True(pickup.transform.position.y < -2.2f);
        Assert.Contains("| Health: 1 |", Level1.Run("20"));
        Assert.True(Gone(pickup));
    }

    [Fact]
    public void ScoreAndSceneryRunWithTimeAndStopWhilePaused()
    {
        Material background = Find<MoveBackground>().GetComponent<Renderer>().material;
        Transform planet = Find<RotationTest>().transform;
        Assert.StartsWith("Score: 1 |", Level1.Run("1"));
        float offset = background.mainTextureOffset.y;
        Assert.StartsWith("Score: 3 |", Level1.Run("60"));
        Assert.True(background.mainTextureOffset.y > offset);

        Level1.Run("pause");
        offset = background.mainTextureOffset.y;
        Assert.StartsWith("Score: 3 |", Level1.Run("120"));
        Assert.Equal(offset, background.mainTextureOffset.y);
        Quaternion turned = planet.rotation;
        Level1.Run("1");
        Assert.NotEqual(turned, planet.rotation);

        Level1.Run("pause");
        // The scores fit one point at the start and one more for each half second of unpaused
        // play: 61 frames give 3, and 91 unpaused frames give 4.
        Assert.StartsWith("Score: 4 |", Level1.Run("30"));
    }

    [Fact]
    public void TheLevelCompletesAfter4000FramesOfPlayWhileShipsRemainAndPausedFramesDoNotCount()
    {
        Host.objects.First(o => o.name == "EnemySpawner").SetActive(false); //no ship gets past
        Level1.Run("pause");
        Assert.EndsWith("| Level: 0", Level1.Run("600"));
        Level1.Run("pause");
        Assert.DoesNotContain("Level Complete", Level1.Run("4000"));
        // 4001 unpaused frames are 66.7 s, and 1 plus 133 half seconds gives 134.
        Assert.Equal("Score: 134 | Ships Left: 10 | Health: 1 | Level: 4001 | Level Complete | Your Score: 134", Level1.Run("1"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void EscapeQuitsAndAnUnknownCommandChangesNothing()
    {
        string hud = Level1.Run("1");
        Assert.Equal("unknown command: jump", Level1.Run("jump"));
        // A count of 0 runs no frame, so the HUD must be unchanged.
        Assert.Equal(hud, Level1.Run("0"));
        Assert.False(Host.Quitting);
        Level1.Run("esc");
        Assert.True(Host.Quitting);
    }
}
