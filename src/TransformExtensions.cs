/*
 * Lets a transform's local Euler angles be set from three floats at once.
 */
using UnityEngine;

public static class TransformExtensions
{
	/// <summary>
	/// ローカルの角度をセットする
	/// </summary>
	public static void SetLocalEulerAngles(this Transform transform, float x, float y, float z)
	{
		transform.localEulerAngles = new Vector3(x, y, z);
	}
}
