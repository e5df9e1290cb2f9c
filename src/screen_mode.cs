/// <summary>
/// Enumeration with four members, screen1 to screen4, valued 0 to 3.
/// </summary>
public enum screen_mode
{
	screen1,
	screen2,
	screen3,
	screen4
}
