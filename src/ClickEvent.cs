using System;
using UnityEngine;

/// <summary>
/// Runs the press action when the engine sends OnMouseDown to the object, and the release action
/// on OnMouseUp. Setting one again replaces it.
/// </summary>
public class ClickEvent : MonoBehaviour
{
    private Action onPress;
    private Action onRelease;

    public static void SetOnPressEvent (GameObject target, Action action)
    {
        GetClickEvent (target).onPress = action;
    }

    public static void SetOnReleaseEvent (GameObject target, Action action)
    {
        GetClickEvent (target).onRelease = action;
    }

    private static ClickEvent GetClickEvent (GameObject target)
    {
        ClickEvent clickEvent = target.GetComponent<ClickEvent> ();
        if (clickEvent == null) {
            clickEvent = target.AddComponent<ClickEvent> ();
        }
        return clickEvent;
    }

    private void OnMouseDown ()
    {
        if (onPress != null) {
            onPress ();
        }
    }

    private void OnMouseUp ()
    {
        if (onRelease != null) {
            onRelease ();
        }
    }
}
