/// <summary>
/// Weapon kinds; shooting casts each value to an index into the status bar's components.
/// </summary>
public enum TypeGun
{
	Pistol,
	Uzy,
	Ak,
	Drb
}
