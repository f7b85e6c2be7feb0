/*
 * Stand-in for SmoothFollow, the standard-asset camera follow script. After the frame's moves
 * (LateUpdate) it puts the camera distance units behind the target, along the target's heading
 * (its Y rotation), and height units above it, looking at the target.
 */
using System;
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	void LateUpdate()
	{
		if (!target)
			return;
		double yaw = target.eulerAngles.y * Math.PI / 180.0;
		Vector3 back = new Vector3((float)-Math.Sin(yaw), 0f, (float)-Math.Cos(yaw));
		transform.position = target.position + back * distance + new Vector3(0f, height, 0f);
		double pitch = Math.Atan2(height, distance) * 180.0 / Math.PI;
		transform.eulerAngles = new Vector3((float)pitch, target.eulerAngles.y, 0f);
	}
}
