using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The player. Its contacts set the flags that Levels reads, and Levels sets numberSpeed and jump
/// for the stages that reverse or change them.
/// </summary>
public class Controller : MonoBehaviour {

    public bool buttonPressed, buttonRedPressed, buttonBluePressed, doorTouched, touched5LevelObject, nextLevel, restart;
    public float numberSpeed = 2f;
    public float jump = 5.5f;
    bool onFloor;
    TouchDetection right, left, jumpDetection, replay;

    void Start () {
        right = GameObject.Find("Right").GetComponent<TouchDetection>();
        left = GameObject.Find("Left").GetComponent<TouchDetection>();
        jumpDetection = GameObject.Find("Jump").GetComponent<TouchDetection>();
        replay = GameObject.Find("replay").GetComponent<TouchDetection>();
    }

    void Update () {
        if (right.touchMoved == true || Input.GetKey(KeyCode.D))
        {
            transform.position = new Vector3(transform.position.x + numberSpeed * Time.deltaTime, transform.position.y, transform.position.z);
        }
        if (left.touchMoved == true || Input.GetKey(KeyCode.A))
        {
            transform.position = new Vector3(transform.position.x - numberSpeed * Time.deltaTime, transform.position.y, transform.position.z);
        }
        // A jump leaves the floor, so the next one waits for another floor contact.
        if ((jumpDetection.touchStart == true || Input.GetKeyDown(KeyCode.W)) && onFloor == true)
        {
            Rigidbody2D body = GetComponent<Rigidbody2D>();
            body.velocity = new Vector2(body.velocity.x, jump);
            onFloor = false;
        }
        if (replay.touchStart == true)
        {
            restart = true;
        }
        // Reloading scene "1" restarts the stage; after Levels' fade it starts the next one, which
        // Levels has saved.
        if (restart == true)
        {
            SceneManager.LoadScene("1");
        }
    }

    void OnCollisionEnter2D (Collision2D collision) {
        switch (collision.gameObject.name)
        {
            case "button":
                buttonPressed = true;
                break;
            case "buttonRed":
                buttonRedPressed = true;
                break;
            case "buttonBlue":
                buttonBluePressed = true;
                break;
            case "door":
                doorTouched = true;
                break;
            case "level5objects":
                touched5LevelObject = true;
                break;
            case "enemies":
                restart = true;
                break;
            case "aim":
                nextLevel = true;
                break;
        }
        if (collision.gameObject.tag == "floor")
        {
            onFloor = true;
        }
    }
}
