/*
 * Draws the main menu with a centered logo and three stacked buttons. Each button starts a
 * coroutine that plays the click sound on this object's AudioSource, waits 0.2 seconds, then loads
 * the missions scene, loads the survival scene, or quits.
 */
using UnityEngine;
using System.Collections;

public class AC_main_menu : MonoBehaviour {
	
	public GUISkin skin;
	public Texture2D Logo;
	public AudioClip btnPressSound;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void OnGUI()
	{
		if(skin)
		{
			GUI.skin = skin;
		}
		
		// The logo is centered horizontally and placed 200 pixels above the screen middle; it must
		// be assigned because its size is read here.
		GUI.DrawTexture(new Rect( Screen.width / 2 - Logo.width / 2, Screen.height / 2 - 200, Logo.width,Logo.height),Logo);
		
		if(GUI.Button(new Rect(Screen.width / 2 - 150,Screen.height / 2 + 50,300,40),"Missions"))
		{
			StartCoroutine(StartMissionSelect());
		}
		
		if(GUI.Button(new Rect(Screen.width / 2 - 150,Screen.height / 2 + 100,300,40),"Survival"))
		{
            StartCoroutine(StartMenuSurvival());
		}
		
		if(GUI.Button(new Rect(Screen.width / 2 - 150,Screen.height / 2 + 150,300,40),"Quit Game"))
		{
            StartCoroutine(QuitGame());
		}
	}

	/// <summary>
	/// The short wait lets the click sound start before the scene is replaced.
	/// </summary>
	IEnumerator StartMissionSelect ()
	{
		GetComponent<AudioSource>().PlayOneShot (btnPressSound);
		yield return new WaitForSeconds (0.2f);
        Application.LoadLevel("AC_Missionselect");
	}
	
	IEnumerator StartMenuSurvival ()
	{
		GetComponent<AudioSource>().PlayOneShot (btnPressSound);
		yield return new WaitForSeconds (0.2f);
        Application.LoadLevel("AC_MenuSurvival");
	}

	IEnumerator QuitGame ()
	{
		GetComponent<AudioSource>().PlayOneShot (btnPressSound);
		yield return new WaitForSeconds (0.2f);
        Application.Quit();
	}
}
