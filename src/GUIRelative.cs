/*
 * Converts a fractional offset into pixels along one axis. The sign is flipped for Right or Bottom
 * anchors, so the same fraction counts from the opposite edge.
 */
using UnityEngine;

public static class GUIRelative
	
{
	public static float xPercentFrom( MUIxAnchor anchor, float width, float percentOffset)
	
	{
		float offset = width * percentOffset;
		// Example: width 800 and percentOffset 0.1 give 80, or -80 for a Right anchor.
		if ( anchor == MUIxAnchor.Right)
		{
			offset = -offset;
		}
		return offset;
	}
	
	public static float yPercentFrom( MUIyAnchor anchor, float height, float percentOffset)
	
	{
		float offset = height * percentOffset;
		if ( anchor == MUIyAnchor.Bottom)
		{
			offset = -offset;
		}
		return offset;
	}
}
