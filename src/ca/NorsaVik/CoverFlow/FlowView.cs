using UnityEngine;

namespace ca.NorsaVik.CoverFlow{
	/// <summary>
	/// Cover flow of the weapon cards, in WeaponRF's slot order: the first two are free, card s from
	/// the third on needs "Weapon-(s-1)". A pan moves the row, a fast release coasts, and the row
	/// snaps to the nearest card. A locked card in the centre is the one a reward video would unlock.
	/// </summary>
	public class FlowView : MonoBehaviour {

		public Transform[] items;
		public float spacing = 3f;

		/// <summary>
		/// While true the row ignores pans.
		/// </summary>
		public static bool DisableFlag;
		/// <summary>
		/// Weapon number of the locked centred card (0 when it is free), and the one a started video
		/// will unlock.
		/// </summary>
		public static int itemRequestToUnlock, itemToBeUnlocked;

		float offset;
		float velocity;
		bool snapping;

		void Start () {
			Arrange();
			Selected();
		}

		public void Flow (float delta) {
			if (DisableFlag)
				return;
			velocity = 0;
			snapping = false;
			Move(delta);
		}

		public void Inertia (float velocityHor) {
			if (!DisableFlag)
				velocity = velocityHor;
		}

		public void Flow () {
			if (!DisableFlag)
				snapping = true;
		}

		void Update () {
			if (velocity != 0) {
				Move(velocity);
				velocity *= 0.9f;
				if (Mathf.Abs(velocity) < 0.01f) {
					velocity = 0;
					snapping = true;
				}
			}
			if (snapping) {
				float target = -Mathf.Round(-offset / spacing) * spacing;
				offset = Mathf.MoveTowards(offset, target, spacing * 4f * Time.deltaTime);
				Arrange();
				if (offset == target) {
					snapping = false;
					Selected();
				}
			}
			// The reward of a video started by ButtonWatchVideo is taken whether or not a card waits for
			// it; it unlocks the card it was asked for.
			if (JCBridge.rewardVideoStatus == JCBridge.RewardVideoStatus.REWARDED) {
				if (itemToBeUnlocked > 0) {
					PlayerPrefs.SetInt("Weapon-" + itemToBeUnlocked, 1);
					print("Weapon-" + itemToBeUnlocked + " unlocked");
					Selected();
				}
				JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.NO_DATA;
				itemToBeUnlocked = 0;
			} else if (JCBridge.rewardVideoStatus == JCBridge.RewardVideoStatus.SKIPPED) {
				JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.NO_DATA;
				itemToBeUnlocked = 0;
			}
		}

		void Move (float delta) {
			offset = Mathf.Clamp(offset + delta, -(items.Length - 1) * spacing, 0);
			Arrange();
		}

		void Arrange () {
			for (int i = 0; i < items.Length; i++)
				items[i].localPosition = new Vector3(offset + i * spacing, items[i].localPosition.y, items[i].localPosition.z);
		}

		void Selected () {
			int s = Mathf.RoundToInt(-offset / spacing);
			itemRequestToUnlock = s >= 2 && PlayerPrefs.GetInt("Weapon-" + (s - 1)) != 1 ? s - 1 : 0;
			print("selected " + items[s].name + (itemRequestToUnlock > 0 ? " (locked)" : ""));
		}
	}
}
