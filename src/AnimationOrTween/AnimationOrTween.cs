namespace AnimationOrTween
{
	/// <summary>
	/// The direction in which to play an animation or tween.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The values act as signs, so -1 is reverse, 1 is forward and 0 toggles.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What action to take when the animation is complete.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Matched to Direction, with the sign telling which finished direction disables.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// What action to take when the container is enabled.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Animation or Tween event trigger handling.
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
