/*
 * Draws a survival-mode menu that cycles through three plane objects, showing only the chosen one,
 * and displays the stored highscore. Back and Play both save the selected plane index to
 * PlayerPrefs, play a click sound, wait briefly and then load a scene.
 */
using UnityEngine;
using System.Collections;

public class AC_survival_select : MonoBehaviour {

	public GUISkin skin;//Menu skin
	public int selectedPlane;
	public GameObject Plane0;
	public GameObject Plane1;
	public GameObject Plane2;
	
	public int levelsunlocked;
	public AudioClip btnPressSound;

	void Start () 
	{
		ShowSelectedPlane();
		levelsunlocked = PlayerPrefs.GetInt("Levels Unlocked");
	}

	void Update () 
	{
	}

	public void OnGUI()
	{
		if(skin) GUI.skin = skin;
		GUI.Label (new Rect(0,0,Screen.width,Screen.height),"","background");
		
		if(GUI.Button(new Rect(10,10,100,100),"Back"))
		{
			StartCoroutine(ACLoadLevel("AC_Mainmenu"));
		}

		if(GUI.Button(new Rect(Screen.width/2-50,Screen.height/2+60,100,100),"Play"))
		{
			StartCoroutine(ACLoadLevel("AC_Survival01"));
		}

		//Left plane selection
		if(GUI.Button(new Rect(Screen.width/2-270-50,Screen.height/2-100,100,100),"<"))
		{
			//Play button sound
			GetComponent<AudioSource>().PlayOneShot(btnPressSound);
			// Wraps left, so 0 becomes 2 and other values step down by one, keeping the index
			// within 0..2.
			if(selectedPlane < 1)
				selectedPlane = 2;
			else
				selectedPlane = selectedPlane - 1;
			ShowSelectedPlane();
		}

		//Right plane selection
		if(GUI.Button(new Rect(Screen.width/2+270-50,Screen.height/2-100,100,100),">"))
		{
			//Play button sound
			GetComponent<AudioSource>().PlayOneShot(btnPressSound);
			// Wraps right, so 2 becomes 0 and 1 becomes 2.
			if(selectedPlane > 1)
				selectedPlane = 0;
			else
				selectedPlane = selectedPlane + 1;
			ShowSelectedPlane();
		}

		//Show the latest highscore
		GUI.Label(new Rect(Screen.width/2-250,0,500,70),"Highscore: "+PlayerPrefs.GetInt("Survival Highscore"));
	}

	public void ShowSelectedPlane()
	{
		// A value outside 0..2 matches no branch and leaves every plane's active state unchanged.
		if(selectedPlane == 0)
		{
			Plane0.SetActive(true);
			Plane1.SetActive(false);
			Plane2.SetActive(false);
		}

		if(selectedPlane == 1)
		{
			Plane0.SetActive(false);
			Plane1.SetActive(true);
			Plane2.SetActive(false);
		}

		if(selectedPlane == 2)
		{
			Plane0.SetActive(false);
			Plane1.SetActive(false);
			Plane2.SetActive(true);
		}
	}

	IEnumerator ACLoadLevel(string level)
	{
		// This runs for Back as well as Play, before the 0.2 second wait.
		PlayerPrefs.SetInt ("Player Plane",selectedPlane);
		//Play button sound
		GetComponent<AudioSource>().PlayOneShot(btnPressSound);
		//Wait for button sound end
		yield return new WaitForSeconds(0.2f);
		//Load level
		Application.LoadLevel(level);
	}
}
