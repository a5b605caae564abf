using UnityEngine;

namespace AnimationOrTween {
	// How the animation plays - in reverse, or forwards?
	public enum Direction {
		/// <summary>
		/// The values double as signs: Reverse is -1, Forward is 1, and 0 means toggle.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	// What to do if the target game object gets disabled while the tween is playing?
	public enum DisableCondition {
		/// <summary>
		/// The sign matches Direction, so a condition can be compared with the direction that just
		/// finished.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	// What to do if the target game object is disabled?
	public enum EnableCondition {
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	// Trigger condition -- when to fire the event
	public enum Trigger {
		/// <summary>
		/// The True/False variants fire only on one side of a state change; the plain ones fire on
		/// both.
		/// </summary>
		OnClick,        // Mouse or touch event
		OnHover,        // Mouse or controller hover event
		OnPress,        // Mouse down, controller/keyboard click, or touch press event
		OnHoverTrue,    // Mouse or controller hover enabled event
		OnHoverFalse,   // Mouse or controller hover disabled event
		OnPressTrue,    // Mouse down, controller/keyboard click, or touch press event
		OnPressFalse,   // Mouse up, controller/keyboard release, or touch release event
		OnActivate,     // Toggle activated event
		OnActivateTrue, // Toggle activated (true) event
		OnActivateFalse,// Toggle activated (false) event
		OnDoubleClick,  // Mouse or touch double-click event
		OnSelect,       // Controller OnSelect evet
		OnSelectTrue,   // Controller is hovering over this object
		OnSelectFalse,  // Controller is not hovering over the object anymore
	}
}
