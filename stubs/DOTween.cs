/*
 * Stand-in for the DOTween tweening package's DOTweenAnimation component (namespace DG.Tweening): a
 * tween of its own progress, from 0 to 1 over duration seconds, played forward or backward.
 */
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public float duration = 0.3f;
        public float progress;
        int direction;

        public void DOPlayForward() => direction = 1;
        public void DOPlayBackwards() => direction = -1;

        void Update()
        {
            if (direction == 0)
                return;
            progress = Mathf.Lerp(0, 1, progress + direction * Time.deltaTime / duration);
            if (progress == 0 || progress == 1)
                direction = 0;
        }
    }
}
