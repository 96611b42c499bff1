// Stands in for the TouchScript plug-in: Gesture states and SimplePanGesture recognising a one-finger (or mouse) pan.
using System;
using UnityEngine;

namespace TouchScript.Events
{
	public class GestureStateChangeEventArgs : EventArgs
	{
		public Gestures.Gesture.GestureState State { get; }
		internal Gestures.Gesture.GestureState PreviousState { get; }
		internal GestureStateChangeEventArgs(Gestures.Gesture.GestureState state, Gestures.Gesture.GestureState previous)
		{
			State = state;
			PreviousState = previous;
		}
	}
}

namespace TouchScript.Gestures
{
	public abstract class Gesture : MonoBehaviour
	{
		public enum GestureState { Possible, Began, Changed, Ended }

		internal GestureState State { get; private set; }
		public event EventHandler<Events.GestureStateChangeEventArgs> StateChanged;

		internal void SetState(GestureState value)
		{
			var previous = State;
			State = value;
			StateChanged?.Invoke(this, new Events.GestureStateChangeEventArgs(value, previous));
		}
	}
}

namespace TouchScript.Gestures.Simple
{
	public class SimplePanGesture : Gesture
	{
		// Screen pixels the pointer must move from where it went down before the pan begins.
		internal float MovementThreshold = 10f;

		public Vector3 LocalDeltaPosition { get; private set; }
		public Vector3 LocalTransformCenter { get; private set; }
		public Vector3 PreviousLocalTransformCenter { get; private set; }

		bool tracking, missed;
		Vector3 start, last;

		void Update()
		{
			bool down, up;
			Vector3 pos;
			if (Input.touchCount > 0)
			{
				Touch t = Input.GetTouch(0);
				pos = new Vector3(t.position.x, t.position.y, 0f);
				up = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
				down = !up;
			}
			else
			{
				pos = Input.mousePosition;
				down = Input.GetMouseButton(0);
				up = !down && tracking;
			}
			if (!tracking)
			{
				if (!down) { missed = false; return; }
				// With a BoxCollider the pointer must go down over it, as TouchScript hits the object's collider.
				if (missed || (missed = !Hits(pos))) return;
				tracking = true;
				start = last = pos;
				PreviousLocalTransformCenter = LocalTransformCenter = ToLocal(pos);
				return;
			}
			bool moved = pos != last;
			if (moved) Step(pos);
			bool panning = State == GestureState.Began || State == GestureState.Changed;
			if (up)
			{
				tracking = false;
				LocalDeltaPosition = Vector3.zero;
				if (panning) SetState(GestureState.Ended);
			}
			else if (panning && moved) SetState(GestureState.Changed);
			else if (!panning && (pos - start).magnitude > MovementThreshold)
			{
				// The pan begins with all the movement made since the pointer went down.
				LocalDeltaPosition = LocalTransformCenter - ToLocal(start);
				SetState(GestureState.Began);
			}
		}

		void Step(Vector3 pos)
		{
			PreviousLocalTransformCenter = LocalTransformCenter;
			LocalTransformCenter = ToLocal(pos);
			LocalDeltaPosition = LocalTransformCenter - PreviousLocalTransformCenter;
			last = pos;
		}

		// A screen point in the space of this object's parent (world space without a parent).
		Vector3 ToLocal(Vector3 screen)
		{
			Vector3 world = ToWorld(screen);
			return transform.parent != null ? transform.parent.InverseTransformPoint(world) : world;
		}

		Vector3 ToWorld(Vector3 screen)
		{
			Camera cam = Camera.main;
			if (cam == null) return screen;
			screen.z = Vector3.Dot(transform.position - cam.transform.position, cam.transform.forward);
			return cam.ScreenToWorldPoint(screen);
		}

		bool Hits(Vector3 screen)
		{
			BoxCollider box = GetComponent<BoxCollider>();
			if (box == null) return true;
			Vector3 p = transform.InverseTransformPoint(ToWorld(screen)) - box.center;
			return Mathf.Abs(p.x) <= box.size.x / 2 && Mathf.Abs(p.y) <= box.size.y / 2;
		}
	}
}
