/*
 * Supplies Telerik control strings from the application's resources by looking up each key with a
 * WALLBOARD_TELERIK_ prefix, and falls back to Telerik's own text when that lookup returns null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

using Galdevia.SBCC.Foundation;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public class TelerikLocalizationManager : LocalizationManager
    {

        #region members


        private const string PREFIX_RESOURCE_KEY_TELERIK = "WALLBOARD_TELERIK_";

        #endregion

        #region Telerik LocalizationManager overrides

        public override string GetStringOverride(string key)
        {
            string r = LocalizationHelper.GetNullStringResource(PREFIX_RESOURCE_KEY_TELERIK + key);
            if (r == null) return base.GetStringOverride(key);
            return r;
        }

        #endregion
    }
}
