/*
 * Moves one Transform toward a target each frame and, on a "goback" trigger, sends it back to a
 * fixed local height and rerolls which obstacles it carries. Two random numbers, chosen in Start
 * and in the trigger, decide the layout. RandomSmallBig 0, one chance in five, shows all four
 * small obstacles and hides every big one; any other value hides the small ones and shows the
 * big-obstacle pattern picked by RandomBig. Update reapplies the chosen layout every frame before
 * moving, so the layout changes only after a reroll.
 */
using UnityEngine;

public class follow : MonoBehaviour
{
    /// <summary>
    /// Transform that is moved each frame; OnTriggerEnter resets its local Y.
    /// </summary>
    public Transform player;
    /// <summary>
    /// Point the mover heads for; MoveTowards never takes it past this point.
    /// </summary>
    public Transform Target;
    /// <summary>
    /// Units per second toward Target.
    /// </summary>
    public float speed;
    /// <summary>
    /// Local Y the mover is put back to on a "goback" trigger; X and Z are left as they are.
    /// </summary>
    public float gobackto;
    /// <summary>
    /// 0 to 4; only 0 picks the small layout, so the small layout appears with chance 1/5 and a big
    /// pattern with 4/5.
    /// </summary>
    public int RandomSmallBig;
    /// <summary>
    /// Selects a big-obstacle pattern; it is read only when RandomSmallBig is not 0.
    /// </summary>
    public int RandomBig;
    /// <summary>
    /// Needs at least eight entries, indices 0 to 7, or Update throws IndexOutOfRangeException;
    /// entries past 7 are never touched.
    /// </summary>
    public GameObject[] obstacleBig;
    /// <summary>
    /// Needs at least four entries; entries past 3 are never touched.
    /// </summary>
    public GameObject[] obstaclesmall;
    // Start is called before the first frame update
    void Start()
    {
        // Same range as the reroll in OnTriggerEnter, so the first layout follows the same odds as
        // later ones.
        RandomSmallBig = Random.Range(0, 5);
        // Gives 0 to 34, here and in the trigger below.
        RandomBig = Random.Range(0, 35);
    }

    // Update is called once per frame
    void Update()
    {
        // The two checks on RandomSmallBig exclude each other, so each frame applies exactly one
        // layout, and each branch switches off every object of the other group so nothing from the
        // previous layout is left showing.
        if (RandomSmallBig != 0)
        {
            // Cases 0 to 20 each show exactly two of the eight big obstacles with a gap of 2 to 7
            // indices; cases 0 to 4 use a gap of three, from 0 and 3 up to 4 and 7. No case shows
            // two neighbouring indices, so 21 of the 28 possible pairs occur.
            if (RandomBig == 0)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);



            }
            // Gap-of-three pair shifted by one: 1 and 4.
            if (RandomBig == 1)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }

            // 2 and 5.
            if (RandomBig == 2)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }

            // 3 and 6.
            if (RandomBig == 3)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);


            }
            // 4 and 7, the last gap-of-three pair because 7 is the top index.
            if (RandomBig == 4)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);

            }

            // Cases 5 to 10 use a gap of two, from 0 and 2 up to 5 and 7; here 0 and 2.
            if (RandomBig == 5)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);

            }

            // 1 and 3.
            if (RandomBig == 6)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);

            }
            // 2 and 4.
            if (RandomBig == 7)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }
            // 3 and 5.
            if (RandomBig == 8)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);

            }
            // 4 and 6.
            if (RandomBig == 9)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);

            }
            // 5 and 7, closing the gap-of-two run.
            if (RandomBig == 10)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);

            }

            // Cases 11 to 14 use a gap of four, from 0 and 4 up to 3 and 7; here 0 and 4.
            if (RandomBig == 11)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }

            // 1 and 5.
            if (RandomBig == 12)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }

            // 2 and 6.
            if (RandomBig == 13)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);


            }

            // 3 and 7.
            if (RandomBig == 14)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }
            // Cases 15 to 17 use a gap of five: 0 and 5, then 1 and 6, then 2 and 7.
            if (RandomBig == 15)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }
            if (RandomBig == 16)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);


            }

            if (RandomBig == 17)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }

            // Cases 18 and 19 use a gap of six: 0 and 6, then 1 and 7.
            if (RandomBig == 18)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);

            }

            if (RandomBig == 19)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);

            }
            // Gap of seven, the two ends: 0 and 7.
            if (RandomBig == 20)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);

            }

            // Cases 21 to 25 show three obstacles in the shape x, x+1, x+3 with x running 0 to 4;
            // here 0, 1 and 3.
            if (RandomBig == 21)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }
            // x = 1: 1, 2 and 4.
            if (RandomBig == 22)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);

            }
            // x = 2: 2, 3 and 5.
            if (RandomBig == 23)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }
            // x = 3: 3, 4 and 6.
            if (RandomBig == 24)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);


            }
            // x = 4: 4, 5 and 7, the last start that still fits below index 8.
            if (RandomBig == 25)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }

            // Cases 26 to 29 show four obstacles: x, x+1, x+2 and x+4 for x from 0 to 3; here 0,
            // 1, 2 and 4.
            if (RandomBig == 26)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }
            // 1, 2, 3 and 5.
            if (RandomBig == 27)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }
            // 2, 3, 4 and 6.
            if (RandomBig == 28)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);


            }

            // 3, 4, 5 and 7.
            if (RandomBig == 29)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);

            }

            // Cases 30 to 32 show five obstacles: a run of four starting at x, then x+5; here 0 to
            // 3 and 5.
            if (RandomBig == 30)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);


            }
            // 1 to 4 and 6.
            if (RandomBig == 31)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);

            }
            // 2 to 5 and 7.
            if (RandomBig == 32)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }
            // Cases 33 and 34 show six, the most of any case: a run of five starting at x, then
            // x+6; here 0 to 4 and 6, leaving 5 and 7 off.
            if (RandomBig == 33)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);


            }
            // 1 to 5 and 7, leaving 0 and 6 off.
            if (RandomBig == 34)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }

            if (RandomBig == 35)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }

            if (RandomBig == 36)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }

            if (RandomBig == 37)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);

            }
            if (RandomBig == 38)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }
            if (RandomBig == 39)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);


            }
            // In the big layout all four small obstacles stay off, whatever pattern was set above.
            obstaclesmall[0].SetActive(false);
                obstaclesmall[1].SetActive(false);
                obstaclesmall[2].SetActive(false);
                obstaclesmall[3].SetActive(false);
            }


        // Small layout: all four small obstacles on and all eight big ones off.
        if (RandomSmallBig == 0)
        {

            obstaclesmall[0].SetActive(true);
            obstaclesmall[1].SetActive(true);
            obstaclesmall[2].SetActive(true);
            obstaclesmall[3].SetActive(true);

            obstacleBig[0].SetActive(false);
            obstacleBig[1].SetActive(false);
            obstacleBig[2].SetActive(false);
            obstacleBig[3].SetActive(false);
            obstacleBig[4].SetActive(false);
            obstacleBig[5].SetActive(false);
            obstacleBig[6].SetActive(false);
            obstacleBig[7].SetActive(false);
        }


        // Runs every frame after the layout, whichever branch was taken.
        MoveTargetPosition();
    }
    /// <summary>
    /// step is the most the mover may travel this frame; speed 12 at 60 frames per second gives 0.2
    /// units, and MoveTowards stops exactly at Target instead of passing it.
    /// </summary>
    public void MoveTargetPosition()
    {
        var step = speed * Time.deltaTime;
        player.position = Vector3.MoveTowards(player.position, Target.position, step);

    }

    /// <summary>
    /// Only a collider tagged "goback" counts; the new values take effect in the next Update, which
    /// rewrites the whole layout.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "goback")
        {

            RandomSmallBig = Random.Range(0, 5);
            RandomBig = Random.Range(0, 35);
            // X and Z keep their current values, and Y goes to gobackto in the parent's space; the
            // next frame moves it toward Target again.
            player.localPosition = new Vector3(player.localPosition.x, gobackto, player.localPosition.z);

        }


    }
}
