/*
 * Declares an enumerable set of per-agent call records that can be updated, removed, cleared and
 * searched. Each GetLast lookup takes a Predicate over ICallInformation and returns a single call
 * record, not the per-agent record that the set enumerates.
 */
using System;

using Galdevia.Sbcc.Calls.CallInformation;

namespace Galdevia.Sbcc.Calls.CallSet
{
    public interface IUserCallSet : System.Collections.Generic.IEnumerable<IUserCallInformation>
    {
        void Update(IUserCallInformation userCallInformation);
        void Clear();
        void Remove(IUserCallInformation userCallInformation);
        /// <summary>
        /// This overload removes by Guid rather than by record, and GetCall takes the same kind of
        /// key.
        /// </summary>
        void Remove(Guid callListUId);
        void SetIdle();
        void ClearPendingWrapups();
        ICallInformation GetCall(Guid callListUId);
        ICallInformation GetLastWrapUpCall(Predicate<ICallInformation> ignoreRules);
        ICallInformation GetLastACWCall(Predicate<ICallInformation> ignoreRules);
        ICallInformation GetLastDialledCall(Predicate<ICallInformation> ignoreRules);
        ICallInformation GetLastPresentedCall(Predicate<ICallInformation> ignoreRules);
        ICallInformation GetLastConnectedCall(Predicate<ICallInformation> ignoreRules);
        ICallInformation GetLastClearedCall(Predicate<ICallInformation> ignoreRules);
        ICallInformation GetLastHeldCall(Predicate<ICallInformation> ignoreRules);
    }
}
