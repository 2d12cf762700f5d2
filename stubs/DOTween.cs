// Stand-in for DOTween: only the tween that the game's scripts call. No frames run, so a tween
// ends at once with its end value set.
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale (this Transform target, Vector3 endValue, float duration)
        {
            target.localScale = endValue;
            return new Tweener ();
        }
    }
}
