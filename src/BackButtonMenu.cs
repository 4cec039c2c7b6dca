/*
 * Loads the scene named in SceneName when Escape is pressed, checked once per frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 
using UnityEngine.UI;

public class BackButtonMenu: MonoBehaviour
{
	public string SceneName;
	
	void Start ()
	{
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene(SceneName);
		}
	}
	
}
