using System;

namespace Galdevia.Sbcc.Statistics.Interfaces
{
    /// <summary>
    /// Encapsulates the event data passed by child stat events to the 
    /// parent node node events
    /// </summary>
    public class AsaStatSnapShotChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Snap shot structure being passed
        /// </summary>
        private AsaSnapShot _asaSnapShot;
        public AsaSnapShot AsaSnapShot { get { return this._asaSnapShot; }  set { this._asaSnapShot = value; } }

        /// <summary>
        /// Only for tracing. Every field comes from the snapshot, including CallSource, which is
        /// internal.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ASA EVT:Entity = {0} ViewId = {1} asa = {2}, asa percentage = {3}, GOS = {4}, call source = {5}",
                this._asaSnapShot.EntityID, this._asaSnapShot.ViewID, this._asaSnapShot.AsaValue, this._asaSnapShot.AsaPercentValue, this._asaSnapShot.GosValue, this._asaSnapShot.CallSource);

        } 

    }
}
