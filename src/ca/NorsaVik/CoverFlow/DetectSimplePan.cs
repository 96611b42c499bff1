/*
 * Turns a TouchScript simple pan gesture into cover-flow motion: the handler is attached only
 * while enabled, drag steps go to FlowView.Flow, and on release the last horizontal step chooses
 * between inertia and a plain Flow() call.
 */
using UnityEngine;
using TouchScript.Gestures;
using TouchScript.Events;

namespace ca.NorsaVik.CoverFlow{
	public class DetectSimplePan : MonoBehaviour {

		public float Threshold = 0.1f;
		
		public void OnEnable()
		{
			GetComponent<TouchScript.Gestures.Simple.SimplePanGesture>().StateChanged += HandleSimplePanStateChanged;
		}
		
		public void OnDisable()
		{
			GetComponent<TouchScript.Gestures.Simple.SimplePanGesture>().StateChanged -= HandleSimplePanStateChanged;
		}
		
		
		
		private void HandleSimplePanStateChanged (object sender, GestureStateChangeEventArgs e)
		{
			var gesture = sender as TouchScript.Gestures.Simple.SimplePanGesture;
			
			switch(e.State)
			{
			case Gesture.GestureState.Began:
			case Gesture.GestureState.Changed:
				if (gesture.LocalDeltaPosition != Vector3.zero)
				{
					Singleton<FlowView>.Instance.Flow(gesture.LocalDeltaPosition.x);
				}
				break;
			case Gesture.GestureState.Ended:
				// Takes half of the final frame's horizontal center movement, e.g. a 0.4 step
				// gives 0.2, which is above the default 0.1 threshold and starts inertia.
				float velocityHor = (gesture.LocalTransformCenter.x - gesture.PreviousLocalTransformCenter.x ) * 0.5f;
				
				if (Mathf.Abs(velocityHor) > Threshold)
				{
					Singleton<FlowView>.Instance.Inertia(velocityHor);
				}
				else
				{
					Singleton<FlowView>.Instance.Flow();
				}
				break;
			}
		}

		
	}


}
