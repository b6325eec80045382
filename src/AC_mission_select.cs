/*
 * Runs the mission select screen, where the player cycles through three plane models and picks one
 * of five missions. The unlocked count read from PlayerPrefs decides which mission buttons appear,
 * and locked slots show a "locked" label instead. selectedPlane decides which plane object is
 * active. It is saved to PlayerPrefs just before any scene load.
 */
using UnityEngine;
using System.Collections;

public class AC_mission_select : MonoBehaviour {
	
	public GUISkin skin;
	public int selectedPlane;
	public GameObject Plane0;
	public GameObject Plane1;
	public GameObject Plane2;
	public int levelsunlocked;
	public AudioClip btnPressSound;
	// Use this for initialization
	void Start () {
		ShowSelectedPlane();
		// A missing key gives 0, so only mission 1 is offered.
		levelsunlocked = PlayerPrefs.GetInt ("Levels Unlocked");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnGUI()
	{
		if(skin)
		{
			GUI.skin = skin;
		}
		
		GUI.Label(new Rect(0,0,Screen.width,Screen.height),string.Empty,"background");
        // level select screen
        GUI.Label(new Rect(Screen.width / 2 - 250, 0, 500, 70), "Select your plane and mission");
        // These labels sit where the buttons for missions 2 to 5 go, and an unlocked button is
        // drawn later over the same rectangle. Mission 1 has no locked label.
        GUI.Label(new Rect(Screen.width / 2 - 150 - 50, Screen.height / 2 + 60, 100, 100), "locked");
        GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 60, 100, 100), "locked");
        GUI.Label(new Rect(Screen.width / 2 + 150 - 50, Screen.height / 2 + 60, 100, 100), "locked");
        GUI.Label(new Rect(Screen.width / 2 + 300 - 50, Screen.height / 2 + 60, 100, 100), "locked");
		
		if(GUI.Button(new Rect(10,10,100,100),"Back"))
		{
			StartCoroutine(ACLoadLevel("AC_Mainmenu"));
		}
		
		

		
		// The unlock check runs first, so a locked mission's button is never drawn. For example, a
		// stored value of 2 shows buttons 1 to 3.
		if(levelsunlocked >= 0 && GUI.Button(new Rect(Screen.width / 2 - 300 - 50, Screen.height / 2 + 60, 100, 100), "1"))
		{
			StartCoroutine(ACLoadLevel("AC_Mission01"));
		}
		
		if(levelsunlocked >= 1 && GUI.Button(new Rect(Screen.width / 2 - 150 - 50, Screen.height / 2 + 60, 100, 100), "2"))
		{
			StartCoroutine(ACLoadLevel("AC_Mission02"));
		}
		
		if( levelsunlocked >= 2 && GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 60, 100, 100), "3"))
		{
			StartCoroutine(ACLoadLevel("AC_Mission03"));
		}

        if (levelsunlocked >= 3 && GUI.Button(new Rect(Screen.width / 2 + 150 - 50, Screen.height / 2 + 60, 100, 100), "4"))
		{
			StartCoroutine(ACLoadLevel("AC_Mission04"));
		}
		
        if (levelsunlocked >= 4 && GUI.Button(new Rect(Screen.width / 2 + 300 - 50, Screen.height / 2 + 60, 100, 100), "5"))
		{
			StartCoroutine(ACLoadLevel("AC_Mission05"));
		}

        if (GUI.Button(new Rect(Screen.width / 2 - 270 - 50, Screen.height / 2 - 100, 100, 100), "<"))
		{
			GetComponent<AudioSource>().PlayOneShot (btnPressSound);
			
			// Wraps backward, so index 0 goes to 2.
			if(selectedPlane < 1)
			{
				selectedPlane = 2;
			}else{
				selectedPlane--;
			}
			ShowSelectedPlane();
		}
        if (GUI.Button(new Rect(Screen.width / 2 + 270 - 50, Screen.height / 2 - 100, 100, 100), ">"))
		{
			GetComponent<AudioSource>().PlayOneShot (btnPressSound);
			
			// Wraps forward, so index 2 goes to 0.
			if(selectedPlane > 1)
			{
				selectedPlane = 0;
			}else{
				selectedPlane++;
			}
			ShowSelectedPlane();
		}
	}
	
	/// <summary>
	/// Only indexes 0 to 2 change anything; any other value leaves the planes as they are.
	/// </summary>
	public void ShowSelectedPlane()
	{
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
	
	IEnumerator ACLoadLevel (string level)
	{
		// This runs for every load, the Back button included, so the current plane choice is
		// always stored.
		PlayerPrefs.SetInt ("Player Plane",selectedPlane);
		GetComponent<AudioSource>().PlayOneShot (btnPressSound);
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel(level);
	}
}
