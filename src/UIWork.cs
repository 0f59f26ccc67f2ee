/*
 * Runs the in-level pause and level-complete menus. Start resets the time scale, the static flags
 * and the menus. Update opens pause on Jump and watches RigidBodySplineController.ridecomplete.
 * The button handlers play a click sound, set Loading.Loading1 and load scenes through the "Level"
 * and "Unlock" PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using FluffyUnderware.Curvy.Examples;

public class UIWork : MonoBehaviour
{
	public GameObject PauseBtn;
	public GameObject PauseMenu;
	public GameObject LCMenu;
	public AudioClip BtnSound;
	public GameObject NextBtn;


	int completeState;

	void Start()
	{
		// Time.timeScale persists across scene loads, so a restart from the pause menu would
		// otherwise stay frozen.
		Time.timeScale = 1;
		Loading.Loading1 = false;
		PauseBtn.SetActive (true);
		PauseMenu.SetActive (false);
		LCMenu.SetActive (false);
		RigidBodySplineController.ridecomplete = false;
		completeState = 0;
	}

	void Update()
	{
		if (Input.GetButtonDown ("Jump"))
		{
			Pause ();
		}

		// Below level 15 the complete menu opens once, and "Unlock" is raised to the current level
		// if it is higher. Setting completeState to 1 stops this branch from running again.
		if (RigidBodySplineController.ridecomplete && completeState==0 && PlayerPrefs.GetInt ("Level") < 15)
		{
			LCMenu.SetActive (true);
			if (PlayerPrefs.GetInt ("Level") > PlayerPrefs.GetInt ("Unlock")) 
			{
				PlayerPrefs.SetInt ("Unlock",PlayerPrefs.GetInt ("Level"));
			}
			completeState = 1;
		} 
		else if (RigidBodySplineController.ridecomplete && completeState==0)
		{
			LCMenu.SetActive (true);
			NextBtn.SetActive (false);
		}
	}

	public void Pause()
	{
		GetComponent<AudioSource>().clip = BtnSound;
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play ();
		}
		PauseBtn.SetActive (false);
		PauseMenu.SetActive (true);
		// A time scale of 0 freezes physics and time-scaled updates until Resume sets it back to
		// 1.
		Time.timeScale = 0;
	}

	public void Resume()
	{
		GetComponent<AudioSource>().clip = BtnSound;
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play ();
		}
		PauseBtn.SetActive (true);
		PauseMenu.SetActive (false);
		Time.timeScale = 1;
	}
	
	public void Restart()
	{
		GetComponent<AudioSource>().clip = BtnSound;
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play ();
		}
		PauseBtn.SetActive (true);
		PauseMenu.SetActive (false);
		Loading.Loading1=true;
		SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex);
	}

	public void Home()
	{
		GetComponent<AudioSource>().clip = BtnSound;
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play ();
		}
		Loading.Loading1=true;
		SceneManager.LoadSceneAsync("MainMenu");
	}

	public void Next()
	{
		GetComponent<AudioSource>().clip = BtnSound;
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play ();
		}
		Loading.Loading1=true;
		// For example, "Level" 15 becomes 16. Every level then loads the same "Level1" scene.
		if (PlayerPrefs.GetInt ("Level") <= 15) {
			PlayerPrefs.SetInt ("Level",PlayerPrefs.GetInt ("Level")+1);
		}
		SceneManager.LoadSceneAsync("Level1");
	}
}
