/*
 * Gathers a switch's active calls by reading its call table and collecting each entry that is a
 * CallList.CallInfo into an ArrayList. PopulateCalls returns early without collecting anything
 * when the handler, the switch, the call list or its table is null, or when the table is empty.
 */
using System;
using System.Collections;
using data.objects;
using data.basictypes;

/**
 * Populate call list.
 */
namespace Galdevia.Sbcc.Devices
{
    public static class CallView
    {
        /**
         * This method populates the call list within the switch data structure into an array list.
        */
        public static void PopulateCalls(
            data.objects.Switch currentSwitch, 
            IDeviceHandler currentDeviceHandler)
        {
            if (currentDeviceHandler == null)
            {
                return;
            }
            data.objects.Switch currentSwitchFinal = currentSwitch;
            if (currentSwitchFinal == null)
            {
                return;
            }
            SwitchTime sTime = currentSwitchFinal.getSwitchUpTime();

            // get calls lists first
            CallList calls = currentSwitchFinal.getActiveCalls();
            ArrayList activeCallsDataSource = new ArrayList();
            if (calls == null)
            {
                return;
            }
            data.objects.CallList.CallListList callsHashtable = calls.getCallList();
            if (callsHashtable == null)
            {
                return;
            }
            if (callsHashtable.isEmpty())
            {
                return;
            }
            // The table's values are taken through the java.util.Collection interface and copied
            // into a new array, so the loop walks that array rather than the live table.
            java.util.Collection callsValues = callsHashtable.values();
            Object[] callsItemArray = callsValues.toArray();
            for (int count = 0; count < callsItemArray.Length; count++)
            {
                Object tempItem = callsItemArray[count];
                // Entries of any other type fail this test and are skipped, as do null entries,
                // since the is test is false for null.
                if (tempItem is CallList.CallInfo)
                {
                    CallList.CallInfo currentCallData = (CallList.CallInfo)tempItem;
                    if (currentCallData == null)
                    {
                        continue;
                    }
                    activeCallsDataSource.Add(currentCallData);
                }
            }
        }
    }
}
