/*
 * Moves the player transform toward Target each frame at speed units per second, stopping exactly
 * on arrival.
 */
using UnityEngine;

public class finishs : MonoBehaviour
{
	public Transform player;
	public Transform Target;
	public float speed;

	void Start ()
	{
	}

	void Update ()
	{
		MoveTargetPosition ();
	}

	public void MoveTargetPosition ()
	{
		float step = speed * Time.deltaTime;
		player.position = Vector3.MoveTowards (player.position, Target.position, step);
	}
}
