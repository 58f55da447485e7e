// Unity's part: builds each level's objects, runs the frames and reads touches.
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    // A line a frame, each "x y" pair on it a finger at those screen pixels.
    public static void Main(string[] args)
    {
        // Set before LoadLevel, which calls this delegate to build the level it has just cleared
        // the scene for.
        Application.levels = Build;
        // Without an argument the menu, level 0, loads; an argument that is not a whole number
        // makes int.Parse throw.
        Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        // The loop stops when Quit clears isPlaying or when standard input ends.
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            // A line "400 288 688 96" gives two fingers, (400, 288) and (688, 96); an empty line
            // gives a frame with no fingers.
            var numbers = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse);
            Frame(numbers.Chunk(2).Select(pair => new Vector2(pair[0], pair[1])).ToArray());
        }
    }

    public static void Frame(params Vector2[] fingers)
    {
        // Input.touches still holds the last frame's touches here. A finger at exactly the same
        // pixels as before is therefore Stationary, and any other finger is Began: tapping (688,
        // 96) on two frames in a row gives Began, then Stationary.
        Input.touches = fingers.Select(finger => new Touch { position = finger, phase = Input.touches.Any(touch => touch.position.Equals(finger)) ? TouchPhase.Stationary : TouchPhase.Began }).ToArray();
        // The list is copied before sending, so objects created meanwhile wait for the next frame.
        // Every object gets FixedUpdate before any object gets Update.
        Send(GameObject.all.ToList(), "FixedUpdate", "Update");
        if (fingers.Length == 1)
        {
            // Any one-finger frame clicks, whether the finger is new or held. For example, (400,
            // 288) maps to world (0, 1), inside the play object's square, so mainGameLaunch runs;
            // a miss, or an object without a Button, does nothing.
            Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(fingers[0]))?.GetComponent<Button>()?.onClick();
        }
    }

    // What each level's scene holds.
    public static void Build(int level)
    {
        // Objects kept from earlier levels stay at the front of the list. Only the objects added
        // after this count get Awake and Start below.
        var built = GameObject.all.Count;
        Camera.main = new();
        Add("ads", 0, 0).AddComponent<AdsManager>();
        if (level == 0)
        {
            var play = Add("play", 0, 1);
            play.AddComponent<Button>().onClick = play.AddComponent<MainGame>().mainGameLaunch;
            var exit = Add("exit", 0, -1);
            exit.AddComponent<Button>().onClick = exit.AddComponent<Exit>().exitApp;
            Add("facebook", 6, -3).AddComponent<FB>();
        }
        else
        {
            var fox = Add("fox", -5, -2.5f);
            fox.AddComponent<Rigidbody2D>();
            fox.AddComponent<Animator>().Play(level == 1 ? "Run" : "nightrun");
            // Jump and JumpNight share their Inspector fields but no type.
            var jumpButton = Add("jump", 6, -3);
            // dynamic resolves jumpButton's fields by name at run time.
            dynamic jump = level == 1 ? jumpButton.AddComponent<Jump>() : jumpButton.AddComponent<JumpNight>();
            jump.fox = fox;
            jump.jumpPower = 1f;
            Add("rock", 2, -2.5f).AddComponent<DestroyerScript>();
            Add("cloud", -12, 3).AddComponent<DestroyerScript>();
        }
        // Every new object gets Awake before any of them gets Start.
        Send(GameObject.all.Skip(built).ToList(), "Awake", "Start");
    }

    static void Send(List<GameObject> gameObjects, params string[] messages)
    {
        foreach (var message in messages)
        {
            // An object destroyed meanwhile gets no more messages.
            foreach (var gameObject in gameObjects.Where(GameObject.all.Contains))
            {
                gameObject.SendMessage(message);
            }
        }
    }

    static GameObject Add(string name, float x, float y)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new(x, y);
        // Every object gets a Collider2D so that taps can find it through Physics2D.OverlapPoint.
        gameObject.AddComponent<Collider2D>();
        return gameObject;
    }
}
