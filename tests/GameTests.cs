/*
 * Drives a Session with the text commands a player types, then checks the scene objects, stored
 * prefs, leaderboard and ad counters those commands change. The engine's object list, Time,
 * PlayerPrefs, Social and the interstitial counter are static, so the tests run one at a time. The
 * constructor clears what it can, and tests compare counters with their value before the action.
 * Most steps are commands that also run frames, while some send a trigger message straight to an
 * object to test one reaction with no frame.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of example/'s session on the scene its builder makes, and plays it
/// through the session's commands as a player would.
/// </summary>
public class GameTests
{
    readonly StringWriter output = new StringWriter();
    readonly Session session;

    public GameTests()
    {
        // Coins from earlier tests survive the unload as kept objects. Clearing Instance is what
        // makes Build add a fresh coin, whose Start reads the emptied PlayerPrefs.
        Engine.UnloadScene();
        coin.Instance = null;
        PlayerPrefs.DeleteAll();
        session = new Session(output);
    }

    /// <summary>
    /// Read through the session each time, because reloading gamep replaces session.scene with a
    /// new build.
    /// </summary>
    GamepScene Scene => session.scene;

    void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            session.Command(command);
        }
    }

    /// <summary>
    /// A separately tagged collider, so a trigger can be sent directly without the session's shared
    /// contact or a frame.
    /// </summary>
    static Collider Other(string tag)
    {
        var other = new GameObject(tag).AddComponent<Collider>();
        other.tag = tag;
        return other;
    }

    [Fact]
    public void IntroGivesTheBallOneOfFourColoursAndFreezesTime()
    {
        var ball = Scene.ball;
        Assert.Equal("color" + (ball.RandomchangeColor + 1), ball.mycolorr);
        Assert.Same(ball.Colorchange[ball.RandomchangeColor], ball.myball.material);
        Assert.Equal(0, Time.timeScale);
        var platform = Scene.platforms[0].transform.position;
        // With timeScale 0, Time.deltaTime is 0 in every frame, so thirty frames leave the
        // platform where it was.
        Run("frames 30");
        Assert.Equal(platform, Scene.platforms[0].transform.position);
    }

    [Fact]
    public void StartButtonReleasesTheBallAndTime()
    {
        var platform = Scene.platforms[0].transform.position;
        Run("play");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
        Assert.Equal(-250f, Scene.tower.speed);
        Assert.False(Scene.ball.player.isKinematic);
        Assert.False(Scene.ball.instro.activeSelf);
        Assert.True(Scene.ball.playGamess.activeSelf);
        Assert.True(Scene.platforms[0].transform.position.y > platform.y);
    }

    [Fact]
    public void GroundContactBouncesFlashesAndPlays()
    {
        Run("play", "ground");
        var ball = Scene.ball;
        Assert.Equal(new Vector3(0, ball.Speed, 0), ball.player.velocity);
        Assert.Same(ball.NewMaterial, ball.MyMaterial.material);
        Assert.True(ball.doremi.isPlaying);
    }

    [Fact]
    public void BounceFlashLastsATenthOfASecondOfGameTime()
    {
        // The ground command runs one frame, so the checks fall after five frames (about 0.083 s)
        // and eight frames (about 0.133 s). These are on either side of 0.1 s and clear of float
        // rounding at the sixth frame.
        Run("play", "ground", "frames 4");
        Assert.Same(Scene.ball.NewMaterial, Scene.ball.MyMaterial.material);
        Run("frames 3");
        Assert.Same(Scene.ball.CurrentMaterial, Scene.ball.MyMaterial.material);
    }

    [Fact]
    public void OtherTagsChangeNothing()
    {
        Run("play", "hit wall");
        Assert.Equal(new Vector3(0, 0, 0), Scene.ball.player.velocity);
        Assert.Same(Scene.ball.CurrentMaterial, Scene.ball.MyMaterial.material);
        var platform = Scene.platforms[0];
        var road = Scene.roads[0];
        platform.RandomSmallBig = 0;
        road.RandomchangeColor = 0;
        var positions = (platform.transform.position, road.transform.position);
        platform.gameObject.SendMessage("OnTriggerEnter", Other("wall"));
        road.gameObject.SendMessage("OnTriggerEnter", Other("wall"));
        Assert.Equal(positions, (platform.transform.position, road.transform.position));
        Assert.Equal((0, 0), (platform.RandomSmallBig, road.RandomchangeColor));
    }

    [Fact]
    public void ListedScoresSetEveryRoadSpeed()
    {
        Run("score 5");
        Assert.All(Scene.roads, road => Assert.Equal(11f, road.speed));
    }

    [Fact]
    public void SpeedStepsUseExactScores()
    {
        Run("score 25", "score 30");
        Assert.All(Scene.roads, road => Assert.Equal(15f, road.speed));
        Run("score 350", "score 351");
        Assert.All(Scene.roads, road => Assert.Equal(50f, road.speed));
    }

    [Fact]
    public void ScoreAboveTheBestIsHandedOver()
    {
        Run("score 7");
        Assert.Equal("7", Scene.ball.ScoreText.text);
        Assert.Equal("0", Scene.ball.HighSCOREtEXT.text);
        Assert.Equal("7", Scene.ball.CoinManagerScript.value1);
        Assert.True(Scene.ball.SaveTrue);
    }

    [Fact]
    public void GameOverStoresANewBestAndShowsTheAd()
    {
        // InterstitialAd.timesShown is static and never reset here, so only the increase during
        // this test is checked.
        int ads = InterstitialAd.timesShown;
        // gameover activates the panel and runs one frame, which calls its UploadScore2's Start;
        // frames 1 gives it another frame. The checks match what AddCoin1 writes (PlayerPrefs,
        // coin.Instance and a reported score), plus the best text.
        Run("play", "score 12", "gameover", "frames 1");
        Assert.Equal(12, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(12, coin.Instance.TextHighscoreInt);
        Assert.Equal("12", Scene.ball.HighSCOREtEXT.text);
        Assert.Equal(12, Social.reportedScores[GPGSIds.leaderboard_highscore].Last());
        Assert.Equal(ads + 1, InterstitialAd.timesShown);
    }

    [Fact]
    public void ScoreAtTheBestSavesNothingButStillShowsTheAd()
    {
        Run("play", "score 12", "gameover", "restart", "play", "score 12");
        int ads = InterstitialAd.timesShown;
        int reported = Social.reportedScores[GPGSIds.leaderboard_highscore].Count;
        // Writing 20 after the second score of 12 lets the checks below tell whether game over
        // stored anything.
        PlayerPrefs.SetInt("HighScore", 20);
        Run("gameover");
        Assert.False(Scene.ball.SaveTrue);
        Assert.Equal(20, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(reported, Social.reportedScores[GPGSIds.leaderboard_highscore].Count);
        Assert.Equal(ads + 1, InterstitialAd.timesShown);
    }

    [Fact]
    public void RestartStartsTheSceneOverAndKeepsTheBest()
    {
        // The checks expect a rebuilt gamep: road speed 10 as Build sets it, a zero score, a best
        // of 15 carried by the kept coin, and the session still running.
        Run("play", "score 15", "gameover", "restart");
        Assert.Equal("0", Scene.ball.ScoreText.text);
        Assert.Equal("15", Scene.ball.HighSCOREtEXT.text);
        Assert.All(Scene.roads, road => Assert.Equal(10f, road.speed));
        Assert.Equal(0, Time.timeScale);
        Assert.False(session.ended);
    }

    [Fact]
    public void LeaderboardButtonShowsTheLeaderboard()
    {
        int shown = Social.leaderboardShown;
        Run("leaderboard");
        Assert.Equal(shown + 1, Social.leaderboardShown);
    }

    [Fact]
    public void MenuButtonLoadsTheMenu()
    {
        Run("menu");
        // Any scene other than gamep ends the session, and Session writes the line checked below.
        Assert.True(session.ended);
        Assert.Contains("scene \"menu\" loaded", output.ToString());
    }

    [Fact]
    public void EscapeLoadsTheNamedScene()
    {
        // Five frames with no key load nothing; escape is set for the one frame the command runs
        // and then cleared by Input.EndFrame.
        Run("frames 5");
        Assert.False(session.ended);
        Run("escape");
        Assert.True(session.ended);
        Assert.Contains("scene \"menu\" loaded", output.ToString());
    }

    [Fact]
    public void DraggingTurnsTheTower()
    {
        Run("play", "drag 2");
        // The expected angle is 360 minus 2 × 250 × Deg2Rad, about 8.727, giving about 351.273: a
        // turn of -8.727 degrees wrapped into [0, 360).
        Assert.Equal(360 - 2 * 250 * Mathf.Deg2Rad, Scene.tower.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void PlatformShowsOneLayoutKindAndRecycles()
    {
        var platform = Scene.platforms[0];
        platform.RandomSmallBig = 0;
        Run("frames 1");
        Assert.All(platform.obstaclesmall, o => Assert.True(o.activeSelf));
        Assert.All(platform.obstacleBig, o => Assert.False(o.activeSelf));
        platform.RandomSmallBig = 1;
        platform.RandomBig = 21;
        Run("frames 1");
        // RandomBig 21 is expected to show big obstacles 1, 2 and 4 (indices 0, 1, 3) and hide
        // every small one.
        Assert.Equal(new[] { 0, 1, 3 }, Enumerable.Range(0, 8).Where(i => platform.obstacleBig[i].activeSelf));
        Assert.All(platform.obstaclesmall, o => Assert.False(o.activeSelf));
        platform.transform.position = new Vector3(2, 30, 5);
        Run("goback");
        Assert.Equal(new Vector3(2, platform.gobackto, 5), platform.transform.position);
        var goback = Other("goback");
        // Two thousand rerolls must give 34 at least once, so a roll whose range left out 34 fails
        // here.
        var layouts = Enumerable.Range(0, 2000).Select(_ => { platform.gameObject.SendMessage("OnTriggerEnter", goback); return platform.RandomBig; }).ToList();
        Assert.Contains(34, layouts);
    }

    [Fact]
    public void PlatformStopsOnItsTarget()
    {
        var platform = Scene.platforms[0];
        Run("play");
        var step = platform.transform.position.y;
        Run("frames 1");
        // At timeScale 1 a frame is 1/60 s, so one step at speed 10 is 10/60, about 0.167.
        Assert.Equal(platform.speed / 60, platform.transform.position.y - step, 3);
        // 0.05 below the target is less than one step, so after three frames the platform must sit
        // exactly on the target with no overshoot.
        platform.transform.position = platform.Target.position - new Vector3(0, 0.05f, 0);
        Run("frames 3");
        Assert.Equal(platform.Target.position, platform.transform.position);
    }

    [Fact]
    public void RoadPatternWritesTagsAndRecycles()
    {
        var road = Scene.roads[0];
        road.RandomchangeColor = 0;
        Run("frames 1");
        Assert.Equal(new[] { "color1", "color2", "color3", "color4", "color1", "color1", "color2", "color3" }, road.helixPieces.Select(p => p.tag));
        road.transform.position = new Vector3(2, 30, 5);
        Run("goback");
        Assert.Equal(new Vector3(2, road.gobackto, 5), road.transform.position);
    }

    [Fact]
    public void EveryRoadPatternsMaterialsFollowItsTagsAndPatternsSevenAndEightBothAppear()
    {
        var road = Scene.roads[0];
        for (road.RandomchangeColor = 0; road.RandomchangeColor < 9; road.RandomchangeColor++)
        {
            Run("frames 1");
            // A tag "colorN" has N at index 5, so a piece tagged "color3" must carry
            // Colorchange[2], the third shared material.
            Assert.All(road.helixPieces, p => Assert.Same(road.Colorchange[p.tag[5] - '1'], p.material));
        }
        road.RandomchangeColor = 7;
        Run("frames 1");
        Assert.Equal(new[] { "color1", "color4", "color2", "color2", "color3", "color3", "color1", "color1" }, road.helixPieces.Select(p => p.tag));
        var goback = Other("goback");
        // Three hundred rerolls must include pattern 8, the highest the loop above covers.
        var patterns = Enumerable.Range(0, 300).Select(_ => { road.gameObject.SendMessage("OnTriggerEnter", goback); return road.RandomchangeColor; }).ToList();
        Assert.Contains(8, patterns);
    }

    [Fact]
    public void FinishMoverMovesTowardItsTarget()
    {
        Run("play");
        var start = Scene.finish.player.position.y;
        Run("frames 6");
        // Six frames at speed 5 move it 6 × 5 / 60 = 0.5 units up.
        Assert.Equal(Scene.finish.speed * 6 / 60, Scene.finish.player.position.y - start, 3);
    }

    [Fact]
    public void ShuttleTurnsAtItsEnds()
    {
        var shuttle = Scene.shuttle;
        shuttle.wait = 0.1f;
        Run("play");
        var start = shuttle.transform.position;
        // With wait at 0.1 s, four frames (about 0.067 s) leave the shuttle still, and seven
        // (about 0.117 s) must have moved it.
        Run("frames 4");
        Assert.Equal(start, shuttle.transform.position);
        Run("frames 3");
        Assert.NotEqual(start, shuttle.transform.position);
        // 0.01 from Target1 is under one frame's step of 2/60. The shuttle reaches Target1, turns
        // to TARGET2 and is expected to end right of Target1.
        shuttle.transform.position = shuttle.Target1.position + new Vector3(0.01f, 0, 0);
        Run("frames 3");
        Assert.Same(shuttle.TARGET2, shuttle.target);
        Assert.True(shuttle.transform.position.x > shuttle.Target1.position.x);
    }

    [Fact]
    public void AdsStartWithTheAppId()
    {
        // The constructor's first frame already ran AdmobTests.Start, which passes appId to
        // MobileAds.Initialize.
        Assert.Equal(Scene.admob.appId, MobileAdsClient.Instance.appId);
    }
}
