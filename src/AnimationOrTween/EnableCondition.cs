namespace AnimationOrTween
{
/// <summary>
/// The state to be used when an object is activated.
/// </summary>

[DoNotObfuscateNGUI]
public enum EnableCondition
{
	/// <summary>
	/// In order for the animation to play, the target object must already be enabled.
	/// </summary>

	DoNothing = 0,

	/// <summary>
	/// If the target object is disabled, it will be enabled at the same time animation starts.
	/// </summary>

	EnableThenPlay = 1,

	/// <summary>
	/// Ignores the disabled state of the object even if it's inactive. The script will still play and tick regardless.
	/// </summary>

	IgnoreDisabledState = 2,
}
}
