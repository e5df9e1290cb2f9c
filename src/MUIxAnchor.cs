/// <summary>
/// Enumeration with two members, Left and Right, valued 0 and 1.
/// </summary>
public enum MUIxAnchor
{
	Left,
	Right
}
