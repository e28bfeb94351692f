namespace Galdevia.SBCC.Foundation
{
    /// <summary>
    /// Whether one of the application's modal dialog windows is open (only one shows at a time).
    /// </summary>
    public static class DialogWindow
    {
        public static bool DialogOpen { get; set; }
    }
}
