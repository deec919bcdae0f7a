/*
 * Draws the main menu as a centred column of immediate-mode GUI buttons, labelled in the language
 * row chosen by lang. Update recomputes the button rectangles and font size from the current
 * screen size each frame, and OnGUI reads them, so the layout follows resizes. Continue appears
 * only when PlayerPrefs marks a save and sets a Load flag before loadingLevel hides the menu
 * objects and loads the Island scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 

public class MainMenu : MonoBehaviour {


	public GUISkin menuSkin;
	public int lang;

	public GameObject version;
	public GameObject forumButton;
	public GameObject logo;
	public GameObject loading;

	private Rect newButton;
	private Rect continueButton;
	private Rect settingsButton;
	private Rect quitButton;
	private Rect normalizedMenuArea;

	private bool showGUI;

	/// <summary>
	/// Rows are languages and columns are button labels in the order continue, new game, options,
	/// quit; lang picks the row.
	/// </summary>
	private string[,] names = new string[2,4]
	{
		{"CONTINUE","NEW GAME","OPTIONS","QUIT"},
		{"KONTYNUUJ","NOWA GRA","OPCJE","WYJDŹ Z GRY"},
	};

	void Start(){
		showGUI = true;
		loading.SetActive(false);

		// GetInt returns 0 for a missing key, so an unset or zero Lang keeps the Inspector value
		// of lang.
		if(PlayerPrefs.GetInt("Lang") != 0){
			
			lang = PlayerPrefs.GetInt("Lang");
			
		}

	}

	void Update () {

		normalizedMenuArea = new Rect (Screen.width / 2 - Screen.width/3 / 2, Screen.height / 2 -  (4* (Screen.height/9)-30) / 2, Screen.width/3, 4*(Screen.height/9)+30);
		continueButton = new Rect (0, 0, Screen.width/3, Screen.height/9);
		newButton = new Rect (0, Screen.height/9+10, Screen.width/3, Screen.height/9);
		settingsButton = new Rect (0, 2*(Screen.height/9)+20, Screen.width/3, Screen.height/9);
		quitButton = new Rect (0, 3*(Screen.height/9)+30, Screen.width/3, Screen.height/9);
		menuSkin.button.fontSize = Screen.height/26;
	}

	
	void OnGUI () {
		if (showGUI){
			GUI.skin = menuSkin;
			GUI.BeginGroup (normalizedMenuArea);

			if(PlayerPrefs.GetInt("Saved") == 1){

				if (GUI.Button (new Rect (continueButton), names[lang,0])) {

					PlayerPrefs.SetInt("Load", 1);
					loadingLevel();

				}

			}

			if (GUI.Button (new Rect (newButton), names[lang,1])) {

				loadingLevel	();

			}

			if (GUI.Button (new Rect (settingsButton), names[lang,2])) {

				SceneManager.LoadScene("Settings");

			}

			if (GUI.Button (new Rect (quitButton), names[lang,3])) {

				Application.Quit();

			}

			GUI.EndGroup ();
		}
	}

	public void forum() {

		Application.OpenURL("http://www.forum.example");

	}

	public void loadingLevel () {
		
		showGUI = false;

		version.SetActive(false);
		forumButton.SetActive(false);
		logo.SetActive(false);
		loading.SetActive(true);
		
		SceneManager.LoadScene("Island");
	}
}
