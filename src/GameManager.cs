using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// Game scene manager. Awake loads the sprite atlas that the scene's buttons read.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static SpriteAtlas atlasSprite2;

    private void Awake ()
    {
        atlasSprite2 = Resources.Load<SpriteAtlas> ("Atlas/Sprite2");
    }
}
