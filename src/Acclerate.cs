/*
 * Empty MonoBehaviour that adds no behaviour when attached to an object.
 */
using System;
using UnityEngine;
[Serializable]
public class Acclerate : MonoBehaviour
{
}
