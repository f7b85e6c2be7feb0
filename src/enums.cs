/*
 * Option sets for fade timing around a collision and for the axes of a random move.
 */
using UnityEngine;

public enum FadeInOutStatus {
	In, 
	Out,
	InOut,
	In_OutAfterCollision,
	InAfterCollision,
	OutAfterCollision,
	InOutAfterCollision
};

public enum RandomMoveCoordinates {

	None, 
	XY,
	XZ,
	YZ,
	XYZ

};
