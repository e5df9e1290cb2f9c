/// <summary>
/// Enumeration with two members, Top and Bottom, valued 0 and 1.
/// </summary>
public enum MUIyAnchor
{
	Top,
	Bottom
}
