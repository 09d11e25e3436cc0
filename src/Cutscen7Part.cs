/// <summary>
/// The two parts of a cutscene: Part1 is zero, Part2 is one.
/// </summary>
public enum Cutscen7Part {
	Part1 = 0,
	Part2 = 1
}
