using UnityEngine;

/// <summary>
/// The numbers are set explicitly, so code that stores or compares them as ints keeps working if
/// members are reordered.
/// </summary>
public enum CharacterState
{
	Normal = 0,
	Jumping = 1,
	Falling = 2,
	Landing = 3,
	Dying = 4,
}

public delegate void JumpDelegate();

public delegate void vp_GlobalCallback();
/// <summary>
/// The return type R always comes last, after the argument types, as with Func.
/// </summary>
public delegate R vp_GlobalCallbackReturn<R>();
public delegate R vp_GlobalCallbackReturn<T, R>(T arg1);
public delegate R vp_GlobalCallbackReturn<T, U, R>(T arg1, U arg2);
public delegate R vp_GlobalCallbackReturn<T, U, V, R>(T arg1, U arg2, V arg3);
public delegate void vp_GlobalCallback<T>(T arg1);
public delegate void vp_GlobalCallback<T, U>(T arg1, U arg2);
public delegate void vp_GlobalCallback<T, U, V>(T arg1, U arg2, V arg3);

public enum vp_GlobalEventMode
{
	DONT_REQUIRE_LISTENER,
	REQUIRE_LISTENER,
}

/// <summary>
/// The values are powers of two so options can be combined as flags, for example 2 | 4 = 6.
/// </summary>
public enum vp_TargetEventOptions
{
	DontRequireReceiver = 1,	// don't require target to have compatible receiver
	RequireReceiver = 2,		// require target to have compatible receiver
	IncludeInactive = 4,      // also send to targets that are not 'active in hierarchy'
}
