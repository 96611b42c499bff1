/*
 * Turns pan gestures into cover-flow scrolling. While the pan begins or changes, its horizontal
 * local delta moves FlowView. When it ends, the last center movement decides between handing
 * FlowView an inertia speed and a plain Flow call. The handler is attached in OnEnable and removed
 * in OnDisable.
 */
using TouchScript.Events;
using TouchScript.Gestures;
using TouchScript.Gestures.Simple;
using UnityEngine;

namespace ca.NorsaVik.CoverFlow {
    public class DetectSimplePanRF : MonoBehaviour {
        public float Threshold = 0.1f;

        public void OnEnable() {
            GetComponent<SimplePanGesture>().StateChanged += HandleSimplePanStateChanged;
        }

        public void OnDisable() {
            GetComponent<SimplePanGesture>().StateChanged -= HandleSimplePanStateChanged;
        }

        private void HandleSimplePanStateChanged(object sender, GestureStateChangeEventArgs e) {
            SimplePanGesture gesture = sender as SimplePanGesture;
            switch (e.State) {
            case Gesture.GestureState.Began:
            case Gesture.GestureState.Changed:
                // A zero delta is skipped, so frames without movement do not call Flow.
                if (gesture.LocalDeltaPosition != Vector3.zero) {
                    Singleton<FlowView>.Instance.Flow(gesture.LocalDeltaPosition.x);
                }
                break;
            case Gesture.GestureState.Ended:
                // Half the last step of the center, e.g. from 9.6 to 10 gives 0.2, which passes
                // the 0.1 threshold and starts Inertia(0.2).
                float velocity = (gesture.LocalTransformCenter.x - gesture.PreviousLocalTransformCenter.x) * 0.5f;
                if (Mathf.Abs(velocity) > Threshold) {
                    Singleton<FlowView>.Instance.Inertia(velocity);
                } else {
                    Singleton<FlowView>.Instance.Flow();
                }
                break;
            }
        }
    }
}
