/*
 * Draws a main menu with immediate-mode GUI: a full-screen background texture, a speaker toggle at
 * a fixed pixel position, and buttons placed relative to the screen centre. Clicking a button
 * loads the scene named in its LoadLevel field, and the value "quit" exits instead. The toggle
 * state lives in ToggleButton, and Update copies it to the audio source's mute flag.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour
{
	[System.Serializable]
	public class CToggleButton
	{
	    public bool isSpeakerOff = false;
	    public int Left = 0;
	    public int Top = 0;
	    public int Width;
	    public int Height;
	}
	
	[System.Serializable]
	public class CMenuButton
	{
	    public string Caption;
		public int OffsetLeft = 0;
	    public int OffsetTop = 0;
	    public int Width;
	    public int Height;
		public string LoadLevel;
	}
	
	public GUISkin MenuSkin;
	public GUITexture myguiTexture;
	
	public CToggleButton ToggleButton;
	public CMenuButton[] MenuButton;
	void Start()
	{
	}
	
	void Update()
	{
		audio.mute = ToggleButton.isSpeakerOff;
	}
	
	void OnGUI()
	{
	    GUI.skin = MenuSkin;
		myguiTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
	ToggleButton.isSpeakerOff = GUI.Toggle(new Rect(ToggleButton.Left, ToggleButton.Top, ToggleButton.Width, ToggleButton.Height), ToggleButton.isSpeakerOff, string.Empty);
	
		for(int i = 0; i < MenuButton.Length; i++)
		{

	    // Buttons are offset from the screen centre, so on an 800x600 screen OffsetLeft -50 puts
	    // the left edge at x 350.
	    if(GUI.Button(new Rect(Screen.width / 2 + MenuButton[i].OffsetLeft, Screen.height / 2 + MenuButton[i].OffsetTop, MenuButton[i].Width, MenuButton[i].Height), MenuButton[i].Caption) == true)
	    {
			if(MenuButton[i].LoadLevel == "quit")
				Application.Quit();
			else
				Application.LoadLevel(MenuButton[i].LoadLevel);
	    }
		}
	}
	
}
