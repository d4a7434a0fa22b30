using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene "1" as Unity would load it from the scene file: every object that the scripts look up by
/// name or tag, with the game's components, and Levels' and Menu's public fields filled as the
/// Inspector would. Art is left blank.
/// </summary>
public static class Scene1 {

    static readonly string[] controls = { "button10", "replay11", "door (1)_level25", "door (2)", "door (3)", "Right", "Left", "Jump", "Text (2)", "New Game", "Continue", "Quit", "Text (4)", "Text (5)", "replay" };

    public static void Load (string scene) {
        foreach (string name in controls)
        {
            new GameObject(name).AddComponent<TouchDetection>();
        }
        GameObject player = new GameObject("player");
        player.transform.position = new Vector3(-3.03f, -0.08f, 0f);
        player.AddComponent<Controller>();
        player.AddComponent<TouchDetection>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        GameObject image = new GameObject("Image");
        image.AddComponent<Image>().color = new Color32(0, 0, 0, 255);
        image.AddComponent<Fade>();
        // The music's controls are its children; Sounds comes last, as its Awake may destroy the copy.
        GameObject music = new GameObject("music") { tag = "Sounds" };
        music.AddComponent<AudioSource>();
        foreach (string name in new[] { "mute", "unmute" })
        {
            GameObject control = new GameObject(name);
            control.transform.parent = music.transform;
            control.AddComponent<TouchDetection>();
        }
        music.AddComponent<Sounds>();
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        Levels levels = camera.AddComponent<Levels>();
        Fill(levels, camera, image);
        Fill(camera.AddComponent<Menu>(), camera, image);
        camera.AddComponent<GoogleMobileAdsDemoScript>().adUnitId = "interstitial";
        levels.door.transform.position = new Vector3(2.07f, -1.215f, 0f);
        levels.button.transform.position = new Vector3(0f, -0.01f, 0f);
        levels.floors.tag = "floor";
        levels.level14objects1.AddComponent<Animator>();
        Console.WriteLine("scene " + scene + " loaded");
    }

    // A field takes the object of its own name, else a new blank one; image and camera are given.
    static void Fill (MonoBehaviour script, GameObject camera, GameObject image) {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            Type type = field.FieldType;
            if (type == typeof(Sprite) || type == typeof(RuntimeAnimatorController))
            {
                field.SetValue(script, Activator.CreateInstance(type));
            }
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject target = field.Name == "camera" ? camera : field.Name == "image" ? image : GameObject.Find(field.Name) ?? new GameObject(field.Name);
                field.SetValue(script, type == typeof(GameObject) ? target : target.GetComponent(type) ?? target.AddComponent(type));
            }
        }
    }
}
