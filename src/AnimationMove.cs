/*
 * Moves this object back and forth between Target1 and TARGET2: each frame queues a step toward
 * target, and arrival flips target to the other end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimationMove : MonoBehaviour
{
	public Transform target;
	public Transform Target1;
	public Transform TARGET2;
	public float speed;
	public float wait;

	void Start ()
	{
	}

	void Update ()
	{
		StartCoroutine (MoveTargetPosition ());
		if (transform.position == target.position) {
			target = TARGET2;
		}
		if (transform.position == TARGET2.position) {
			target = Target1;
		}

	}

	IEnumerator MoveTargetPosition ()
	{

		// Each step lands wait seconds after the Update that started it.
		yield return new WaitForSeconds (wait);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.position, step);
	}


}
