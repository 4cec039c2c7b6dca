using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does Unity's part for the scene "gamep". It builds the scene, runs its frames of 1/60 s
/// and passes on the player's commands, one a line, from standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.WriteLine("commands: play, frames N, ground, hit TAG, score N, gameover, drag X, goback, escape, restart, menu, leaderboard, quit");
        var session = new Session(Console.Out);
        string line;
        while (!session.ended && (line = Console.ReadLine()) != null)
        {
            session.Command(line);
        }
    }
}

/// <summary>
/// One run of the game: the scene, the frames, and what each command does as Unity would.
/// </summary>
public class Session
{
    const float FrameTime = 1 / 60f;
    public GamepScene scene = GamepScene.Build();
    public bool ended;
    readonly TextWriter output;
    readonly Collider contact = new GameObject("contact").AddComponent<Collider>();

    public Session(TextWriter output)
    {
        this.output = output;
        Frame();
        Show();
    }

    /// <summary>
    /// Carries out one command, then runs one frame (N for "frames N") and shows the scene.
    /// </summary>
    public void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        var argument = words.Length > 1 ? words[1] : null;
        bool isCount = int.TryParse(argument, out int count);
        bool isAmount = float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float amount);
        int frames = 1;
        switch (words[0])
        {
            case "play": scene.ball.pLAy(); break;
            case "frames" when isCount: frames = count; break;
            case "ground": scene.ball.gameObject.SendMessage("OnCollisionEnter", Touch("ground")); break;
            case "hit" when argument != null: scene.ball.gameObject.SendMessage("OnCollisionEnter", Touch(argument)); break;
            case "score" when isCount: scene.ball.score = count; break;
            case "gameover": scene.gameOverPanel.SetActive(true); break;
            case "drag" when isAmount:
                Input.SetAxis("Mouse X", amount);
                scene.tower.gameObject.SendMessage("OnMouseDrag");
                break;
            case "goback":
                contact.tag = "goback";
                foreach (var mover in scene.platforms.Select(p => p.gameObject).Concat(scene.roads.Select(r => r.gameObject)))
                {
                    mover.SendMessage("OnTriggerEnter", contact);
                }
                break;
            case "escape": Input.PressKey(KeyCode.Escape); break;
            case "restart": scene.ball.Restart(); break;
            case "menu": scene.ball.back(); break;
            case "leaderboard": scene.ball.ShowLB(); break;
            case "quit": ended = true; return;
            default:
                output.WriteLine($"unknown command, or its number is missing: {line}");
                return;
        }
        for (int i = 0; i < frames && !ended; i++)
        {
            Frame();
        }
        if (!ended)
        {
            Show();
        }
    }

    Collision Touch(string tag)
    {
        contact.tag = tag;
        return new Collision(contact);
    }

    /// <summary>
    /// Runs a frame, then loads the scene the code asked for: "gamep" afresh, where coin and the
    /// stored best stay; any other scene is not among these files, so the run ends there.
    /// </summary>
    void Frame()
    {
        Engine.Frame(FrameTime);
        var asked = SceneManager.sceneToLoad;
        if (asked == null)
        {
            return;
        }
        SceneManager.sceneToLoad = null;
        if (asked != "gamep")
        {
            output.WriteLine($"scene \"{asked}\" loaded; it is not among these files, so the run ends here");
            ended = true;
            return;
        }
        Engine.UnloadScene();
        scene = GamepScene.Build();
        Engine.Frame(FrameTime);
    }

    void Show()
    {
        var ball = scene.ball;
        var platform = scene.platforms[0];
        var road = scene.roads[0];
        output.WriteLine($"scene gamep | time scale {Time.timeScale} | score {ball.ScoreText.text} | best {ball.HighSCOREtEXT.text} | panels: intro {On(ball.instro)}, game {On(ball.playGamess)}, game over {On(scene.gameOverPanel)}");
        output.WriteLine($"ball {ball.myball.material.name}, flash {ball.MyMaterial.material.name}, velocity {ball.player.velocity}{(ball.player.isKinematic ? ", held" : "")} | tower turn {scene.tower.transform.eulerAngles.y.ToString("0.##", CultureInfo.InvariantCulture)} | road speeds {string.Join(" ", scene.roads.Select(r => r.speed))}");
        output.WriteLine($"platform 1 at {platform.player.position}: small obstacles {Shown(platform.obstaclesmall)}, big obstacles {Shown(platform.obstacleBig)}");
        output.WriteLine($"road 1 at {road.player.position}: {string.Join(" ", road.helixPieces.Select(p => p.tag + "/" + p.material.name))}");
        output.WriteLine($"finish at {scene.finish.player.position} | shuttle at {scene.shuttle.transform.position}");
    }

    static string On(GameObject panel) => panel.activeSelf ? "shown" : "hidden";

    static string Shown(GameObject[] obstacles)
    {
        var shown = Enumerable.Range(0, obstacles.Length).Where(i => obstacles[i].activeSelf).Select(i => (i + 1).ToString());
        return shown.Any() ? string.Join(",", shown) : "none";
    }
}
