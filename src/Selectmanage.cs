/*
 * Runs a menu scene with three panels: main, level select and exit confirm. Button handlers and
 * the Escape key in Update switch between them, and the onMainPanel flag records which way Escape
 * should toggle, so every handler that changes panels also sets it. Level progress comes from the
 * "planebombing" PlayerPrefs key; it decides which level buttons show as locked and which picks
 * are accepted. Sound state lives in GlobalScripts.soundBool and is mirrored to
 * AudioListener.volume and the sound button's sprite.
 */
using System;
using UnityEngine;

public class Selectmanage : MonoBehaviour {

	public GameObject moreGamersListenerPrefab;
	public GameObject panel2;
	public GameObject panel1;
	public GameObject panelExit;
	public GameObject loading_Label;
	public GameObject SplashImag;
	TasharenWater tarwater;
	public UILabel uLb;
	int slEvel;
	public UIButton[] ubtt;
	public UIButton soundbt;
	public UISprite lock_img;
	public UISprite show_img;
	public GameObject loading_Obj;
	bool onMainPanel=true;

	void Start ()
	{
		GSSdk.Instance.ShowSequence(0);
		GSSdk.Instance.ShowBanner();
		tarwater = (TasharenWater)FindObjectOfType(typeof(TasharenWater));
		GlobalScripts.Levelsuccesflag = false;
		// Apply the stored sound setting whenever the scene starts.
		if(GlobalScripts.soundBool)
		{
			soundbt.normalSprite="Sound";
			AudioListener.volume=1;
		}
		else
		{
			soundbt.normalSprite="Sound2";
			AudioListener.volume=0;
		}
	}

	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(onMainPanel)
			{
				panel2.SetActive(false);
				panelExit.SetActive(true);
				panel1.SetActive(false);
				onMainPanel=false;
			}
			else
			{
				panel2.SetActive(false);
				panelExit.SetActive(false);
				panel1.SetActive(true);
				onMainPanel=true;
			}
		}
	}

	public void levelselect(UIButton uibutton) {

		
		GSSdk.Instance.HideBanner();
		// The button's name must be a number string, or Convert.ToInt32 throws. For example,
		// button "3" needs a stored progress of at least 2.
		int level=Convert.ToInt32(uibutton.name);
		
		if(level !=1) {
			// GetInt returns 0 when the key is missing, so at first only level 1 passes this
			// check.
			if(PlayerPrefs.GetInt("planebombing")<level-1) {
				return;
			}
		}
		// The chosen level is stored zero-based for the scene that loads next.
		GlobalScripts.CurrLevelIndex=level-1;
		Level_Start();
	}
	#region "function"
	public void Level_Start() {
		Application.LoadLevel("Loading");
	}
	public void Back_Button()
	{
		panel2.SetActive(false);
		panel1.SetActive(true);
		onMainPanel=true;
	}
	public void Play_Button() {
		GlobalScripts.Start_splash=false;
		onMainPanel=false;

		GSSdk.Instance.ShowSequence(1);
		panel1.SetActive(false);
		panel2.SetActive(true);

		// With a stored progress of 2, buttons 0–2 show Level1–Level3 and the second loop sets
		// buttons 3 and 4 to Lock.
		for (int i = 0; i < PlayerPrefs.GetInt("planebombing")+1; i++) {
			ubtt[i].normalSprite="Level"+(i+1).ToString();
		}	
		for (int i =PlayerPrefs.GetInt("planebombing"); i < 4; i++) {
			ubtt[i+1].normalSprite="Lock";
		}
	}
	public void Exit_Button()
	{
		GSSdk.Instance.ShowSequence(5);
		panelExit.SetActive(true);
		panel1.SetActive(false);
		onMainPanel=false;

	}
	public void Really_Exit()
	{
		Application.Quit();
	}
	public void Really_Exit_No()
	{
		panelExit.SetActive(false);
		panel1.SetActive(true);
		onMainPanel=true;
	}
	public void sound_Button()
	{
		if(GlobalScripts.soundBool==true)
		{

			GlobalScripts.soundBool=false;
			soundbt.normalSprite="Sound2";
			AudioListener.volume = 0;
		}
		else
		{
			
			GlobalScripts.soundBool=true;
			soundbt.normalSprite="Sound";
			AudioListener.volume=1;
			// Also clear any pause on the listener when sound is turned back on.
			AudioListener.pause=false;
		}
	}

	public void More_Button()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio" );
	}
	public void Rate_Button()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.actiongames.f16.precision.bombing");
	}

	#endregion
}
