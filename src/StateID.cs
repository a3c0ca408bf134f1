using UnityEngine;

/// <summary>
/// Zero also makes NullStateID the default of an unassigned field.
/// </summary>
public enum StateID
{ 
	NullStateID = 0,
}

public enum Transition
{ 
	NullTransition = 0,
}

//fire mode for weapons
public enum fireMode
{
	/// <summary>
	/// Explicit values keep serialized weapon settings stable if members are reordered.
	/// </summary>
	none =0,
	semi =1,
	auto = 2,
	burst=3,
	launcher=4
}
