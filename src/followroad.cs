/*
 * Colours eight helix renderers from one of nine fixed patterns while moving the player toward
 * Target. A pattern index is drawn at start and again whenever a collider tagged goback is
 * entered. Each frame, Update tags the eight pieces from the current pattern, turns each tag into
 * a material, then steps the player. The goback trigger also puts the player back to local height
 * gobackto, and the next Update applies the new pattern.
 */
using UnityEngine;

public class followroad : MonoBehaviour
{

	/// <summary>
	/// Indexed 0 to 3 by tags color1 to color4, so it needs at least four materials.
	/// </summary>
	public Material[] Colorchange;
	/// <summary>
	/// Only indices 0 to 7 are read, so at least eight renderers are needed.
	/// </summary>
	public Renderer[] helixPieces;
	/// <summary>
	/// A value outside 0 to 8 matches no pattern block, which leaves the tags as they were; their
	/// materials are still remapped.
	/// </summary>
	public int RandomchangeColor;
	public Transform player;
	public Transform Target;
	public float speed;
	/// <summary>
	/// Local y the player is reset to on touching goback; x and z are kept.
	/// </summary>
	public float gobackto;

	void Start ()
	{
		// The integer overload excludes the upper bound, so the pattern index is 0 to 8.
		RandomchangeColor = Random.Range (0, 9);
	}

	void Update ()
	{
		// Each block writes one fixed tag pattern, and all of them run every frame, so a new index
		// takes effect on the next Update. Index 0, for example, tags pieces 0 to 7 as color1,
		// color2, color3, color4, color1, color1, color2, color3.
		if (RandomchangeColor == 0) {
			// Setting a Renderer's tag sets its GameObject's tag, and Unity needs color1 to color4
			// defined in the project's tag list.
			helixPieces [0].tag = "color1";
			helixPieces [1].tag = "color2";
			helixPieces [2].tag = "color3";
			helixPieces [3].tag = "color4";
			helixPieces [4].tag = "color1";
			helixPieces [5].tag = "color1";
			helixPieces [6].tag = "color2";
			helixPieces [7].tag = "color3";
		}
		if (RandomchangeColor == 1) {
			helixPieces [0].tag = "color2";
			helixPieces [1].tag = "color1";
			helixPieces [2].tag = "color1";
			helixPieces [3].tag = "color4";
			helixPieces [4].tag = "color3";
			helixPieces [5].tag = "color3";
			helixPieces [6].tag = "color1";
			helixPieces [7].tag = "color4";
		}
		if (RandomchangeColor == 2) {
			helixPieces [0].tag = "color1";
			helixPieces [1].tag = "color2";
			helixPieces [2].tag = "color4";
			helixPieces [3].tag = "color1";
			helixPieces [4].tag = "color2";
			helixPieces [5].tag = "color3";
			helixPieces [6].tag = "color1";
			helixPieces [7].tag = "color2";
		}
		if (RandomchangeColor == 3) {
			helixPieces [0].tag = "color1";
			helixPieces [1].tag = "color1";
			helixPieces [2].tag = "color3";
			helixPieces [3].tag = "color2";
			helixPieces [4].tag = "color1";
			helixPieces [5].tag = "color1";
			helixPieces [6].tag = "color4";
			helixPieces [7].tag = "color4";
		}

		if (RandomchangeColor == 4) {
			helixPieces [0].tag = "color3";
			helixPieces [1].tag = "color2";
			helixPieces [2].tag = "color2";
			helixPieces [3].tag = "color2";
			helixPieces [4].tag = "color1";
			helixPieces [5].tag = "color2";
			helixPieces [6].tag = "color4";
			helixPieces [7].tag = "color1";
		}

		if (RandomchangeColor == 5) {
			helixPieces [0].tag = "color1";
			helixPieces [1].tag = "color4";
			helixPieces [2].tag = "color3";
			helixPieces [3].tag = "color2";
			helixPieces [4].tag = "color1";
			helixPieces [5].tag = "color2";
			helixPieces [6].tag = "color3";
			helixPieces [7].tag = "color4";
		}
		if (RandomchangeColor == 6) {
			helixPieces [0].tag = "color4";
			helixPieces [1].tag = "color3";
			helixPieces [2].tag = "color1";
			helixPieces [3].tag = "color2";
			helixPieces [4].tag = "color1";
			helixPieces [5].tag = "color2";
			helixPieces [6].tag = "color2";
			helixPieces [7].tag = "color4";
		}
		if (RandomchangeColor == 7) {
			helixPieces [0].tag = "color1";
			helixPieces [1].tag = "color4";
			helixPieces [2].tag = "color2";
			helixPieces [3].tag = "color2";
			helixPieces [4].tag = "color3";
			helixPieces [5].tag = "color3";
			helixPieces [6].tag = "color1";
			helixPieces [7].tag = "color1";
		}
		if (RandomchangeColor == 8) {
			helixPieces [0].tag = "color1";
			helixPieces [1].tag = "color2";
			helixPieces [2].tag = "color2";
			helixPieces [3].tag = "color1";
			helixPieces [4].tag = "color1";
			helixPieces [5].tag = "color4";
			helixPieces [6].tag = "color3";
			helixPieces [7].tag = "color1";
		}



		// Tag colorN maps to Colorchange[N-1]. With pattern 0, piece 3 is tagged color4 and gets
		// Colorchange[3]. Any other tag leaves the material unchanged.
		if (helixPieces [0].tag == "color1") {
			helixPieces [0].material = Colorchange [0];
		}
		if (helixPieces [0].tag == "color2") {
			helixPieces [0].material = Colorchange [1];
		}
		if (helixPieces [0].tag == "color3") {
			helixPieces [0].material = Colorchange [2];
		}
		if (helixPieces [0].tag == "color4") {
			helixPieces [0].material = Colorchange [3];
		}

		if (helixPieces [1].tag == "color1") {
			helixPieces [1].material = Colorchange [0];
		}
		if (helixPieces [1].tag == "color2") {
			helixPieces [1].material = Colorchange [1];
		}
		if (helixPieces [1].tag == "color3") {
			helixPieces [1].material = Colorchange [2];
		}
		if (helixPieces [1].tag == "color4") {
			helixPieces [1].material = Colorchange [3];
		}

		if (helixPieces [2].tag == "color1") {
			helixPieces [2].material = Colorchange [0];
		}
		if (helixPieces [2].tag == "color2") {
			helixPieces [2].material = Colorchange [1];
		}
		if (helixPieces [2].tag == "color3") {
			helixPieces [2].material = Colorchange [2];
		}
		if (helixPieces [2].tag == "color4") {
			helixPieces [2].material = Colorchange [3];
		}

		if (helixPieces [3].tag == "color1") {
			helixPieces [3].material = Colorchange [0];
		}
		if (helixPieces [3].tag == "color2") {
			helixPieces [3].material = Colorchange [1];
		}
		if (helixPieces [3].tag == "color3") {
			helixPieces [3].material = Colorchange [2];
		}
		if (helixPieces [3].tag == "color4") {
			helixPieces [3].material = Colorchange [3];
		}


		if (helixPieces [4].tag == "color1") {
			helixPieces [4].material = Colorchange [0];
		}
		if (helixPieces [4].tag == "color2") {
			helixPieces [4].material = Colorchange [1];
		}
		if (helixPieces [4].tag == "color3") {
			helixPieces [4].material = Colorchange [2];
		}
		if (helixPieces [4].tag == "color4") {
			helixPieces [4].material = Colorchange [3];
		}

		if (helixPieces [5].tag == "color1") {
			helixPieces [5].material = Colorchange [0];
		}
		if (helixPieces [5].tag == "color2") {
			helixPieces [5].material = Colorchange [1];
		}
		if (helixPieces [5].tag == "color3") {
			helixPieces [5].material = Colorchange [2];
		}
		if (helixPieces [5].tag == "color4") {
			helixPieces [5].material = Colorchange [3];
		}

		if (helixPieces [6].tag == "color1") {
			helixPieces [6].material = Colorchange [0];
		}
		if (helixPieces [6].tag == "color2") {
			helixPieces [6].material = Colorchange [1];
		}
		if (helixPieces [6].tag == "color3") {
			helixPieces [6].material = Colorchange [2];
		}
		if (helixPieces [6].tag == "color4") {
			helixPieces [6].material = Colorchange [3];
		}

		if (helixPieces [7].tag == "color1") {
			helixPieces [7].material = Colorchange [0];
		}
		if (helixPieces [7].tag == "color2") {
			helixPieces [7].material = Colorchange [1];
		}
		if (helixPieces [7].tag == "color3") {
			helixPieces [7].material = Colorchange [2];
		}
		if (helixPieces [7].tag == "color4") {
			helixPieces [7].material = Colorchange [3];
		}
		// Movement runs after recolouring on every frame.
		MoveTargetPosition ();
	}

	public void MoveTargetPosition ()
	{
		// At speed 5 and a 0.02 s frame, step is 0.1 units; a player 0.05 units away lands on
		// Target instead of passing it.
		float step = speed * Time.deltaTime;
		player.position = Vector3.MoveTowards (player.position, Target.position, step);
	}

	void OnTriggerEnter (Collider other)
	{

		// Only colliders tagged goback react; any other collider is ignored.
		if (other.tag == "goback") {
			// The new index is drawn afresh from 0 to 8, so it can repeat the current pattern.
			RandomchangeColor = Random.Range (0, 9);
			// Target is unchanged, so after this jump the player resumes moving toward it from the
			// new height.
			player.localPosition = new Vector3 (player.localPosition.x, gobackto, player.localPosition.z);
		}
	}
}
