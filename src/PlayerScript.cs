/*
 * An empty serializable MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerScript : MonoBehaviour
{
}
