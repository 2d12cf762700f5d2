using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of a screen layout. Each time the layout becomes active it starts OnActiveLayout.
/// </summary>
public class LayoutController : MonoBehaviour
{
    private void OnEnable ()
    {
        StartCoroutine (OnActiveLayout ());
    }

    public virtual IEnumerator OnActiveLayout ()
    {
        yield return null;
    }

    public void ChangeScene (string sceneName)
    {
        SceneManager.LoadScene (sceneName);
    }
}
