/// <summary>
/// Enumeration with two members, ONE and TWO, valued 0 and 1.
/// </summary>
public enum LEVEL_SLIDER_MODE
{
	ONE,
	TWO
}
