/*
 * A plain serializable data holder for one section: position, normal, tangent, posl, posr,
 * intensity and lastIndex.
 */
using UnityEngine;
using System;

[Serializable]
public class markSection
{
	public Vector3 pos;
	public Vector3 normal;
	public Vector4 tangent;
	public Vector3 posl;
	public Vector3 posr;
	public float intensity;
	public int lastIndex;

	/// <summary>
	/// Only the vectors are zeroed here, and the numeric fields keep their default of zero.
	/// </summary>
	public markSection()
	{
		pos = Vector3.zero;
		normal = Vector3.zero;
		tangent = Vector4.zero;
		posl = Vector3.zero;
		posr = Vector3.zero;
	}
}
