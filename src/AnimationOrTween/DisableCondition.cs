namespace AnimationOrTween
{
/// <summary>
/// When the animation finishes, you can have the object they are attached to become disabled.
/// Keep in mind that you can only have one such script per object.
/// </summary>

[DoNotObfuscateNGUI]
public enum DisableCondition
{
	/// <summary>
	/// Do not disable the object when the animation finishes.
	/// </summary>

	DoNotDisable = 0,

	/// <summary>
	/// Disable the object after a forward animation.
	/// </summary>

	DisableAfterForward = 1,

	/// <summary>
	/// Disable the object after a reverse animation.
	/// </summary>

	DisableAfterReverse = -1,
}
}
