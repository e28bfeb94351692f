/*
 * Declares the contract for one call's record: its identifiers, direction, hunt group numbers,
 * state flags, timestamps and action state, all readable and writable. Because it extends
 * ICloneable, implementers must also supply Clone, and Update takes another record of the same
 * contract.
 */
using System;

using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Calls.CallInformation
{
    public interface ICallInformation : ICloneable
    {
        int CallId { get; set; }
        Guid CallGuid { get; set; }
        
        Guid RelatedCallGuid { get; set; }
        Guid TransferredCallGuid { get; set; }
        CallDirection Direction { get; set; }
        bool IsHGCall { get; set; }
        bool IsAnswered { get; set; }
        bool IsMade { get; set; }
        bool IsTransferSetup { get; set; }
        int HGId { get; set; }
        int OriginalHGId { get; set; }

        DateTime TrunkSiezedTime { get; set; }
        DateTime EventTimeStamp { get; set; }

        CallInformationActionState Action { get; set; }

        /// <summary>
        /// Typed as short, unlike the int identifiers above, so its range is -32768 to 32767.
        /// </summary>
        short CallTargetIndex { get; set; }
     

        void Update(ICallInformation newCallInformation);
    }
}
