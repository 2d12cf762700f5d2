/*
 * Gives a sprite button press feedback, chosen by actionType when the component wakes. Type 0
 * shrinks the object while it is held and restores it on release. Type 1 swaps its sprite between
 * pressed and normal frames from GameManager.atlasSprite2. Both types play the same sound effect
 * on press, and the handlers are registered through ClickEvent in Awake.
 */
using UnityEngine;
using DG.Tweening;

public class ButtonAction : MonoBehaviour 
{
    public int actionType;
	public float scale;

	private void Awake()
	{
        // Any value other than 0 or 1 registers no handlers, so the button gets no feedback.
        switch (actionType) {
        case 0:
            ActionType0 ();
            break;
        case 1:
            ActionType1 ();
            break;
		default:
			break;
		}
	}
	
	private void ActionType0 () 
	{
		// The pressed size is ten units below scale: scale 100 gives 90, and a scale at or below
		// 10 gives a zero or negative pressed size. Z stays at 1.
		float smallScale = scale - 10.0f;
        ClickEvent.SetOnPressEvent(gameObject, () =>  
        {
            Sound.PlaySE("pyoko");
			gameObject.transform.DOScale(new Vector3(smallScale, smallScale, 1.0f), 0.2f);
        });

        ClickEvent.SetOnReleaseEvent(gameObject, () => 
        {
			// Release tweens x and y back to scale over the same 0.2 seconds.
			gameObject.transform.DOScale(new Vector3(scale, scale, 1.0f), 0.2f);
        });
    }

    private void ActionType1()
    {
        actionType = 1;
        ClickEvent.SetOnPressEvent(gameObject, () =>  
        {
            Sound.PlaySE("pyoko");
            // GetComponent and the atlas lookup by sprite name run on every press, so the object
            // needs a SpriteRenderer.
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailSafeQuest_ButtonPush");
        });

        ClickEvent.SetOnReleaseEvent(gameObject, () => 
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailSafeQuest_Button");
        });
    }
}
