/*
 * Carries one entity's exported figures for one view: ASA time, ASA percentage and GOS.
 * GetStatForViewId fills it and the snapshot-changed event formats it. As a struct, it is copied
 * whole on every return and assignment.
 */
using System;

namespace Galdevia.Sbcc.Statistics.Interfaces
{
    /// <summary>
    /// Exports statistic data
    /// </summary>
    public struct AsaSnapShot
    {
        private Int32 _viewID;
        private CallSourceEnum _callSource;
        private int _entityID;
        private float _asaValue;
        private float _asaPercentValue;
        private float _gosValue;

        /// <summary>
        /// CallSource is internal, so only this assembly can read or set it; a default snapshot
        /// holds the enum's zero value.
        /// </summary>
        internal CallSourceEnum CallSource { get { return this._callSource; } set { this._callSource = value; } }


        public Int32 ViewID { get { return this._viewID; } set { this._viewID = value; } }
        public int EntityID { get { return this._entityID; } set { this._entityID = value; } }
        public float AsaValue { get { return this._asaValue; } set { this._asaValue = value; } }
        public float AsaPercentValue { get { return this._asaPercentValue; } set { this._asaPercentValue = value; } }
        public float GosValue { get { return this._gosValue; } set { this._gosValue = value; } }


    }
}
