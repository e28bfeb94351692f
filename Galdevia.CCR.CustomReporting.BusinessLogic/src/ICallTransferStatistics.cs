/*
 * Holds one transfer record per call list and transfer index, with the transferring agent ID,
 * Transferer text and date.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICallTransferStatistics
    {
        long CallListID { get; set; }
        int TransferIndex { get; set; }
        int TransferFromAgentID { get; set; }
        string Transferer { get; set; }
        DateTime TransferDate { get; set; }
    }
}
