/// <summary>
/// Names three block kinds, valued 0 to 2 in declaration order.
/// </summary>
public enum _BlockKind
{
    Block00,
    Block01_Sea,
    Block02_Needle,

}
