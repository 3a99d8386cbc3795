/*
 * Draws the main menu with immediate-mode GUI, picking the panel from flags: main_window,
 * level_window, isSetting and isQuit are static, and the two help flags are private. Update
 * handles the back key, which steps out of the open panel or toggles the quit prompt. It also
 * applies the MusicOn and SoundOn preferences to the menu audio and the listener object each
 * frame. Settings buttons save those preferences and TiltOn as "True" or "False" strings. Choosing
 * a mission sets exactly one of three static mode flags, which outlive the scene load, and then
 * loads scene index 1.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class gui_menu : MonoBehaviour
{

	
	public Texture texHelpTilt;

	public Texture texHelpJoy;

	Texture backText;

	public Texture texMusic;

	public Texture texSound;

	public Texture texControl;

	public Texture texTitle;

	public Texture texSetBG;

	public Texture texQuit;

	public Texture textakeOff;

	public Texture texlanding;

	public Texture texmidAir;

	public Texture texmission;

	public Texture texBack;

	/// <summary>
	/// These flags are static, so their values are shared by all instances and survive scene loads.
	/// </summary>
	public static bool isQuit = false;

	public static bool level_window = false;

	public static bool landingMode = false;

	public static bool midAirMode = false;

	public static bool takeOffMode = false;

	public static bool isSetting = false;

	public static bool isShare = false;

	private bool isHelpTilt;

	private bool isHelpJoy;

	public GUISkin mySkin;

	/// <summary>
	/// Square of 1.28 times a fifth of the screen height, in the bottom-left corner: on a
	/// 720-pixel-high screen the side is 184.32 and y is 535.68.
	/// </summary>
	Rect rectTryMe = new Rect(0, (Screen.height-(Screen.height*0.2f)*1.28f), (Screen.height*0.2f)*1.28f, (Screen.height*0.2f)*1.28f);

	bool istexTryMe = true;

	public static bool main_window = true;

	private AudioSource MenuAudio;

	public GameObject AudioListenerObj;

	public GameObject Player;

	public virtual void  Start()
	{
		Time.timeScale = 1;
		
		MenuAudio = GetComponent<AudioSource>();
		
		// GetString returns an empty string for a missing key, so anything but "False" is saved as
		// "True". After this, Update's exact "True" and "False" checks always match one case.
		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else{
			
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else{
			
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		
		
		// Help panels are private and start closed on each Start, while the static panel flags
		// keep whatever value they had before.
		isHelpTilt = false;
		isHelpJoy = false;
		isShare = false;
		
		Time.timeScale = 1;
	}
	
	public virtual void  Update()
	{
		// The back key closes the first open panel in this order: missions, settings, tilt help,
		// joystick help. With none open it shows or hides the quit prompt.
		if(Input.GetKeyDown(KeyCode.Escape))				// press back button
		{			
			if((main_window != true && level_window == true))
			{
				main_window = true;
				level_window = false;
			}
			else if(isSetting == true)
			{
				isSetting = false;
				main_window = true;	
			}
			
			else if(isHelpTilt == true)
			{
				isHelpTilt = false;
				main_window = true;
			}
			
			else if(isHelpJoy == true)
			{
				isHelpJoy = false;
				main_window = true;	
			}
			
			else
			{
				isQuit = !isQuit;
				
			}
			
		}

		// Read every frame, so a toggle saved in OnGUI takes effect on the next Update.
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{		
			MenuAudio.mute = false;
		}
		
		if(PlayerPrefs.GetString("MusicOn") == "False"){
			MenuAudio.mute=true;
		}
	
		if(PlayerPrefs.GetString("SoundOn") == "True"){
			AudioListenerObj.SetActive(true);
		}
		
		if(PlayerPrefs.GetString("SoundOn") == "False"){
			AudioListenerObj.SetActive(false);
		}
	}

	public virtual void  OnGUI()
	{
	
		GUI.skin = mySkin;
		
	

		// The main screen shows only when no help or quit panel is up. Settings and missions clear
		// main_window instead.
		if(isQuit == false && main_window && isHelpTilt == false && isHelpJoy==false)
		{
			// Height keeps the art's 715:270 aspect from the width. The buttons below use 275:75
			// the same way.
			GUI.DrawTexture(new Rect(Screen.width*0.05f, Screen.height*0.08f, Screen.width*0.6f, Screen.width*0.6f*270/715), texTitle);
		
			// The labels are empty, so each button's look comes from the skin's custom style at
			// that index.
			if(GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.77f ,Screen.width*0.2f ,Screen.width*0.2f*75/275),"" ,mySkin.customStyles[1]))
			{
				main_window = false;
				level_window = true;
			}
		
		
			if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.47f,Screen.width*0.2f, Screen.width*0.2f*75/275), "",mySkin.customStyles[2]))
			{
				isSetting = true;
				main_window = false;
			}
			
			if(GUI.Button(new Rect(Screen.width*0.045f,Screen.height*0.57f,Screen.width*0.2f, Screen.width*0.2f*75/275), "",mySkin.customStyles[3]))
			{
				isShare = true;
			}	
		
			if(GUI.Button(new Rect(Screen.width*0.05f ,Screen.height*0.67f,Screen.width*0.2f,Screen.width*0.2f*75/275), "",mySkin.customStyles[4]))
			{
				Application.OpenURL(("https://play.google.com/store/search?q=sample%20developer&c=apps"));
			}
			
			if(GUI.Button(new Rect(Screen.width*0.04f ,Screen.height*0.77f,Screen.width*0.2f,Screen.width*0.2f*75/275), "",mySkin.customStyles[5]))
			{
				// Help shows the image for the active control scheme. As in settings, an unset
				// TiltOn counts as tilt on.
				if(PlayerPrefs.GetString("TiltOn") == "True" || PlayerPrefs.GetString("TiltOn") == "")
				{
					isHelpTilt = true;
				}
				else
				{
					isHelpJoy = true;
				}
			}
				
		}
		
		// Help outranks every other panel in this chain. A full-screen button closes it on any
		// tap, and main_window stays true, so the main screen comes back.
		if(isHelpTilt == true)
		{	
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texHelpTilt);
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "",mySkin.customStyles[20]))
			{
				
				isHelpTilt = false;
			}
		}
		else if(isHelpJoy==true)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texHelpJoy);
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "",mySkin.customStyles[20]))
			{
				
				isHelpJoy = false;
			}
		}

		else if(isSetting)
		{		
			// Background, then three label images stacked 0.12 of the screen height apart, in line
			// with the toggles drawn at x 0.6 below.
			GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height*0.3f,Screen.width*0.5f, Screen.width*0.5f*700/1110), texSetBG);
			
			GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.45f,Screen.width*0.15f, Screen.width*0.15f*70/190), texMusic);
			
			GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.57f,Screen.width*0.15f, Screen.width*0.15f*70/190), texSound);
			
			GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.69f,Screen.width*0.15f, Screen.width*0.15f*70/190), texControl);

			
			// Same result as the back key in settings.
			if(GUI.Button(new Rect(Screen.width*0.01f ,Screen.height*0.01f,Screen.width*0.18f,Screen.height*0.105f), texBack, mySkin.customStyles[0]))
			{
				main_window = true;
				isSetting = false;
			}
			

			// Each toggle draws one of two styles from the saved value. A click flips and saves
			// the value, and the other style shows from the next OnGUI pass.
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.45f,Screen.width*0.06f, Screen.width*0.06f), "",mySkin.customStyles[8]))
				{
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
				}
			}
			else if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.45f,Screen.width*0.06f, Screen.width*0.06f), "",mySkin.customStyles[9]))
			{
				PlayerPrefs.SetString("MusicOn","True");
				PlayerPrefs.Save();
			}
				
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.57f,Screen.width*0.06f, Screen.width*0.06f), "",mySkin.customStyles[6]))
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
			}
			else if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.57f,Screen.width*0.06f, Screen.width*0.06f), "",mySkin.customStyles[7]))
			{
				PlayerPrefs.SetString("SoundOn","True");
				PlayerPrefs.Save();
			}
			
			
			
			// An unset TiltOn counts as tilt on, the same rule the help button uses.
			if(PlayerPrefs.GetString("TiltOn") == "True" || PlayerPrefs.GetString("TiltOn") == "")
			{
				if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.69f,Screen.width*0.06f, Screen.width*0.06f),"",mySkin.customStyles[12]))
				{
					PlayerPrefs.SetString("TiltOn","False");
					PlayerPrefs.Save();
				}
			}
			else if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.69f,Screen.width*0.06f, Screen.width*0.06f),"",mySkin.customStyles[10]))
			{
				PlayerPrefs.SetString("TiltOn","True");
				PlayerPrefs.Save();
			}
		}

		else if(level_window == true)
		{
			// Each mission is an image with a button of the same rect drawn over it, so tapping
			// the image starts that mission.
			GUI.DrawTexture(new Rect(Screen.width*0.2f, Screen.height*0.25f,Screen.width*0.6f, Screen.width*0.6f*700/1110), texmission);
			
			if(GUI.Button(new Rect(Screen.width*0.01f ,Screen.height*0.01f,Screen.width*0.18f,Screen.height*0.105f),texBack,mySkin.customStyles[0]))
			{
				level_window = false;
				main_window = true;
			}
			
			GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.40f,Screen.width*0.30f, Screen.width*0.30f*100/460), textakeOff);
			
			if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.40f ,Screen.width*0.30f ,Screen.width*0.30f*100/460),"" ,mySkin.customStyles[0]))
			{
				level_window = false;
				// main_window stays false here, so no panel is drawn while the scene loads.
				takeOff();
			}
		
			GUI.DrawTexture(new Rect(Screen.width*0.40f, Screen.height*0.55f,Screen.width*0.30f, Screen.width*0.30f*100/460), texlanding);
			
			if(GUI.Button(new Rect(Screen.width*0.40f,Screen.height*0.55f ,Screen.width*0.30f ,Screen.width*0.30f*100/460),"" ,mySkin.customStyles[0]))
			{
				level_window = false;
				landing();
			}
			
			
			GUI.DrawTexture(new Rect(Screen.width*0.5f, Screen.height*0.70f,Screen.width*0.30f, Screen.width*0.30f*100/460), texmidAir);
		
			if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0.70f ,Screen.width*0.30f ,Screen.width*0.30f*100/460),"" ,mySkin.customStyles[0]))
			{
				level_window = false;
				midAir();
			}
		}
		
		else if(isQuit==true)
		{
			// The prompt replaces the main screen because the main-screen check needs isQuit to be
			// false.
			GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height*0.3f,Screen.width*0.5f, Screen.width*0.5f*300/500), texQuit);
		
			//YesButton
			if(GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.62f,Screen.width*0.1f, Screen.width*0.1f*80/102), "",mySkin.customStyles[14]))
			{
				Application.Quit();
			}
		
			//No Button
			if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.62f,Screen.width*0.1f, Screen.width*0.1f*80/102), "",mySkin.customStyles[15]))
			{
				isQuit = false;
			}

		}
		
	
	}
	
	/// <summary>
	/// Clears the other two mode flags so exactly one is true, then loads the scene at build index
	/// 1. landing and midAir below work the same way.
	/// </summary>
	public virtual void  takeOff()
	{
		takeOffMode = true;
		landingMode = false;
		midAirMode = false;
		
		Application.LoadLevel(1);	
	}

	public virtual void  landing()
	{
		landingMode = true;
		takeOffMode = false;
		midAirMode = false;
		
		Application.LoadLevel(1);
	}

	public virtual void  midAir()
	{
		
		midAirMode = true;
		landingMode = false;
		takeOffMode = false;
	
		Application.LoadLevel(1);
		
	}
	
	/// <summary>
	/// Starts the large handheld activity indicator, then yields. WaitForSeconds(0) resumes the
	/// coroutine on a later frame.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
		
	}

	public virtual void Main (){}
}
