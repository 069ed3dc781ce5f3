using UnityEngine;
using UnityEngine.UI;

//this class does the host's part for the scene Level1: it builds the scene in code, as the scene
//file would, and plays it from typed commands as a player uses the buttons
public static class Level1
{
    static Slider healthBar; //the ship's health bar, which the HUD shows

    //registers Level1 so that UiManager.play() can load it again, and loads it
    public static void Open()
    {
        Host.Scenes["Level1"] = Build;
        Host.Load("Level1");
    }

    //the play field runs from -2.2 to 2.2 across and from -4.5 to 5 up, the ship near the bottom
    static void Build()
    {
        UiManager ui = Make<UiManager>("UiManager", 0, 0);
        ui.ScoreText = Label("ScoreText", "Score: 0", true);
        ui.MissedShip = Label("MissedShip", "Ships Left: 10", true);
        ui.GameOver = Label("GameOver", "Game Over", false);
        ui.FinalScoreText = Label("FinalScoreText", "", false);
        ui.lecomplete = Label("LevelComplete", "Level Complete", false);
        ui.Pause = Make<Button>("Pause", 0, 0);
        ui.levelSlider = Make<Slider>("LevelSlider", 0, 0);

        //prefabs are inactive objects that the scripts copy
        Fireball fireball = Prefab<Fireball>("Fireball", "FireBalls", 10, 0.2f, 0.4f);
        fireball.gameObject.AddComponent<Rigidbody2D>();
        EnemyShip enemy = Prefab<EnemyShip>("EnemyShip", "EnemyShip", 9, 0.5f, 0.5f);
        HealthSpawn health = Prefab<HealthSpawn>("Health", "Untagged", 8, 0.3f, 0.3f);
        health.speed = 2;

        ShipControls ship = Make<ShipControls>("PlayerShip", 0, -3, 0.5f, 0.5f);
        ship.gameObject.tag = "PlayerShip";
        ship.gameObject.AddComponent<Rigidbody2D>();
        ship.healthBar = healthBar = Make<Slider>("HealthBar", 0, 0);
        healthBar.value = 1;
        ship.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "shot" };
        ship.gameObject.AddComponent<FireTheBall>().FireBalls = fireball.gameObject;

        Make<EnemySpawner>("EnemySpawner", 0, 4).EnemyShips = enemy.gameObject;
        EnemySpawner healthSpawner = Make<EnemySpawner>("HealthSpawner", 0, 4);
        healthSpawner.EnemyShips = health.gameObject;
        healthSpawner.delayTimer = 12;
        Make<DestroyerTop>("DestroyerTop", 0, 5.5f, 10, 1);
        Make<DestroyerBottom>("DestroyerBottom", 0, -4.5f, 10, 1);

        SoundEffects sounds = Make<SoundEffects>("SoundEffects", 0, 0);
        sounds.gameObject.AddComponent<AudioSource>();
        sounds.Clip1 = new AudioClip { name = "ship destroyed" };
        sounds.Clip2 = new AudioClip { name = "health" };

        MoveBackground background = Make<MoveBackground>("Background", 0, 0);
        background.speed = 0.1f;
        background.gameObject.AddComponent<Renderer>();
        Make<RotationTest>("Planet", 1.2f, 2);
    }

    //an object at x, y with the component T, and a box of width by height if it has one
    static T Make<T>(string name, float x, float y, float width = 0, float height = 0) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        if(width > 0)
        {
            obj.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        }
        return obj.AddComponent<T>();
    }

    static T Prefab<T>(string name, string tag, int layer, float width, float height) where T : Component, new()
    {
        T part = Make<T>(name, 0, 0, width, height);
        part.gameObject.tag = tag;
        part.gameObject.layer = layer;
        part.gameObject.SetActive(false);
        return part;
    }

    static Text Label(string name, string text, bool shown)
    {
        Text label = Make<Text>(name, 0, 0);
        label.text = text;
        label.gameObject.SetActive(shown);
        return label;
    }

    //one typed command: a button, Escape or a number of frames; gives the HUD after it
    public static string Run(string command)
    {
        ShipControls ship = Object.FindObjectOfType<ShipControls>(); //gone after it is destroyed
        UiManager ui = Object.FindObjectOfType<UiManager>();
        switch(command.Trim())
        {
            case "left": ship?.left(); break;
            case "right": ship?.right(); break;
            case "stop": ship?.vzero(); break;
            case "pause":
                if(ui.Pause.gameObject.activeSelf)
                {
                    ui.puase();
                }
                break;
            case "play": ui.play(); break;
            case "esc": Host.Press(KeyCode.Escape); Host.Frame(); break; //the next frame sees the key
            default:
                if(!uint.TryParse(command.Trim(), out uint frames))
                {
                    return "unknown command: " + command;
                }
                for(uint i = 0; i < frames; i++)
                {
                    Host.Frame();
                }
                break;
        }
        return Hud();
    }

    //what the player sees: score, ships left, health, the level's progress and any end screen
    static string Hud()
    {
        UiManager ui = Object.FindObjectOfType<UiManager>();
        string hud = ui.ScoreText.text + " | " + ui.MissedShip.text + " | Health: " + healthBar.value + " | Level: " + ui.levelSlider.value;
        foreach(Text screen in new[] { ui.GameOver, ui.lecomplete, ui.FinalScoreText })
        {
            if(screen.gameObject.activeSelf)
            {
                hud += " | " + screen.text;
            }
        }
        return hud;
    }
}
