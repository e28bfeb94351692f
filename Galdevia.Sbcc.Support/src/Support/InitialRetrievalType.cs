using System;
using System.Linq;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// Defines the type of initial requests made by the real time call event encoder.
    /// </summary>
[Serializable()]
    public enum initialRetrievalType
    {
        /// <summary>
        /// Not retrieve any current information
        /// </summary>
        Nothing,
        /// <summary>
        /// Perform an initial request for basic system information ie. model, firmware version
        /// </summary>
        BasicSystem,
        /// <summary>
        /// Perform an initial request for directory entries
        /// </summary>
        Directory,
        /// <summary>
        /// Perform an initial request for directory entries without checking for entries
        /// </summary>
        DirectoryNoEntries,
        /// <summary>
        /// Perform an initial request for the complete directory with all attributes
        /// </summary>
        CompleteDirectory,
        /// <summary>
        /// Perform an initial request for extensions
        /// </summary>
        Extensions,
        /// <summary>
        /// Perform an initial request for licences
        /// </summary>
        Licences,
        /// <summary>
        /// Perform an initial request for calls associated with extensions returned
        /// </summary>
        Calls,
        /// <summary>
        /// Perform an initial request for all calls
        /// </summary>
        AllCalls,
        /// <summary>
        /// Retrieve all port groups
        /// </summary>
        AllPortGroups,
        /// <summary>
        /// Retrieve all the information that complies with the SHORT_RETRIEVAL_LIST setting
        /// </summary>
        FullSystem,
        /// <summary>
        /// Merge the directories from a second system only.
        /// </summary>
        Merge,
        /// <summary>
        /// Run part 1 and 2 of the system reboot sequence
        /// </summary>
        Reboot,
        /// <summary>
        /// Run all parts of the system reboot sequence
        /// </summary>
        All,
        /// <summary>
        /// A special flag used to indicate a second full retrieval
        /// </summary>
        All2,
        /// <summary>
        /// Resume the retrieval from where the last one stopped (the settings' default)
        /// </summary>
        ResumeFromCheckpoint
    }
}
