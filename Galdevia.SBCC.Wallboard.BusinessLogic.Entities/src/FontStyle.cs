/*
 * Holds a font family name and an integer size; message bars and title bars inherit it.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class FontStyle
    {
        public string FamilyName { get; set; }
        public int Size { get; set; }
    }
}
