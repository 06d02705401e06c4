/// <summary>
/// Difficulty levels; the tests show each keeps its own best score.
/// </summary>
public enum DIFFICULTY
{
    Normal,
    Hard,
    Hell,
}
