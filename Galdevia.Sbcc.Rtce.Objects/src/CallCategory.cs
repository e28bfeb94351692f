namespace Galdevia.Sbcc.Rtce.Objects
{
    /// <summary>
    /// Call categories as the CategoryID of a call carries them; the values are those of the
    /// service's CallSourceEnum (1 outbound, 2 inbound, 3 internal).
    /// </summary>
    public enum CallCategory : short
    {
        OutGoingTrunk = 1,
        InComingTrunk = 2,
        Incoming = 2,
        Internal = 3,
    }
}
