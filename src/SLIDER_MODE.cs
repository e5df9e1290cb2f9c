/// <summary>
/// Enumeration with four members, ONE to FOUR, valued 0 to 3.
/// </summary>
public enum SLIDER_MODE
{
	ONE,
	TWO,
	THREE,
	FOUR
}
