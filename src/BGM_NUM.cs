/// <summary>
/// Indexes the clips of Resources/BGM in name order; the game scene picks one of 2 to 6.
/// </summary>
public enum BGM_NUM
{
    BGM_000,
    BGM_001_TITLE,
    BGM_002_OPTION,
    BGM_003_GAME,
    BGM_004_GAME,
    BGM_005_GAME,
    BGM_006_GAME,
}
