/// <summary>
/// Wraps a parameterless void callback in a struct's one public field, null by default.
/// </summary>
public delegate void iFunction();
public struct iArray
{
	public iFunction iFun;
}
