namespace AnimationOrTween
{
/// <summary>
/// Animation direction.
/// </summary>

[DoNotObfuscateNGUI]
public enum Direction
{
	/// <summary>
	/// Values are signed so a direction can multiply a step or compare against DisableCondition.
	/// </summary>
	Reverse = -1,
	Toggle = 0,
	Forward = 1,
}
}
