/// <summary>
/// The stunt car's states: Idle before the countdown, Alive while driving, then Succeeded or Dead
/// for one step before None.
/// </summary>
public enum PlayerStates { Idle, Alive, Succeeded, Dead, None }
