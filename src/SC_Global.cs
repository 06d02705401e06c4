/// <summary>
/// Settings shared by every scene.
/// </summary>
public class SC_Global {
    static public DIFFICULTY Difficulty;

    // 0 follows the system language, 1 forces Foreign, 2 forces Japan.
    static public int ForceLang;
}
