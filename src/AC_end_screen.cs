/*
 * Shows the end-of-game screen. A music clip plays once when the object wakes. Each GUI pass
 * applies the skin if one is set, then draws a centered congratulations title, a message and an OK
 * button that loads the main menu scene.
 */
using UnityEngine;

public class AC_end_screen : MonoBehaviour {
	
	public GUISkin skin;
	public AudioClip congratsMusic;
	
	public void OnGUI()
	{
		if(skin)
		{
			GUI.skin = skin;
		}
		
		GUI.Label(new Rect(Screen.width / 2 - 250,Screen.height / 2 -  150,500,300),"Congratulations!", "BriefingLabel");
        // This changes the label style of the active skin itself, so the centering carries over to
        // later frames, the title included.
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(Screen.width / 2 - 200,Screen.height / 2 -  150,400,300),"you finished the game! " +
                  "This was only a small taste of what will come. Be ready to " +
                  "fight more enemies and complete more diverse missions in the next episode! Well done, soldier!");
		

		if(GUI.Button(new Rect(Screen.width / 2 - 150,Screen.height / 2 + 80,300,40),"OK"))
		{
			Application.LoadLevel("AC_MainMenu");
		}
	}
	
	public void Awake()
	{
		GetComponent<AudioSource>().PlayOneShot(congratsMusic);
	}
	
}
