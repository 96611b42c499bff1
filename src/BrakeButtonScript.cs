/*
 * Empty MonoBehaviour that adds no behaviour when attached to an object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class BrakeButtonScript : MonoBehaviour
{
}
