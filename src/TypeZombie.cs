/// <summary>
/// Enumerates the two zombie kinds, Up and Down, as values 0 and 1.
/// </summary>
public enum TypeZombie
{
	Up,
	Down
}
