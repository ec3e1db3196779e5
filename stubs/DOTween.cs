/*
 * Stand-in for the DOTween tweening package's DOTweenAnimation component (namespace DG.Tweening): a
 * tween of its own progress, from 0 to 1 over duration seconds, played forward or backward.
 */
using System;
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
            progress = Math.Clamp(progress + direction * Time.deltaTime / duration, 0, 1);
            if (progress == 0 || progress == 1)
                direction = 0;
        }
    }
}
