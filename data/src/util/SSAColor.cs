/*
 * Shared AWT Color constants for Swing drawing: plain white, black and red, then four base
 * colours, each with a highlight and a shadow variant.
 */
namespace util
{
/// <summary>Swing color repository</summary>
public sealed class SSAColor
{
    public static readonly java.awt.Color WHITE;
    public static readonly java.awt.Color BLACK;
    public static readonly java.awt.Color RED;
    // +++ LIGHT_BLUE Colors +++
    public static readonly java.awt.Color LIGHT_BLUE;
    /// <summary>
    /// The HIGHLIGHT_ and SHADOW_ prefixes pair each variant with the base colour of the same
    /// suffix.
    /// </summary>
    public static readonly java.awt.Color HIGHLIGHT_LIGHT_BLUE;
    public static readonly java.awt.Color SHADOW_LIGHT_BLUE;
    // +++ DARK_BLUE Colors +++
    public static readonly java.awt.Color DARK_BLUE;
    public static readonly java.awt.Color HIGHLIGHT_DARK_BLUE;
    public static readonly java.awt.Color SHADOW_DARK_BLUE;
    // +++ GOLD Colors +++
    public static readonly java.awt.Color GOLD;
    public static readonly java.awt.Color HIGHLIGHT_GOLD;
    public static readonly java.awt.Color SHADOW_GOLD;
    // +++ COOL_GRAY Colors +++
    public static readonly java.awt.Color COOL_GRAY;
    public static readonly java.awt.Color HIGHLIGHT_COOL_GRAY;
    public static readonly java.awt.Color SHADOW_COOL_GRAY;
    /// <summary>
    /// Public constructor, though every member is static, so an instance carries no state.
    /// </summary>
    public SSAColor()
    {
    }
}
}
