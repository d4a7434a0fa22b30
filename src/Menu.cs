/*
 * Switches the game between a main menu and gameplay using the menuOpened flag, which is kept in
 * PlayerPrefs under "Menu" so the choice survives restarts. Start reads the stored flag, then
 * Update re-applies the matching layout every frame by moving UI and camera rather than destroying
 * anything. Taps come from TouchDetection components whose touchStart is true for a single frame.
 * New Game, the Yes/No confirmation, Continue and Quit write Level, Menu and Level17 to
 * PlayerPrefs before reloading scene "1" or quitting. Escape or Backspace either return to the
 * menu or exit the application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {
    
    /// <summary>
    /// Button handles resolved by object name in Start; each touchStart reads true for one frame
    /// per tap.
    /// </summary>
    TouchDetection start;
    TouchDetection continiue;
    TouchDetection quit;
    TouchDetection yes;
    TouchDetection no;
    Levels levels;
    Controller controller;
    public Text levelName;
    public Text newGameText;
    public Text continueText;
    public Text quitText;
    public GameObject menuCanvas;
    public GameObject Gameplay;
    public GameObject newGame;
    public Camera camera;
    /// <summary>
    /// 1 shows the menu and 0 shows gameplay; any other value leaves the layout untouched. The
    /// initializer is overwritten in Start.
    /// </summary>
    public int menuOpened = 1;

    void Start () {
        // Forces a 5:3 aspect ratio whatever the device screen is.
        Camera.main.aspect = 1.6666666f;
        // GameObject.Find returns null when no object has this exact name, and the GetComponent
        // call that follows then throws.
        start = GameObject.Find("New Game").GetComponent<TouchDetection>();
        continiue = GameObject.Find("Continue").GetComponent<TouchDetection>();
        quit = GameObject.Find("Quit").GetComponent<TouchDetection>();
        // These two objects act as the Yes and No buttons of the new-game confirmation in Update.
        yes = GameObject.Find("Text (4)").GetComponent<TouchDetection>();
        no = GameObject.Find("Text (5)").GetComponent<TouchDetection>();
        controller = GameObject.Find("player").GetComponent<Controller>();
        // Levels must sit on the main camera; it owns the level counters and the door, button and
        // player objects.
        levels = Camera.main.GetComponent<Levels>();

        // GetInt returns 0 for a missing key, so a first launch starts in gameplay rather than the
        // menu.
        menuOpened = PlayerPrefs.GetInt("Menu");
        if (menuOpened == 1)
        {
            // Hiding works by moving elements off screen at x = 1000. The camera at x = 15 frames
            // the menu, and at x = 0 it frames the level.
            levelName.transform.localPosition = new Vector3(1000f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(0f, 0f, 0f);
            camera.transform.position = new Vector3(15f, 0f, -10f);
            Gameplay.SetActive(false);
        }
        else if(menuOpened == 0)
        {
            levelName.transform.localPosition = new Vector3(0f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(1000f, 0f, 0f);
            camera.transform.position = new Vector3(0f, 0f, -10f);
            Gameplay.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update () {
        // The layout is re-applied every frame, so a change to menuOpened made later in Update
        // shows on the next frame.
        if (menuOpened == 1)
        {
            levelName.transform.localPosition = new Vector3(1000f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(0f, 0f, 0f);
            camera.transform.position = new Vector3(15f, 0f, -10f);
            Gameplay.SetActive(false);
        }
        else if (menuOpened == 0)
        {
            levelName.transform.localPosition = new Vector3(0f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(1000f, 0f, 0f);
            camera.transform.position = new Vector3(0f, 0f, -10f);
            Gameplay.SetActive(true);
        }

        // When progress exists (level >= 1), New Game asks for confirmation first. It moves the
        // confirm panel to the origin and pushes the three menu labels to x = -1000.
        if (start.touchStart && levels.level >= 1)
        {
            newGame.transform.localPosition = new Vector3(0f,0f,0f);
            newGameText.transform.localPosition = new Vector3(-1000f, 0f, 0f);
            continueText.transform.localPosition = new Vector3(-1000f, 0f, 0f);
            quitText.transform.localPosition = new Vector3(-1000f, 0f, 0f);
        }
        else if(start.touchStart && levels.level == 0)
        {
            // With no progress there is nothing to lose, so this branch resets immediately, the
            // same way as the Yes branch.
            levelName.transform.localPosition = new Vector3(0f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(1000f, 0f, 0f);
            camera.transform.position = new Vector3(0f, 0f, -10f);
            // Puts the door, button and player back at level 0's start and clears all three
            // controller button flags.
            levels.door.transform.position = new Vector3(2.07f, -1.215f, 0f);
            levels.button.transform.position = new Vector3(0f, -0.01f, 0f);
            levels.player.transform.position = new Vector3(-3.03f, -0.08f, 0f);
            controller.buttonPressed = false;
            controller.buttonRedPressed = false;
            controller.buttonBluePressed = false;
            Gameplay.SetActive(true);
            menuOpened = 0;
            levels.level = 0;
            levels.level17 = 0;
            // Level, Menu and Level17 are each saved before the reload, so the new scene's Start
            // reads Menu = 0 and opens gameplay at level 0.
            PlayerPrefs.SetInt("Level", levels.level);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("Menu", menuOpened);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("Level17", levels.level17);
            PlayerPrefs.Save();
            SceneManager.LoadScene("1");
        }
        // This chain runs independently of the New Game check above. Within it, Yes wins over No,
        // Continue and Quit.
        if (yes.touchStart)
        {
            levelName.transform.localPosition = new Vector3(0f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(1000f, 0f, 0f);
            camera.transform.position = new Vector3(0f, 0f, -10f);
            levels.door.transform.position = new Vector3(2.07f, -1.215f, 0f);
            levels.button.transform.position = new Vector3(0f, -0.01f, 0f);
            levels.player.transform.position = new Vector3(-3.03f, -0.08f, 0f);
            controller.buttonPressed = false;
            controller.buttonRedPressed = false;
            controller.buttonBluePressed = false;
            Gameplay.SetActive(true);
            menuOpened = 0;
            levels.level = 0;
            levels.level17 = 0;
            PlayerPrefs.SetInt("Level", levels.level);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("Menu", menuOpened);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("Level17", levels.level17);
            PlayerPrefs.Save();
            SceneManager.LoadScene("1");
        }
        else if (no.touchStart)
        {
            // Dismisses the confirmation by moving the panel to x = -1000 and restoring the labels
            // at y = -50, -110 and -170.
            newGame.transform.localPosition = new Vector3(-1000f, 0f, 0f);
            newGameText.transform.localPosition = new Vector3(0f, -50f, 0f);
            continueText.transform.localPosition = new Vector3(0f, -110f, 0f);
            quitText.transform.localPosition = new Vector3(0f, -170f, 0f);
        }
        else if (continiue.touchStart && levels.level == 17)
        {
            // Level 17 must be tested before the general level >= 1 branch, which would otherwise
            // catch it. It also stores Level17 = 1 before loading.
            levelName.transform.localPosition = new Vector3(0f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(1000f, 0f, 0f);
            camera.transform.position = new Vector3(0f, 0f, -10f);
            Gameplay.SetActive(true);
            menuOpened = 0;
            PlayerPrefs.SetInt("Menu", menuOpened);
            PlayerPrefs.Save();
            levels.level17 = 1;
            PlayerPrefs.SetInt("Level17", levels.level17);
            PlayerPrefs.Save();
            SceneManager.LoadScene("1");
        }
        else if(continiue.touchStart && levels.level >= 1)
        {
            // Continue at level 0 matches neither branch, so that tap does nothing.
            levelName.transform.localPosition = new Vector3(0f, 180f, 0f);
            menuCanvas.transform.localPosition = new Vector3(1000f, 0f, 0f);
            camera.transform.position = new Vector3(0f, 0f, -10f);
            Gameplay.SetActive(true);
            menuOpened = 0;
            PlayerPrefs.SetInt("Menu", menuOpened);
            PlayerPrefs.Save();
            SceneManager.LoadScene("1");
        }

        else if (quit.touchStart)
        {
            // Menu = 1 is stored so the next launch opens on the menu.
            menuOpened = 1;
            PlayerPrefs.SetInt("Menu", menuOpened);
            PlayerPrefs.Save();
            Application.Quit();
        }

        if (menuOpened == 0)
        {
            // During gameplay the back key returns to the menu. The gameplay-style positions
            // written below are replaced on the next frame by the menuOpened == 1 layout.
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace))
            {
                levelName.transform.localPosition = new Vector3(0f, 180f, 0f);
                menuCanvas.transform.localPosition = new Vector3(1000f, 0f, 0f);
                camera.transform.position = new Vector3(0f, 0f, -10f);
                Gameplay.SetActive(false);
                menuOpened = 1;
                PlayerPrefs.SetInt("Menu", menuOpened);
                PlayerPrefs.Save();
            }
        }
        else if (menuOpened == 1)
        {
            // On the menu the back key saves Menu = 1 and exits.
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace))
            {
                menuOpened = 1;
                PlayerPrefs.SetInt("Menu", menuOpened);
                PlayerPrefs.Save();
                Application.Quit();
            }
        }
    }
}
