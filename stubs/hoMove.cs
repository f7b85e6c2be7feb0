/*
 * Stand-in for hoMove, the asset-store waypoint path mover. pathContainer is the path object; its
 * children are the waypoints, in order. At Start the object is put on waypoint currentPoint; then
 * each frame it moves Time.deltaTime * speed units (scaled time) toward the next waypoint, facing
 * it, and stops on it if it gets there, so at most one waypoint is reached a frame; after the last
 * waypoint it heads back to waypoint 0. currentPoint is the index of the waypoint last reached.
 */
using System;
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform pathContainer;
	public float speed;

	int point;

	public int currentPoint {
		get { return point; }
		set { point = Wrap(value); }
	}

	public void ChangeSpeed(float value)
	{
		speed = value;
	}

	public void moveTo(int index)
	{
		currentPoint = index;
		if (Count() > 0)
			transform.position = pathContainer.GetChild(point).position;
	}

	protected void Start()
	{
		moveTo(point);
	}

	protected void Update()
	{
		if (Count() == 0)
			return;
		int next = (point + 1) % Count();
		Vector3 way = pathContainer.GetChild(next).position - transform.position;
		if (way.magnitude > 0f)
			Face(way);
		transform.position = Vector3.MoveTowards(transform.position, pathContainer.GetChild(next).position, Time.deltaTime * speed);
		if (transform.position == pathContainer.GetChild(next).position)
			point = next;
	}

	void Face(Vector3 way)
	{
		double yaw = Math.Atan2(way.x, way.z) * 180.0 / Math.PI;
		double pitch = -Math.Atan2(way.y, Math.Sqrt(way.x * way.x + way.z * way.z)) * 180.0 / Math.PI;
		transform.eulerAngles = new Vector3((float)pitch, (float)yaw, 0f);
	}

	int Count()
	{
		return pathContainer ? pathContainer.childCount : 0;
	}

	int Wrap(int index)
	{
		int count = Count();
		return count > 0 ? ((index % count) + count) % count : index;
	}
}
