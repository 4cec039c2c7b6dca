/*
 * Creates each gamep object as its own game object, sets the public fields its components read,
 * and returns a GamepScene holding the handles a host or test needs. Every object joins the global
 * scene list through the GameObject constructor. No Start or Update runs until the next
 * Engine.Frame, which skips inactive objects. The ball shares the road array and the four colour
 * materials, and the hidden game-over panel is handed the ball, its coin manager and the ads
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene "gamep" in code with the game's own classes, wired as the scene file (not among
/// these files) would wire them. Art is a blank placeholder: a material is only a name.
/// </summary>
public class GamepScene
{
    public NewJump5 ball;
    public Rotate3 tower;
    public followroad[] roads = new followroad[6];
    public follow[] platforms = new follow[3];
    public finishs finish;
    public AnimationMove shuttle;
    public GameObject gameOverPanel;
    public AdmobTests admob;

    public static GamepScene Build()
    {
        var scene = new GamepScene();
        // coin keeps itself across scene loads and sets Instance only in its Start. So the first
        // Build adds one, and a rebuild after reloading gamep finds the kept one and adds none.
        if (coin.Instance == null)
        {
            Add<coin>("coin");
        }
        // One array of four materials goes to every road and to the ball, so a piece and the ball
        // showing the same colour hold the same Material object.
        var colours = new[] { new Material("color1"), new Material("color2"), new Material("color3"), new Material("color4") };
        scene.tower = Add<Rotate3>("tower");

        // Roads start 8 apart at y 0, -8, down to -40, and all return to -48, one step below the
        // lowest.
        for (int i = 0; i < scene.roads.Length; i++)
        {
            var road = scene.roads[i] = Add<followroad>($"road {i + 1}");
            road.Colorchange = colours;
            road.helixPieces = new Renderer[8];
            for (int piece = 0; piece < 8; piece++)
            {
                road.helixPieces[piece] = Add<Renderer>($"road {i + 1} piece {piece + 1}");
            }
            road.player = road.transform;
            road.player.position = new Vector3(0, -8 * i, 0);
            road.Target = Point("road top", 0, 40, 0);
            road.speed = 10;
            road.gobackto = -48;
        }

        // Platforms start at y -4, -20 and -36: 16 apart, each between two roads.
        for (int i = 0; i < scene.platforms.Length; i++)
        {
            var platform = scene.platforms[i] = Add<follow>($"platform {i + 1}");
            platform.obstacleBig = new GameObject[8];
            for (int big = 0; big < 8; big++)
            {
                platform.obstacleBig[big] = new GameObject($"platform {i + 1} big obstacle {big + 1}");
            }
            platform.obstaclesmall = new GameObject[4];
            for (int small = 0; small < 4; small++)
            {
                platform.obstaclesmall[small] = new GameObject($"platform {i + 1} small obstacle {small + 1}");
            }
            platform.player = platform.transform;
            platform.player.position = new Vector3(0, -4 - 16 * i, 0);
            platform.Target = Point("platform top", 0, 40, 0);
            platform.speed = 10;
            platform.gobackto = -48;
        }

        var ball = scene.ball = Add<NewJump5>("ball");
        ball.player = ball.gameObject.AddComponent<Rigidbody>();
        ball.player.isKinematic = true;
        ball.Speed = 8;
        ball.myball = ball.gameObject.AddComponent<Renderer>();
        ball.Colorchange = colours;
        ball.MyMaterial = Add<Renderer>("ball flash");
        // The chained assignment gives CurrentMaterial and the flash renderer the same Material
        // instance, so the two can be compared by reference.
        ball.CurrentMaterial = ball.MyMaterial.material = new Material("ball");
        ball.NewMaterial = new Material("flash");
        ball.doremi = Add<AudioSource>("doremi");
        ball.ScoreText = Add<Text>("score text");
        ball.HighSCOREtEXT = Add<Text>("best text");
        ball.Rotate3Script = scene.tower;
        // The ball holds the same array as scene.roads, not a copy, so a change it makes to a road
        // is also seen through scene.roads.
        ball.followscript = scene.roads;
        ball.CoinManagerScript = Add<CoinManager>("coin manager");
        ball.instro = new GameObject("intro panel");
        ball.playGamess = new GameObject("game panel");
        ball.playGamess.SetActive(false);
        scene.admob = Add<AdmobTests>("admob");

        scene.gameOverPanel = new GameObject("game over panel");
        var upload = scene.gameOverPanel.AddComponent<UploadScore2>();
        upload.newjumpScript = ball;
        upload.CoinManagerScript = ball.CoinManagerScript;
        upload.AdmobTestScript = scene.admob;
        // Hidden at build, so Engine.Frame gives its UploadScore2 no Start or Update until the
        // panel is activated.
        scene.gameOverPanel.SetActive(false);

        scene.finish = Add<finishs>("finish");
        scene.finish.player = scene.finish.transform;
        scene.finish.player.position = new Vector3(0, -30, 0);
        scene.finish.Target = Point("finish line", 0, 0, 0);
        scene.finish.speed = 5;

        // The shuttle starts midway between points at x -3 and 3, heading for the left one.
        scene.shuttle = Add<AnimationMove>("shuttle");
        scene.shuttle.Target1 = Point("shuttle left", -3, 2, 0);
        scene.shuttle.TARGET2 = Point("shuttle right", 3, 2, 0);
        scene.shuttle.target = scene.shuttle.Target1;
        scene.shuttle.transform.position = new Vector3(0, 2, 0);
        scene.shuttle.speed = 2;

        Add<BackButtonMenu>("back button").SceneName = "menu";
        return scene;
    }

    /// <summary>
    /// Makes a new named game object with one T component, and AddComponent gives that component
    /// the same name.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static Transform Point(string name, float x, float y, float z)
    {
        var point = new GameObject(name).transform;
        point.position = new Vector3(x, y, z);
        return point;
    }
}
