namespace Galdevia.Sbcc.Rtce.Objects
{
    /// <summary>
    /// Call end states as the StateID of a CallEnd carries them; the values are those of
    /// Galdevia.Sbcc.State.CallState (and of the service's CallStateEnum).
    /// </summary>
    public enum CallStateName : short
    {
        neIdle = 0,
        neActive = 2,
        neDialling = 10,
        neQueued = 18,
    }
}
