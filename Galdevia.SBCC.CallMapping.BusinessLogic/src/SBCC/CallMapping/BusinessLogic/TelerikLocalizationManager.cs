/*
 * Gives Telerik controls their UI strings from the application's resources when a matching key
 * exists, and otherwise uses Telerik's built-in text.
 */
using Telerik.Windows.Controls;
using System.Windows;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class TelerikLocalizationManager : LocalizationManager
    {
        private const string PREFIX_RESOURCE_KEY_TELERIK = "CALLMAPPING_TELERIK_";

        public override string GetStringOverride(string key)
        {
            // The key is looked up with the CALLMAPPING_TELERIK_ prefix. A null result means no
            // such resource, and the base class then supplies the default text.
            string localizationString =
                LocalizationHelper.GetNullStringResource(PREFIX_RESOURCE_KEY_TELERIK + key);

            if (localizationString == null)
            {
                return base.GetStringOverride(key);
            }

            return localizationString;
        }
    }
}
