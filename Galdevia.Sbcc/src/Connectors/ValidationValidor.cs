/*
 * Treats four ValidationEnumeration outcomes as acceptable (Valid, SCNAccepted, New and NewSCN),
 * such as results from ICallEncoder.Differs. Every other value yields false.
 */
namespace Galdevia.Sbcc.Connectors
{
    public static class ValidationValidor
    {
        public static bool Valid(ValidationEnumeration value)
        {
            if (value == ValidationEnumeration.Valid
                ||    value == ValidationEnumeration.SCNAccepted
                ||    value == ValidationEnumeration.New
                || value == ValidationEnumeration.NewSCN)
                return true;

            return false;
        }
    }
}
