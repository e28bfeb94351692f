namespace Galdevia.Sbcc.Statistics.Entities {
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// Holds the view configuration and the thresholds used for a statistic calculation
    /// </summary>
    public class ViewThreshold
    {
        /// <summary>
        /// Thresholds and talk-time bounds are stored as given, with no check for negatives or for
        /// min above max.
        /// </summary>
        private int _viewID;
        private int _answerThresholdSeconds;
        private int _lostCallThresholdSeconds;
        private int _minTalkTime;
        private int _maxTalkTime;
        /// <summary>
        /// Contains all entities for this view
        /// </summary>
        Dictionary<int, int> _associatedEntities;
        /// <summary>
        /// Keyed by the parent, contains a list of their children (all these child entities are first
        /// generation). This allows us to pass the parents onto the stat for statistic propagation.
        /// When the view configuation is sent.
        /// </summary>
        Dictionary<int, List<int>> _generationOneRelated;
        private bool _includeExternalCalls;
        private bool _includeInternalCalls;

        /// <summary>
        /// This object encapsulates the Viw and threshold information for a given stat.
        /// 
        /// </summary>
        /// <param name="viewID"></param>
        /// <param name="includeInternal"></param>
        /// <param name="includeExternal"></param>
        /// <param name="answerSecondsThreshold"></param>
        /// <param name="lostCallSecondsThreshold"></param>
        /// <param name="minTalkTime"></param>
        /// <param name="maxTalkTime"></param>
        public ViewThreshold(int viewID, bool includeInternal, bool includeExternal, int answerSecondsThreshold, int lostCallSecondsThreshold, int minTalkTime, int maxTalkTime)
        {
            // The collections are created before any field is set so both constructors leave a
            // usable, empty instance.
            InitInternalCollections();
            _viewID = viewID;
            _includeExternalCalls = includeExternal;
            _includeInternalCalls = includeInternal;
            _answerThresholdSeconds = answerSecondsThreshold;
            _lostCallThresholdSeconds = lostCallSecondsThreshold;
            _minTalkTime = minTalkTime;
            _maxTalkTime = maxTalkTime;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ViewThreshold()
        {
            // The include flags are not assigned here, so a view built this way counts neither
            // internal nor external calls until they are set.
            InitInternalCollections();
            _viewID = 0;
            _answerThresholdSeconds = 0;
            _lostCallThresholdSeconds = 0;
            _minTalkTime = 0;
            _maxTalkTime = 0;
        }

        /// <summary>
        /// Creates the internal collections.
        /// </summary>
        void InitInternalCollections()
        {
            _associatedEntities = new Dictionary<int, int>();
            _generationOneRelated = new Dictionary<int, List<int>>();
        }

        /// <summary>
        /// Getset method for the viewID
        /// </summary>
        public int ViewID
        {
            get { return _viewID; }
            set { _viewID = value; }
        }

        /// <summary>
        /// Add an entitiy to the associated collection
        /// </summary>
        /// <param name="entityId"></param>
        public void AddAssociatedEntityId(int entityId)
        {
            int value = 0;
            // Adding an id that is already present does nothing, so repeated calls never throw on
            // a duplicate key.
            if (!_associatedEntities.TryGetValue(entityId, out value))
            {
                _associatedEntities.Add(entityId, entityId);
            }
        }

        /// <summary>
        /// Add an entitity to teh assocaited collection with
        /// a list of parents and gen one pairings
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="levelOneEntities"></param>
        public void AddParentAndLevelOneEntities(int entityId,List<int> levelOneEntities)
        {
            int value = 0;
            // The entity joins the associated set here as well, so every parent with a child list
            // also answers true to IsEntityIdAssociated.
            if (!_associatedEntities.TryGetValue(entityId, out value))
            {
                _associatedEntities.Add(entityId, entityId);
            }

            List<Int32> genOne;
            // Only the first list given for a parent is kept; a later call with a different list
            // for the same parent is ignored rather than merged or replaced.
            if (!_generationOneRelated.TryGetValue(entityId, out genOne))
            {
                // The caller's list is stored by reference, so changes the caller makes to it
                // afterwards show up here, and a null list is stored as given.
                _generationOneRelated.Add(entityId, levelOneEntities);
            }
        }

        /// <summary>
        /// Returns the ids of all associated entities
        /// </summary>
        /// <returns></returns>
        public List<int> GetFirstGenerationList()
        {
            // Sizing the list to the dictionary count avoids regrowth while copying; the order
            // follows dictionary enumeration and is not guaranteed.
            List<int> entitiesIds = new List<int>(_associatedEntities.Count);
            foreach (int key in _associatedEntities.Keys)
            {
                entitiesIds.Add(key);
            }

            return entitiesIds;
        }

        /// <summary>
        /// Returns a list of the gen one entities for a parent.
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public List<int> GetGenerationOne(int parentId)
        {
            List<int> idList = null;
            _generationOneRelated.TryGetValue(parentId, out idList);
            return idList;
        }

        /// <summary>
        /// Returns a true/false value reflecting the existence 
        /// of the entityId in the view configuration.
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public bool IsEntityIdAssociated(int entityId)
        {
            // Covers ids added through either AddAssociatedEntityId or
            // AddParentAndLevelOneEntities.
            return _associatedEntities.ContainsKey(entityId);
        }

        /// <summary>
        /// The amount of seconds within which a call should be answered
        /// </summary>
        public int AnswerThresholdSeconds
        {
            get { return _answerThresholdSeconds; }
            set { _answerThresholdSeconds = value; }
        }

        /// <summary>
        /// The amount of seconds before a call is considered Lost
        /// </summary>
        public int LostCallThresholdSeconds
        {
            get { return _lostCallThresholdSeconds; }
            set { _lostCallThresholdSeconds = value; }
        }

        /// <summary>
        /// True if external calls should be factored into the barometer calculation
        /// </summary>
        public bool IncludeExternalCalls
        {
            get { return _includeExternalCalls; }
            set { _includeExternalCalls = value; }
        }

        /// <summary>
        /// True if internal calls should be factored into the barometer calculation
        /// </summary>
        public bool IncludeInternalCalls
        {
            get { return _includeInternalCalls; }
            set { _includeInternalCalls = value; }
        }

        /// <summary>
        /// The minimnum amount of talktime required before a call is factored into the barometer calc
        /// </summary>
        public int MinTalkTime
        {
            get { return _minTalkTime; }
            set { _minTalkTime = value; }
        }

        /// <summary>
        /// The maximum amount of talktime a call can have before it is not factored into the barometer calc
        /// </summary>
        public int MaxTalkTime
        {
            get { return _maxTalkTime; }
            set { _maxTalkTime = value; }
        }
    }

    /// <summary>
    /// As seed is used to contain the pieces required to seed the ASA value/Asa Sat
    /// </summary>
    public class AsaSeed
    {
        private int incomingAnsweredCalls;
        private int incomingLostCalls;
        private int internalAnsweredCalls;
        private int internalLostCalls;
        /// <summary>
        /// Public field keyed by an int agent id; it starts empty and holds the per-agent breakdown
        /// of the four counts above.
        /// </summary>
        public Dictionary<int, AsaSeedAgent> Agents = new Dictionary<int, AsaSeedAgent>();

        public int IncomingAnsweredCalls
        {
            get { return incomingAnsweredCalls; }
            set { incomingAnsweredCalls = value; }
        }
        public int IncomingLostCalls
        {
            get { return incomingLostCalls; }
            set { incomingLostCalls = value; }
        }
        public int InternalAnsweredCalls
        {
            get { return internalAnsweredCalls; }
            set { internalAnsweredCalls = value; }
        }
        public int InternalLostCalls
        {
            get { return internalLostCalls; }
            set { internalLostCalls = value; }
        }
    }
    /// <summary>
    /// As seed is used to contain the pieces required to seed the ASA value/Asa Sat for one agent
    /// </summary>
    public class AsaSeedAgent
    {
        private int incomingAnsweredCalls;
        private int incomingLostCalls;
        private int internalAnsweredCalls;
        private int internalLostCalls;

        public int IncomingAnsweredCalls
        {
            get { return incomingAnsweredCalls; }
            set { incomingAnsweredCalls = value; }
        }
        public int IncomingLostCalls
        {
            get { return incomingLostCalls; }
            set { incomingLostCalls = value; }
        }
        public int InternalAnsweredCalls
        {
            get { return internalAnsweredCalls; }
            set { internalAnsweredCalls = value; }
        }
        public int InternalLostCalls
        {
            get { return internalLostCalls; }
            set { internalLostCalls = value; }
        }
    }
}
