/*
 * Drives a puzzle platformer's level logic from one scene. Start reads the saved level index from
 * PlayerPrefs and finds shared scene objects by name. Update then switches on that index every
 * frame to label the level, move object groups between the origin and off-screen x positions, and
 * adjust fields on the player's Controller. Many levels open by moving the door to x = -100 once
 * Controller.buttonPressed is set or a level counter reaches its threshold. State is shared
 * through Controller flags (buttonPressed, nextLevel, restart), TouchDetection flags and
 * Menu.menuOpened. When nextLevel is set, a fade to black freezes time, then advances and saves
 * the level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Levels : MonoBehaviour {

	/// <summary>
	/// Public scene references are assigned in the Inspector; nothing in this class assigns them,
	/// so any left empty throws when its level's case first uses it.
	/// </summary>
	public GameObject door, button, player, enemies, floors, aim, replay, roof, bullets;
	public GameObject buttonBlue, buttonRed, buttonBluePressed;
	public GameObject level3object1, level3object2, level3object3, level3object4, up, down, pressedbutton;
	public GameObject level3objects, platform;
    public GameObject level5objects, level5objects2;
    public GameObject level6objects, level6objects1, level6objects2, level6objects3;
    public GameObject level7objects;
    public GameObject level8objects;
    public GameObject level9objects;
    public GameObject button9;
    public GameObject level10objects;
    public GameObject button10obj;
    public GameObject level11objects, replay11obj;
    public GameObject level12objects, level14objects, level14objects1, level15objects;
    public GameObject level16objects, level16objects1, level16objects2, level16objects3, level16objects4, level16objects5, level16objects6;

    public GameObject level18objects, level18objects1, level18objects2, level19objects, level20objects, level21objects;
    public GameObject level22objects, level22objects1, level23objects, level23objects1, level23objects2, level23objects3, level25objects, level25objects1, level25objects2, level25objects3, level27objects, level28objects;
    public GameObject level29objects, level30objects, level31objects, level31objects1, level31objects2, level31objects3, level31objects4, level31objects5, level31objects6, level31objects7, level31objects8, level31objects9;
    public GameObject level32objects, level33objects1, level33objects2,level33objects3,level33objects4,level33objects5, level34objects1,level34objects2, level35objects;
	/// <summary>
	/// Private references that Start fills through GameObject.Find and GetComponent; Update assumes
	/// Start has already run.
	/// </summary>
	Controller controller;
    public Camera camera1, camera2;
    /// <summary>
    /// Touch detectors found by object name in Start. Update reads their touchStart and touchMoved
    /// flags in place of Controller flags for some levels, and reads back's touchStart on every
    /// level.
    /// </summary>
    TouchDetection button10, replay11, door1, door2, door3, right, left, jumpDetection, playerTouch, back;
    public RuntimeAnimatorController animation1;
    Fade fade;
    Menu menu;
    public Sprite sprite1, sprite2, sprite3;
    public Camera camera;
    public Image image;
    public Text text, text2;
    /// <summary>
    /// level is the current level index and selects the switch case; the rest are per-level
    /// counters or flags. Of these, only level11 and level26 change inside this class; level17 is
    /// read once in Start.
    /// </summary>
    public int level, level7, level11, level17, level18, level19, level22, level26, level28_1, level28_2, level29_1, level31, adsShow;
    /// <summary>
    /// Alpha of the fade image during a level transition, cast to a byte. It rises by 5 per frame:
    /// from 0 it passes 250 after 51 frames, at 255.
    /// </summary>
    public float colorFloat;
    GoogleMobileAdsDemoScript ADS;

	void Start () {
        // GameObject.Find matches exact names among active objects only. If any of these objects
        // is missing or inactive at load, GetComponent is called on null and Start stops at that
        // line.
        controller = GameObject.Find("player").GetComponent<Controller>();
        fade = GameObject.Find("Image").GetComponent<Fade>();
        menu = Camera.main.GetComponent<Menu>();
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first run starts at
        // level 0.
        level = PlayerPrefs.GetInt("Level");
        button10 = GameObject.Find("button10").GetComponent<TouchDetection>();
        replay11 = GameObject.Find("replay11").GetComponent<TouchDetection>();
        door1 = GameObject.Find("door (1)_level25").GetComponent<TouchDetection>();
        door2 = GameObject.Find("door (2)").GetComponent<TouchDetection>();
        door3 = GameObject.Find("door (3)").GetComponent<TouchDetection>();
        right = GameObject.Find("Right").GetComponent<TouchDetection>();
        left = GameObject.Find("Left").GetComponent<TouchDetection>();
        jumpDetection = GameObject.Find("Jump").GetComponent<TouchDetection>();
        playerTouch = GameObject.Find("player").GetComponent<TouchDetection>();
        back = GameObject.Find("Text (2)").GetComponent<TouchDetection>();
        // Read only here, so a Level17 value saved later in the same scene session does not reach
        // case 17 until Start runs again.
        level17 = PlayerPrefs.GetInt("Level17");
        ADS = Camera.main.GetComponent<GoogleMobileAdsDemoScript>();
        // Interstitials are requested only for the three levels whose cases call ShowInterstitial
        // once nextLevel is set.
        if(level == 7 || level == 22 || level == 27)
        {
            ADS.RequestInterstitial();
        }
        // Level-specific starting layout that must be in place before the first Update; -100 on x
        // is the off-screen parking spot used throughout.
        if (level == 2)
        {
            door.transform.position = new Vector3(2.06f, -1.215f, 0);
            button.transform.position = new Vector3(0, -0.01f, 0);
            camera.transform.position = new Vector3(0, 0, -10f);
            buttonBlue.transform.position = new Vector3(-100, 1.12f, 0);
            buttonRed.transform.position = new Vector3(-100, 1.12f, 0);
            buttonBluePressed.transform.position = new Vector3(-100, 1.12f, 0);
        }
        if (level == 30)
        {
            player.transform.position = new Vector3(-2.85f, -0.08f, 0);
        }
        if (level == 34)
        {
            player.transform.position = new Vector3(-3, -2.07f, 0);
        }
    }
    /// <summary>
    /// Each case reapplies its layout every frame, so its assignments must give the same result
    /// when repeated. Groups are shown by moving them to the origin and hidden by moving them to x
    /// = -10 or -100, or by SetActive(false).
    /// </summary>
    public void Update () {
        
        // A level value with no matching case skips the whole switch; only the back button and
        // fade-transition blocks below still run.
        switch (level)
        {
            case 0:
                text.text = "Just Button";
                buttonBlue.transform.position = new Vector3(-100, 1.12f, 0);
                buttonRed.transform.position = new Vector3(-100, 1.12f, 0);
                buttonBluePressed.transform.position = new Vector3(-100, 1.12f, 0);
                player.GetComponent<BoxCollider2D>().size = new Vector2(0.17f, 0.23f);
                enemies.transform.position = new Vector3(0, 0, 0);
                // The door is opened by moving it far left and keeping its y, not by deactivating
                // it; most cases below use the same pattern.
                if (controller.buttonPressed == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    button.transform.position = new Vector3(-100, -0.01f, 0f);
                }
                break;
            case 1:
                text.text = "Blue";
                // In level 1 the first press swaps the main button out and places the blue and red
                // buttons at x = ±1.78.
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0f);
                    buttonBlue.transform.position = new Vector3(-1.78f, 1.12f, 0);
                    buttonRed.transform.position = new Vector3(1.78f, 1.12f, 0);
                }
                // Red is tested first, so when both color flags are set the scene reloads and the
                // blue branch is skipped.
                if (controller.buttonRedPressed == true)
                {
                    SceneManager.LoadScene("1");
                }
                else if (controller.buttonBluePressed == true)
                {
                    buttonBlue.transform.position = new Vector3(-100, 1.12f, 0);
                    buttonBluePressed.transform.position = new Vector3(-1.78f, 1.12f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 2:
                text.text = "New Enemy";
                // Both tests on level are always true inside case 2. Pressing the button requests
                // a restart, so the door opens only through doorTouched.
                if (level == 2 && controller.buttonPressed == true)
                {
                    controller.restart = true;
                }
                if (level == 2 && controller.doorTouched == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 3:
                text.text = "Move";
                level3objects.transform.position = new Vector3(0, 0, 0);
                level3object1.SetActive(false);
                level3object2.SetActive(false);
                level3object3.SetActive(false);
                level3object4.SetActive(false);
                up.SetActive(false);
                down.SetActive(false);
                pressedbutton.SetActive(false);
                // Raises the platform by 1 unit per second of scaled time; nothing in this case
                // stops it.
                platform.transform.position = new Vector3(platform.transform.position.x, platform.transform.position.y + 1f * Time.deltaTime, platform.transform.position.z);
                if (controller.buttonPressed == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 4:
                text.text = "Reverse";
                // Overwritten every frame while level 4 runs, so a different value set elsewhere
                // lasts only until the next Update.
                controller.numberSpeed = -2;
                if (controller.buttonPressed == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }

                break;
            case 5:
                // Level 5 has two states keyed on touched5LevelObject. Before the touch, the first
                // group sits at the origin. After it, that group moves to x = -10, the second
                // group takes the origin and the door opens.
                if (controller.touched5LevelObject == false)
                {
                    text.text = "Prepare to rage";
                    down.SetActive(false);
                    pressedbutton.SetActive(false);
                    button.SetActive(false);
                    level5objects.transform.position = new Vector3(0, 0, 0);
                }
                else if (controller.touched5LevelObject == true)
                {
                    text.text = "Enjoy";
                    up.SetActive(false);
                    down.SetActive(true);
                    pressedbutton.SetActive(false);
                    button.SetActive(false);
                    level5objects.transform.position = new Vector3(-10, 0, 0);
                    level5objects2.transform.position = new Vector3(0, 0, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                
                break;
            case 6:
                text.text = "Storm";
                // Drifts the player left by 1 unit per second of scaled time on top of the
                // controller's own movement.
                player.transform.position = new Vector3(player.transform.position.x - 1 * Time.deltaTime, player.transform.position.y, player.transform.position.z);
                controller.numberSpeed = 1.5f;
               
                level6objects.transform.position = new Vector3(0, 0, 0);
                level6objects1.SetActive(false);
                level6objects2.SetActive(false);
                level6objects3.SetActive(false);
                if (controller.buttonPressed == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    level6objects.transform.position = new Vector3(-10, 0, 0);
                }
                break;
            case 7:
                // Both branches set the same label. At 12 or more the door opens and the level
                // group is parked; below that, the enemies are parked instead.
                if (level7 < 12) {
                    text.text = "Not afraid";
                    level7objects.transform.position = new Vector3(0, 0, 0);
                    enemies.transform.position = new Vector3(-10, 0, 0);
                }
                else if (level7 >= 12)
                {
                    text.text = "Not afraid";
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    level7objects.transform.position = new Vector3(-10, 0, 0);
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                // Shown on the frames when nextLevel is set, which are the fade-transition frames
                // handled at the end of Update.
                if (controller.nextLevel == true)
                {
                    ADS.ShowInterstitial();
                }
                break;
            case 8:
                text.text = "Northwest";
                // Level 8 uses the level22objects group and opens its door when the level22
                // counter is at least 1.
                level22objects.transform.position = new Vector3(0, 0, 0);
                level22objects1.SetActive(false);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                if (level22 >= 1)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 9:
                text.text = "Gravity bug";
                level9objects.transform.position = new Vector3(0, 0, 0);
                // Inverts gravity for the player body, paired with a negative jump value on the
                // controller; both are reapplied every frame.
                player.GetComponent<Rigidbody2D>().gravityScale = -1f;
                controller.jump = -5.5f;
                pressedbutton.SetActive(false);
                button.SetActive(false);
                down.SetActive(false);
                up.SetActive(false);
                if (controller.buttonPressed == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    button9.transform.position = new Vector3(-10, 0, 0);
                }
                break;
            case 10:
                text.text = "Gravity bug 2.0";
                player.GetComponent<Rigidbody2D>().gravityScale = -1f;
                controller.jump = -5.5f;
                up.gameObject.tag = "floor";
                pressedbutton.SetActive(false);
                button.SetActive(false);
                level10objects.transform.position = new Vector3(0, 0, 0);
                // Level 10 opens on a touch of its own button10 detector, not on
                // Controller.buttonPressed.
                if (button10.touchStart == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    button10obj.transform.position = new Vector3(-10, 0, 0);
                }
                break;
            case 11:
                text.text = "Again and again";
                replay.SetActive(false);
                level11objects.transform.position = new Vector3(0, 0, 0);
                // Each replay touch bumps level11 and resets the player, button and fade. The door
                // opens after 5 replays. touchStart is true for one frame a press, so a long touch
                // counts once.
                if (replay11.touchStart == true)
                {
                    level11 += 1;
                    player.transform.position = new Vector3(-3.03f, -0.08f, 0);
                    button.transform.position = new Vector3(0, -0.01f, 0);
                    fade.colorFloat = 255;
                }
                if (level11 >= 5)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    // Clearing the flag lets the button, which the replay block put back at the
                    // origin, be pressed again on a later attempt.
                    controller.buttonPressed = false;
                }
                break;
            case 12:
                text.text = "Lines";
                // Level 12 uses the level30objects group, and case 30 below uses level12objects.
                level30objects.transform.position = new Vector3(0, 0, 0);
                level30objects.SetActive(true);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 13:
                // Level 13 works in reverse: the door object stays inactive until the button is
                // pressed, then it is activated.
                if(controller.buttonPressed == false)
                {
                    text.text = "Don't pay attention";
                    door.SetActive(false);
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.SetActive(true);
                }
                break;
            case 14:
                text.text = "Slow mo";
                // Reapplied every frame, so level 14 stays at quarter speed. The fade block below
                // sets it to 0 and then 1, and only the transition returns it to normal.
                Time.timeScale = 0.25f;
                level14objects.transform.position = new Vector3(0, 0, 0);
                door.SetActive(false);
                if (controller.buttonPressed == true)
                {
                    // Stops the Animator on level14objects1, freezing it in its current pose once
                    // the button is hit.
                    level14objects1.GetComponent<Animator>().enabled = false;
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    controller.buttonPressed = false;
                }
                break;
            case 15:
                // With menuOpened 0, the arcade group is shown and the enemies are parked. With 1,
                // the reverse applies. Any other value leaves the previous frame's placement.
                if(menu.menuOpened == 0)
                {
                    text.text = "Arcade";
                    enemies.transform.position = new Vector3(-10, 0, 0);
                    level15objects.transform.position = new Vector3(0, 0, 0);
                    level15objects.SetActive(true);
                }
                else if (menu.menuOpened == 1)
                {
                    text.text = "Arcade";
                    enemies.transform.position = new Vector3(0, 0, 0);
                    level15objects.transform.position = new Vector3(-10, 0, 0);
                    level15objects.SetActive(false);
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    controller.buttonPressed = false;
                }
                break;
            case 16:
                // Until the press, the button and its pressed image share the spot (2.95, -0.4),
                // and the bridge pieces stay inactive.
                if (controller.buttonPressed == false)
                {
                    text.text = "Invisible bridge";
                    enemies.transform.position = new Vector3(-10, 0, 0);
                    level16objects.transform.position = new Vector3(0, 0, 0);
                    button.transform.position = new Vector3(2.95f, -0.4f, 0);
                    pressedbutton.transform.position = new Vector3(2.95f, -0.4f, 0);
                    level16objects1.SetActive(false);
                    level16objects2.SetActive(false);
                    level16objects3.SetActive(false);
                    level16objects4.SetActive(false);
                    level16objects5.SetActive(false);
                    level16objects6.SetActive(false);
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                
                break;
            case 17:
                text.text = "Continue";
                if(controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                if(level17 == 1)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 18:
                text.text = "Find";
                level18objects1.SetActive(false);
                level18objects.transform.position = new Vector3(0, 0, 0);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                // Levels 18 and 19 open once their counters reach 1; this class never writes those
                // counters.
                if(level18 >= 1)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    level18objects2.SetActive(false);
                }
                break;
            case 19:
                text.text = "You and music";
                level19objects.transform.position = new Vector3(0, 0, 0);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                if (level19 >= 1)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    level19objects.SetActive(false);
                }
                break;
            case 20:
                if (menu.menuOpened == 0)
                {
                    text.text = "Fast Fast!";
                    level20objects.transform.position = new Vector3(0, 0, 0);
                    level20objects.SetActive(true);
                }
                else if (menu.menuOpened == 1)
                {
                    text.text = "Fast Fast!";
                    level20objects.transform.position = new Vector3(-10, 0, 0);
                    level20objects.SetActive(false);
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 21:
                text.text = "Black and White";
                // Swaps the player sprite every frame of level 21; nothing here restores it on
                // later levels.
                player.GetComponent<SpriteRenderer>().sprite = sprite1;
                level21objects.transform.position = new Vector3(0, 0, 0);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 22:
                text.text = "Ghosts";
                level8objects.transform.position = new Vector3(0, 0, 0);
                if (controller.buttonPressed == true)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                if (controller.nextLevel == true)
                {
                    ADS.ShowInterstitial();
                }
                break;
            case 23:
                text.text = "Look up";
                level23objects.transform.position = new Vector3(0, 0, 0);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 24:
                text.text = "Speed up";
                controller.numberSpeed = 5;
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 25:
                text.text = "Knock Knock";
                door.SetActive(false);
                level25objects.transform.position = new Vector3(0, 0, 0);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                // Each of the three door detectors hides its own group. The real door is kept
                // inactive all level.
                if (door1.touchStart == true)
                {
                    level25objects1.SetActive(false);
                }
                if (door2.touchStart == true)
                {
                    level25objects2.SetActive(false);
                }
                if (door3.touchStart == true)
                {
                    level25objects3.SetActive(false);
                }
                break;
            case 26:
                text.text = "Relax";
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                
                // Counts frames with no movement on the left, right and jump touch areas. Any
                // touch movement or a held A, D or W key resets the count.
                if (left.touchMoved == false && right.touchMoved == false && jumpDetection.touchMoved == false)
                {
                    level26 += 1;
                }
                if (left.touchMoved == true || right.touchMoved == true || jumpDetection.touchMoved == true || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.W))
                {
                    level26 = 0;
                }
                // 500 idle frames are needed, so the wait depends on frame rate: about 8.3 s at 60
                // fps, or 16.7 s at 30 fps.
                if(level26 >= 500)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                    break;
            case 27:
                text.text = "Camo";
                // Replaces the player's animator controller every frame of level 27.
                player.GetComponent<Animator>().runtimeAnimatorController = animation1;
                level27objects.SetActive(false);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                if (controller.nextLevel == true)
                {
                    ADS.ShowInterstitial();
                }
                break;
            case 28:
                text.text = "Shooter";
                // A bullet is cloned at 0.25 units to the player's right each time the player is
                // touched.
                if (playerTouch.touchStart == true)
                {
                    Instantiate(bullets, new Vector3(player.transform.position.x + 0.25f, player.transform.position.y, player.transform.position.z), Quaternion.identity);
                    bullets.SetActive(true); 
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                break;
            case 29:
                // The prompt and group appear only while level28_1 is 0, and the door opens when
                // level28_2 is 1; neither value changes in this class.
                if (level28_1 == 0)
                {
                    text.text = "2 + 1 = ";
                    level28objects.transform.position = new Vector3(0, 0, 0);
                }
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                }
                if(level28_2 == 1)
                {
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 30:
                text.text = "Broken roof";
                // Level 30 removes the roof and resets buttonPressed after each press; this case
                // never moves the door.
                roof.SetActive(false);
                level12objects.transform.position = new Vector3(0, 0, 0);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    controller.buttonPressed = false;
                }
                break;
            case 31:
                text.text = "Paradox";
                // Of the level 31 sub-objects, 7 and 9 are left in whatever state the scene gives
                // them.
                level31objects.transform.position = new Vector3(0, 0, 0);
                level31objects1.SetActive(false);
                level31objects2.SetActive(false);
                level31objects3.SetActive(false);
                level31objects4.SetActive(false);
                level31objects5.SetActive(false);
                level31objects6.SetActive(false);
                level31objects8.SetActive(false);
                break;
            case 32:
                text.text = "Impossible";
                level29objects.transform.position = new Vector3(0, 0, 0);
                // Level 32 needs level29_1 to equal 2 at the same time as the press; a press at
                // any other value has no effect here.
                if (level29_1 == 2 && controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                    break;
            case 33:
                text.text = "Nothing will stop you";
                level32objects.transform.position = new Vector3(0, 0, 0);
                level32objects.SetActive(true);
                if (controller.buttonPressed == true)
                {
                    button.transform.position = new Vector3(-100, -0.01f, 0);
                    door.transform.position = new Vector3(-100, -1.215f, 0);
                }
                break;
            case 34:
                text.text = "";
                level33objects1.SetActive(false);
                level33objects2.SetActive(false);
                level33objects3.SetActive(false);
                level33objects4.SetActive(false);
                level33objects5.SetActive(false);
                aim.transform.position = new Vector3(2.25f, -1.7f, 0);
                // camera2 is the default. The menu check then overrides it, and menuOpened 1
                // switches back to camera1.
                camera1.enabled = false;
                camera2.enabled = true;
                if (menu.menuOpened == 0)
                {
                    camera1.enabled = false;
                    camera2.enabled = true;
                }
                else if (menu.menuOpened == 1)
                {
                    camera1.enabled = true;
                    camera2.enabled = false;
                }
                
                break;

            case 35:
                text.text = "";
                // Level 35 places UI elements with local coordinates, so these offsets are in the
                // parent's units, with -1000 as the hidden spot. The player object is deactivated
                // every frame.
                if (menu.menuOpened == 0)
                {
                    text2.transform.localPosition = new Vector3(0, -100, 0);
                    level35objects.transform.localPosition = new Vector3(0, 0.75f, 0);
                    back.transform.localPosition = new Vector3(-220, -200, 0);
                }
                else if (menu.menuOpened == 1)
                {
                    text2.transform.localPosition = new Vector3(-1000, -0, 0);
                    level35objects.transform.localPosition = new Vector3(-10, 0, 0);
                    back.transform.localPosition = new Vector3(-1000, 0, 0);
                }
                level33objects1.SetActive(false);
                level33objects2.SetActive(false);
                level33objects3.SetActive(false);
                level33objects4.SetActive(false);
                level33objects5.SetActive(false);
                level34objects1.SetActive(false);
                level34objects2.transform.localPosition = new Vector3(-1000, 0, 0);
                aim.SetActive(false);
                player.SetActive(false);
                break;
        }
        // Handled after the switch on every level. It marks the menu as opened and parks the back
        // control off-screen.
        if (back.touchStart == true)
        {
            menu.menuOpened = 1;
            back.transform.localPosition = new Vector3(-1000, 0, 0);
        }
        // Time is frozen while the alpha climbs. On the first frame past 250 the level advances,
        // and the level is saved to PlayerPrefs before the controller restarts it.
        if (controller.nextLevel == true)
        {
            if (colorFloat <= 250)
            {
                colorFloat += 5;
                Time.timeScale = 0;
            }
            else if (colorFloat > 250)
            {
                Time.timeScale = 1;
                level = level + 1;
                controller.restart = true;
                controller.nextLevel = false;
                controller.buttonPressed = false;
                PlayerPrefs.SetInt("Level", level);
                PlayerPrefs.Save();
            }
            // colorFloat tops out at 255 before the byte cast, so the image goes from clear to
            // opaque black in 51 steps.
            image.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)colorFloat);
        }
    }
}
