/*
 * Drives one round of a bouncing-ball game. Start picks a random ball colour and freezes time at
 * timeScale 0. The play button handler pLAy restores time, gives the drag rotator its speed, hands
 * the ball to physics and swaps the intro panel for the game panel. Each frame, Update raises the
 * speed of six followroad objects at fixed score values, reapplies the chosen colour, refreshes
 * the score and high-score texts from coin.Instance, and flags a new record through SaveTrue and
 * CoinManagerScript.value1. Every touch of a "ground" collider relaunches the ball straight up at
 * Speed and flashes NewMaterial for 0.1 seconds.
 */
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewJump5 : MonoBehaviour
{
    /// <summary>
    /// Ball body; pLAy sets isKinematic to false so gravity and collisions move it, and each ground
    /// contact overwrites its velocity.
    /// </summary>
    public Rigidbody player;
    /// <summary>
    /// Upward launch speed in units per second applied on every ground contact, so the bounce
    /// height does not depend on how fast the ball fell.
    /// </summary>
    public float Speed;
    public  Transform ballTranform;
    public Transform ballGameover;
    /// <summary>
    /// Read by Update for the speed steps, the score text and the record check; nothing in this
    /// class changes it.
    /// </summary>
    public int score;
    public Text ScoreText;
    /// <summary>
    /// pLAy sets its speed to -250; Rotate3 multiplies Mouse X movement by speed and Deg2Rad, so
    /// one unit of Mouse X turns the object about -4.36 degrees, the minus sign flipping the drag
    /// direction.
    /// </summary>
    public Rotate3 Rotate3Script;
    /// <summary>
    /// Copied from coin.Instance.TextHighscoreInt on every Update frame, so a value raised by the
    /// record check lasts only until the next frame.
    /// </summary>
    public int HighScoreWW;

    public Text HighSCOREtEXT;
    /// <summary>
    /// Set to true once score passes the stored high score and never cleared in this class;
    /// UploadScore2 reads it in its Start to decide whether to call AddCoin1.
    /// </summary>
    public bool SaveTrue;

    public CoinManager CoinManagerScript;

    public GameObject restatbutton;
    public GameObject Leaderbutton;

    public GameObject GLASSDAMAGE;

    /// <summary>
    /// Update writes indices 0 to 5 only, so the array needs at least six entries or the first
    /// speed step throws IndexOutOfRangeException; further entries keep their own speed.
    /// </summary>
    public followroad[] followscript;

    public GameObject blurr;

    public AudioSource glassAu;
    public AudioSource doremi;
    /// <summary>
    /// NewMaterial is the flash put on MyMaterial at a ground bounce, and CurrentMaterial is the
    /// one restored 0.1 seconds later.
    /// </summary>
    public Material NewMaterial;
    public Material CurrentMaterial;
    public Renderer MyMaterial;


    public  GameObject[] GAMEOVERatt;

    /// <summary>
    /// Label of the chosen colour, "color1" to "color4" for RandomchangeColor 0 to 3.
    /// </summary>
    public string mycolorr;


    /// <summary>
    /// Indexed by RandomchangeColor, so at least four materials are needed.
    /// </summary>
    public Material[] Colorchange;
    public Renderer myball;
    /// <summary>
    /// 0 to 3 from Random.Range(0, 4), whose integer upper bound is exclusive; it is picked once in
    /// Start and reapplied to myball every frame.
    /// </summary>
    public int RandomchangeColor;

    /// <summary>
    /// pLAy hides instro and shows playGamess.
    /// </summary>
    public GameObject instro, playGamess;

    void Start()
    {
        RandomchangeColor = Random.Range(0, 4);
        // Freezes scaled time and physics until pLAy; Update still runs at timeScale 0, so the
        // texts and colour are refreshed while waiting.
        Time.timeScale = 0;

    }

    // Update is called once per frame

    void Update()
    {
       
            // Each step fires only in a frame where score equals its value exactly, and the speed
            // it sets stays until a later step because nothing here lowers it; below 5 the
            // followroad speeds keep their own values. If score moves past a listed value between
            // two frames, that step is not applied. The steps come every 5 points up to 25 (speeds
            // 11 to 15), then at 35 and 45 (16, 17), every 15 points to 120 (22), and every 10
            // points to 300 (40).
            if (score == 5)
            {
                followscript[0].speed = 11f;
                followscript[1].speed = 11f;
                followscript[2].speed = 11f;
                followscript[3].speed = 11f;
                followscript[4].speed = 11f;
                followscript[5].speed = 11f;
            }


            if (score == 10)
            {
                followscript[0].speed = 12f;
                followscript[1].speed = 12f;
                followscript[2].speed = 12f;
                followscript[3].speed = 12f;
                followscript[4].speed = 12f;
                followscript[5].speed = 12f;
            }

            if (score == 15)
            {
                followscript[0].speed = 13f;
                followscript[1].speed = 13f;
                followscript[2].speed = 13f;
                followscript[3].speed = 13f;
                followscript[4].speed = 13f;
                followscript[5].speed = 13f;
            }
            if (score == 20)
            {
                followscript[0].speed = 14f;
                followscript[1].speed = 14f;
                followscript[2].speed = 14f;
                followscript[3].speed = 14f;
                followscript[4].speed = 14f;
                followscript[5].speed = 14f;
            }
            if (score == 25)
            {
                followscript[0].speed = 15f;
                followscript[1].speed = 15f;
                followscript[2].speed = 15f;
                followscript[3].speed = 15f;
                followscript[4].speed = 15f;
                followscript[5].speed = 15f;
            }
            if (score == 35)
            {
                followscript[0].speed = 16f;
                followscript[1].speed = 16f;
                followscript[2].speed = 16f;
                followscript[3].speed = 16f;
                followscript[4].speed = 16f;
                followscript[5].speed = 16f;
            }
            if (score == 45)
            {
                followscript[0].speed = 17f;
                followscript[1].speed = 17f;
                followscript[2].speed = 17f;
                followscript[3].speed = 17f;
                followscript[4].speed = 17f;
                followscript[5].speed = 17f;
            }
            if (score == 60)
            {
                followscript[0].speed = 18f;
                followscript[1].speed = 18f;
                followscript[2].speed = 18f;
                followscript[3].speed = 18f;
                followscript[4].speed = 18f;
                followscript[5].speed = 18f;
            }
            if (score == 75)
            {
                followscript[0].speed = 19f;
                followscript[1].speed = 19f;
                followscript[2].speed = 19f;
                followscript[3].speed = 19f;
                followscript[4].speed = 19f;
                followscript[5].speed = 19f;
            }
            
        
            if (score == 90)
            {
                followscript[0].speed = 20f;
                followscript[1].speed = 20f;
                followscript[2].speed = 20f;
                followscript[3].speed = 20f;
                followscript[4].speed = 20f;
                followscript[5].speed = 20f;
            }
            
            if (score == 105)
            {
                followscript[0].speed = 21f;
                followscript[1].speed = 21f;
                followscript[2].speed = 21f;
                followscript[3].speed = 21f;
                followscript[4].speed = 21f;
                followscript[5].speed = 21f;
            }

            if (score == 120)
            {
                followscript[0].speed = 22f;
                followscript[1].speed = 22f;
                followscript[2].speed = 22f;
                followscript[3].speed = 22f;
                followscript[4].speed = 22f;
                followscript[5].speed = 22f;
            }
            if (score == 130)
            {
                followscript[0].speed = 23f;
                followscript[1].speed = 23f;
                followscript[2].speed = 23f;
                followscript[3].speed = 23f;
                followscript[4].speed = 23f;
                followscript[5].speed = 23f;
            }
            if (score == 140)
            {
                followscript[0].speed = 24f;
                followscript[1].speed = 24f;
                followscript[2].speed = 24f;
                followscript[3].speed = 24f;
                followscript[4].speed = 24f;
                followscript[5].speed = 24f;
            }
            if (score == 150)
            {
                followscript[0].speed = 25f;
                followscript[1].speed = 25f;
                followscript[2].speed = 25f;
                followscript[3].speed = 25f;
                followscript[4].speed = 25f;
                followscript[5].speed = 25f;
            }
            
          
                if (score == 160)
            {
                followscript[0].speed = 26f;
                followscript[1].speed = 26f;
                followscript[2].speed = 26f;
                followscript[3].speed = 26f;
                followscript[4].speed = 26f;
                followscript[5].speed = 26f;
            } 
            
            if (score == 170)
            {
                followscript[0].speed = 27f;
                followscript[1].speed = 27f;
                followscript[2].speed = 27f;
                followscript[3].speed = 27f;
                followscript[4].speed = 27f;
                followscript[5].speed = 27f;
            }
            
            if (score == 180)
            {
                followscript[0].speed = 28f;
                followscript[1].speed = 28f;
                followscript[2].speed = 28f;
                followscript[3].speed = 28f;
                followscript[4].speed = 28f;
                followscript[5].speed = 28f;
            } if (score == 190)
            {
                followscript[0].speed = 29f;
                followscript[1].speed = 29f;
                followscript[2].speed = 29f;
                followscript[3].speed = 29f;
                followscript[4].speed = 29f;
                followscript[5].speed = 29f;
            }
            if (score == 200)
            {
                followscript[0].speed = 30f;
                followscript[1].speed = 30f;
                followscript[2].speed = 30f;
                followscript[3].speed = 30f;
                followscript[4].speed = 30f;
                followscript[5].speed = 30f;
            }

            if (score == 210)
            {
                followscript[0].speed = 31f;
                followscript[1].speed = 31f;
                followscript[2].speed = 31f;
                followscript[3].speed = 31f;
                followscript[4].speed = 31f;
                followscript[5].speed = 31f;
            }

            if (score == 220)
            {
                followscript[0].speed = 32f;
                followscript[1].speed = 32f;
                followscript[2].speed = 32f;
                followscript[3].speed = 32f;
                followscript[4].speed = 32f;
                followscript[5].speed = 32f;
            }

            if (score == 230)
            {
                followscript[0].speed = 33f;
                followscript[1].speed = 33f;
                followscript[2].speed = 33f;
                followscript[3].speed = 33f;
                followscript[4].speed = 33f;
                followscript[5].speed = 33f;
            }
            if (score == 240)
            {
                followscript[0].speed = 34f;
                followscript[1].speed = 34f;
                followscript[2].speed = 34f;
                followscript[3].speed = 34f;
                followscript[4].speed = 34f;
                followscript[5].speed = 34f;
            }

            if (score == 250)
            {
                followscript[0].speed = 35f;
                followscript[1].speed = 35f;
                followscript[2].speed = 35f;
                followscript[3].speed = 35f;
                followscript[4].speed = 35f;
                followscript[5].speed = 35f;
            }

            if (score == 260)
            {
                followscript[0].speed = 36f;
                followscript[1].speed = 36f;
                followscript[2].speed = 36f;
                followscript[3].speed = 36f;
                followscript[4].speed = 36f;
                followscript[5].speed = 36f;
            }
            if (score == 270)
            {
                followscript[0].speed = 37f;
                followscript[1].speed = 37f;
                followscript[2].speed = 37f;
                followscript[3].speed = 37f;
                followscript[4].speed = 37f;
                followscript[5].speed = 37f;
            }
            if (score == 280)
            {
                followscript[0].speed = 38f;
                followscript[1].speed = 38f;
                followscript[2].speed = 38f;
                followscript[3].speed = 38f;
                followscript[4].speed = 38f;
                followscript[5].speed = 38f;
            }
            if (score == 290)
            {
                followscript[0].speed = 39f;
                followscript[1].speed = 39f;
                followscript[2].speed = 39f;
                followscript[3].speed = 39f;
                followscript[4].speed = 39f;
                followscript[5].speed = 39f;
            }

            if (score == 300)
            {
                followscript[0].speed = 40f;
                followscript[1].speed = 40f;
                followscript[2].speed = 40f;
                followscript[3].speed = 40f;
                followscript[4].speed = 40f;
                followscript[5].speed = 40f;
            }

            // The only step larger than one: from 40 at 300 straight to 50, the last speed set
            // here.
            if (score == 350)
            {
                followscript[0].speed = 50f;
                followscript[1].speed = 50f;
                followscript[2].speed = 50f;
                followscript[3].speed = 50f;
                followscript[4].speed = 50f;
                followscript[5].speed = 50f;
            }


            // Reapplied every frame, so any other change to myball's material is overwritten by
            // the next Update.
            if (RandomchangeColor == 0)
            {
                myball.material = Colorchange[0];
                mycolorr = "color1";
            }
            if (RandomchangeColor == 1)
            {
                myball.material = Colorchange[1];
                mycolorr = "color2";
            }
            if (RandomchangeColor == 2)
            {
                myball.material = Colorchange[2];
                mycolorr = "color3";
            }
            if (RandomchangeColor == 3)
            {
                myball.material = Colorchange[3];
                mycolorr = "color4";
            }

            // Written every frame, including while time is frozen before pLAy.
            ScoreText.text = score.ToString();

            // Re-read every frame from coin.Instance, so the change to HighScoreWW in the record
            // check never outlives one frame.
            HighScoreWW = coin.Instance.TextHighscoreInt;

            HighSCOREtEXT.text = coin.Instance.TextHighscoreInt.ToString();


            // Once score exceeds the stored high score, this stays true on every later frame
            // unless coin.Instance.TextHighscoreInt rises, so value1 tracks the current score; for
            // example, stored 12 and score 15 set value1 to "15" and SaveTrue to true.
            if (score > HighScoreWW)
            {
                HighScoreWW = score;
                CoinManagerScript.value1 = score.ToString();
                SaveTrue = true;
            }
        
    }
    /// <summary>
    /// A physics callback, so it fires only while physics runs, which needs a nonzero timeScale.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        // The tag must match exactly; any other collider leaves velocity and material as they are.
        if (col.collider.tag == "ground")
        {
            // Replaces the whole velocity, dropping any sideways drift, so each bounce starts from
            // the same upward speed.
            player.velocity = new Vector3(0, Speed, 0);
            MyMaterial.material = NewMaterial;
            // Each contact starts its own restore coroutine; two contacts within 0.1 seconds each
            // restore CurrentMaterial when their own wait ends.
            StartCoroutine(SwitchMaterialBack());
            doremi.Play();

        }
      

    }
    private void OnTriggerEnter(Collider other)
    {

    }

    /// <summary>
    /// Starts the round from the frozen state set in Start: time resumes, the rotator gets its
    /// speed, the ball becomes dynamic and the panels switch.
    /// </summary>
    public void pLAy()
    {
        Time.timeScale = 1;
        // 0.02 seconds gives 50 physics steps per scaled second.
        Time.fixedDeltaTime = 0.02f;
        Rotate3Script.speed = -250f;
        player.isKinematic = false;
        instro.SetActive(false);
        playGamess.SetActive(true);
    }

    /// <summary>
    /// Loads by name and replaces the current scene; timeScale is global and survives the load, but
    /// if the new scene contains this component, its Start sets it back to 0.
    /// </summary>
    public void Restart()
    {
        SceneManager.LoadScene("gamep");
    }
    /// <summary>
    /// timeScale carries over into the menu scene unchanged.
    /// </summary>
    public void back()
    {
        SceneManager.LoadScene("menu");
    }

    /// <summary>
    /// Forwards to coin.Instance, which must be non-null here, as in Update.
    /// </summary>
    public void ShowLB()
    {
        coin.Instance.ShowLeaderboards();
    }

    public void Ballslomoo()
    {

    }
    public void BallNormal()
    {

    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so with timeScale 0 the restore would not happen until
    /// time resumes.
    /// </summary>
    IEnumerator SwitchMaterialBack()
    {
        yield return new WaitForSeconds(0.1f);

        MyMaterial.material = CurrentMaterial;

  
    }
}
