/// <summary>
/// Sets which side of the screen the banner takes; the menu's ad manager is given Bottom.
/// </summary>
public enum AMPosition { Top, Bottom }
