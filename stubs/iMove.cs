/*
 * Stand-in for iMove, the asset-store waypoint mover used for the opponents' path: it moves exactly
 * as hoMove does (see hoMove.cs), so it is hoMove under its own name.
 */
public class iMove : hoMove
{
}
