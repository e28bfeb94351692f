namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// How an animated digit (AnimatedNumeric) or text (AnimatedText) changes to its next value; the wallboard
    /// definition's animation (Entities.AnimationType) is another list.
    /// </summary>
    public enum AnimationType
    {
        OnOffStraight,
        OnOffAlternating,
        OnOffOnSingleState,
        Rolling,
        RollingLetter,
        Fade,
        Size,
        GrowAndShrink,
        Color,
        Flash,
        DirectChange,
        Instantaneous
    }
}
