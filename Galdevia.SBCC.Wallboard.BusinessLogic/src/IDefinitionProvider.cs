using System.Linq;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.BusinessLogic {
    /// <summary>
    /// Interface that provides a method to query for the current <see cref="WallboardDefinitionManager"/>.
    /// This could load the data from somewhere as initialization, or the data could be provided later through the
    /// use of a Event and callback.
    /// Though the data could be loaded at any time there is no way to notify users of a definition change or any other update.
    /// </summary>
    public interface IDefinitionProvider {

	#region Public Methods
        /// <summary>
        /// Retrieves the current <see cref="WallboardDefinitionManager"/>.
        /// </summary>
        /// <returns>The most current <see cref="WallboardDefinitionManager"/> that has been loaded.</returns>
        WallboardDefinitionManager GetDefinitionManager();

	/// <summary>
	/// Tell the <see cref="IDefinitionProvider"/> that we want an updated
	/// version of this configuration as soon as possible
	/// </summary>
	bool ReloadDefinition ();
	#endregion
    }
}
