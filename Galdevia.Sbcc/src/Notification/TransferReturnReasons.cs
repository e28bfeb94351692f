using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;

namespace Galdevia.Sbcc.Notification {
	public static class TransferReturnReasons {

		/// <summary>
		/// Only TransferReturnSetBySwitch counts as a transfer return. Every other reason gives
		/// false.
		/// </summary>
		public static bool IsTransferReturn(TransferReturnReason value) {
			// test all the ones that can return from any transfer
			if (value == TransferReturnReason.TransferReturnSetBySwitch) {
				return true;
			}
			else
				return false;
		}
	}

}
