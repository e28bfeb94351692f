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

namespace Galdevia.SBCC.Wallboard.Controls
{
    public static class AnimationTypeExtensions
    {
        /// <summary>
        /// The cells' animation for the definition's choice (Entities.AnimationType): the same name where both lists
        /// have it, the digits' rolling for the rolling kinds (both ways: alternating; one way: straight), none at once.
        /// </summary>
        public static AnimationType ToCellAnimation(this BusinessLogic.Entities.AnimationType type)
        {
            switch (type)
            {
                case BusinessLogic.Entities.AnimationType.RollingBiDirectional:
                    return AnimationType.OnOffAlternating;
                case BusinessLogic.Entities.AnimationType.RollingUniDirectional:
                    return AnimationType.OnOffStraight;
                case BusinessLogic.Entities.AnimationType.Fade:
                    return AnimationType.Fade;
                case BusinessLogic.Entities.AnimationType.Size:
                    return AnimationType.Size;
                case BusinessLogic.Entities.AnimationType.Color:
                    return AnimationType.Color;
                case BusinessLogic.Entities.AnimationType.Flash:
                    return AnimationType.Flash;
                default:
                    return AnimationType.Instantaneous;
            }
        }
    }
}
