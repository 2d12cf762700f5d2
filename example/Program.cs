using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the title scene: builds its objects as the scene file would, starts
/// them, then sends each line of standard input to the title object as a button click.
/// </summary>
public class Program
{
    public static void Main ()
    {
        GameObject initializer = new GameObject ("Initializer");
        initializer.AddComponent<Initializer> ();
        initializer.SendMessage ("Start");

        GameObject title = Title ().gameObject;

        string line;
        while ((line = Console.ReadLine ()) != null) {
            title.SendMessage (line.Trim ());
        }
    }

    // The title object as the scene file sets it up, then activated.
    public static TitleManager Title ()
    {
        GameObject title = new GameObject ("Title");
        title.SetActive (false);
        TitleManager titleManager = title.AddComponent<TitleManager> ();
        titleManager.soundON = new GameObject ("soundON");
        titleManager.soundOFF = new GameObject ("soundOFF");
        titleManager.popup = new GameObject ("popup");
        title.SetActive (true);
        return titleManager;
    }
}
