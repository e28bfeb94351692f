using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    ///   Interface definition for a class to manage the processing of calls.
    /// </summary>
    public interface IUserCallInformationHandler
    {
        /// <summary>
        /// Each method records one call transition for a user, matching the
        /// CallInformationActionState values.
        /// </summary>
        void MarkPresented(int userId, ICallInformation call);
        void MarkConnected(int userId, ICallInformation call);
        void MarkHeld(int userId, ICallInformation call);
        void MarkCleared(int userId, ICallInformation call);
        void MarkDialled(int userId, ICallInformation call);
        /// <summary>
        /// Clears all call information that has been tracked.
        /// </summary>
        void Reset();
    }
}
