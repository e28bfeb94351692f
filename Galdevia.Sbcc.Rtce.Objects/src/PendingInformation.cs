/*
 * Holds a pending agent id, transfer count and last group and user targets; Clear resets only the
 * two integers to -1.
 */
using System;

namespace Galdevia.Sbcc.Rtce.Objects
{
    [Serializable]
    public class PendingInformation
    {
	    public int TransferCount;
        public int AgentId;
        public string LastGroupTarget;
        public string LastUserTarget;
              
        public void Clear()
        {
            AgentId = -1;
            TransferCount = -1;
        }
    }
}
