/*
 * The in-game overlay. Escape or the pause button toggles the pause menu, which offers resume,
 * restart and return to menu. Once `collision.IsGameOver` is set, the game-over dialogue opens
 * after a two-second delay. Each frame, Update also applies the sound and tilt settings stored in
 * PlayerPrefs to the audio listener and the control objects. Ad banners and interstitials are
 * shown when the pause menu or the dialogue opens and are hidden on leaving.
 */
using UnityEngine;

public class gui_gamePlay : MonoBehaviour {
    public GUISkin guiSkin;
    public Texture pauseBtn;
    public static bool IsPause;
    public bool IsGmOver;
    public Texture texPBG;
    public Texture texGoBG;
    public Texture texResume;
    public Texture texRestart;
    public Texture texMenu;
    public GameObject tiltPlane;
    public GameObject joystckPlane;
	public GameObject AudioListenerObj;
	public GameObject MenuAudio;
	public GameObject SJoystck;
	private bool showAd;
	private bool showAd1;
	private bool showDialogue;
	AdsManager manager       = AdsManager.SharedObject();
	
	void Start () {
        Time.timeScale = 1f;
        // Found once while still active: Find returns null for an inactive object.
        AudioListenerObj = GameObject.Find("Example/Cameras/AudioListener");
       
       
		 // The font size follows the screen width by integer division; a width of 1920 gives 64.
		 guiSkin.customStyles[20].fontSize = Screen.width/30;
		 showAd =false;
		 showDialogue = false;
		 manager.HideBanner();
	
	    }
	void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // After game over, Escape toggles the pause flag without touching the time scale.
            if (collision.IsGameOver == true)
            {
                IsPause = !IsPause;
            }
            else
            {

                IsPause = !IsPause;
                if (IsPause)
                {
                    Time.timeScale = 0;
                }
                else
                {
                    Time.timeScale = 1;
                }
            }
        }
        
		// Only the exact strings "True" and "False" change anything; any other stored value leaves
		// the listener and the controls as they are.
		if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            AudioListenerObj.SetActive(true);
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            AudioListenerObj.SetActive(false);
        }
        // Tilt mode shows the tilt plane and hides both joystick objects, and joystick mode does
        // the reverse.
        if (PlayerPrefs.GetString("TiltOn") == "True")
        {

           tiltPlane.SetActive(true);
           joystckPlane.SetActive(false);
		   SJoystck.SetActive(false);
        }
        else if (PlayerPrefs.GetString("TiltOn") == "False")
        {

            tiltPlane.SetActive(false);
           joystckPlane.SetActive(true);
		   SJoystck.SetActive(true);
        }
		print(PlayerPrefs.GetString("TiltOn"));
    }
	
	void OnGUI () {
		GUI.skin = guiSkin;
	
		if(IsPause){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texPBG);
			// Button height is the width times 130/125, which keeps the artwork's proportions. On
			// a 1000-pixel-wide screen a button is 100 by 104.
			if (GUI.Button(new Rect(Screen.width*.8f,Screen.height*.2f, Screen.width*.1f,Screen.width*.1f*130f/125f),string.Empty, guiSkin.customStyles[16])){																
							IsPause=false;
							Time.timeScale=1f;
							manager.HideBanner();
			}
        if (GUI.Button(new Rect(Screen.width * .8f, Screen.height * .4f, Screen.width * .1f, Screen.width * .1f * 130f / 125f), string.Empty, guiSkin.customStyles[17]))
            {
					IsPause = false;
					manager.HideBanner();
                    Application.LoadLevel(1);
            }
        if (GUI.Button(new Rect(Screen.width * .8f, Screen.height * .6f, Screen.width * .1f, Screen.width * .1f * 130f / 125f), string.Empty, guiSkin.customStyles[18]))
            {
				// These flags are static on gui_menu, so they survive loading scene 0 and choose
				// which menu window it opens.
				gui_menu.main_window =true;
				gui_menu.level_window= false;
                IsPause = false;
				manager.HideBanner();
                Application.LoadLevel(0);
            }
        }
		else
        {
			if(GUI.Button(new Rect(Screen.width*.85f,Screen.height*.06f, Screen.width*.1f,Screen.width*.1f*135f/125f),string.Empty,guiSkin.customStyles[19]))
            {
                
				IsPause = true;
                Time.timeScale = 0;
				// The flag is set and tested at once, so the banner and the Unity ad are requested
				// on each press.
				showAd=true;
				if (showAd == true) {
					AdsManager.SharedObject ().ShowBanner ();
					AdsManager.SharedObject ().ShowUnityADS ();
					showAd = false;
				}
            }
            
            if (collision.IsGameOver)
            {
                // OnGUI runs several times per frame, so this schedules many StartWait calls. The
                // guard in StartWait keeps the dialogue's ads to one request.
                Invoke("StartWait", 2);
            }
            if(showDialogue){
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texGoBG);
				
                if (GUI.Button(new Rect(Screen.width * .8f, Screen.height * .25f, Screen.width * .1f, Screen.width * .1f * 130f / 125f), string.Empty, guiSkin.customStyles[17])){								
                    	IsPause=false;
						// The flag is static and outlives the scene load, so it is cleared before
						// restarting.
						collision.IsGameOver = false;
                    	manager.HideBanner();
                    	Application.LoadLevel(1);
                    }
                if (GUI.Button(new Rect(Screen.width * .8f, Screen.height * .55f, Screen.width * .1f, Screen.width * .1f * 130f / 125f), string.Empty, guiSkin.customStyles[18]))
                    {
						gui_menu.main_window =true;
						gui_menu.level_window= false;
                        IsPause = false;
						collision.IsGameOver = false;
                        Application.LoadLevel(0);
						manager.HideBanner();

                    }
				if (showAd1 == true) {
					manager.ShowHeyzapInterstitial();
					manager.ShowBanner();
					showAd1 = false;

				}
            }
            
        }
	
	}
    private void StartWait()
    {
        // The dialogue's interstitial and banner are asked for once, when it opens.
        if (!showDialogue)
        {
            showAd1 = true;
        }
        showDialogue = true;
    }
}
