namespace Galdevia.Sbcc.CSTA
{
    /// <summary>
    /// Simple object implementation of an AttributeHuntgroupCallSessionIdentifierStructure
    /// i.e. HuntgroupCalls
    /// </summary>
    [System.CLSCompliant(true)]
    public class CSTASimpleIdentifier
    {
        /// <summary>
        /// Plain holder with no validation or change tracking. Unset strings stay null rather than
        /// empty, flags stay false and SCNIdentifier stays 0, so readers must allow for null names,
        /// extensions and identifiers.
        /// </summary>
        private bool _isMaster;
        private string _identifer;
        private string _name;
        private string _extension;
        private string _additional;
        private string _hostIdentifer;
        private bool _isVoip;
        /// <summary>
        /// 0 is both the default and a possible value, so an unset SCNIdentifier cannot be told
        /// apart from one set to 0.
        /// </summary>
        private int _sCNIdentifier;

        /// <summary>
        /// Flag indicating that this is targetting the AES service
        /// i.e. Not a switch proper.
        /// </summary>
        public bool IsMaster
        {
            set
            {
                _isMaster = value;
            }
            get
            {
                return _isMaster;
            }
        }

        /// <summary>
        /// The Identifier for the Huntgroup or User
        /// </summary>
        public string Identifer
        {
            set
            {
                _identifer = value;
            }
            get
            {
                return _identifer;
            }
        }

        /// <summary>
        /// The Display Name for the Huntgroup or User
        /// </summary>
        public string Name
        {
            set
            {
                _name = value;
            }
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// The Display Extension for the Huntgroup or User
        /// </summary>
        public string Extension
        {
            set
            {
                _extension = value;
            }
            get
            {
                return _extension;
            }
        }

        /// <summary>
        /// The Additional Identifier Information for the Huntgroup or User
        /// </summary>
        public string Additional
        {
            set
            {
                _additional = value;
            }
            get
            {
                return _additional;
            }
        }

        /// <summary>
        /// The HostIdentifer Information for the User
        /// i.e. The Switch that the user is physically contained on.
        /// </summary>
        public string HostIdentifer
        {
            set
            {
                _hostIdentifer = value;
            }
            get
            {
                return _hostIdentifer;
            }
        }
        
        /// <summary>
        /// Indication that this is a VOIP Endpoint.
        /// </summary>
        public bool IsVoip
        {
            set
            {
                _isVoip = value;
            }
            get
            {
                return _isVoip;
            }
        }

        /// <summary>
        /// A int member to hold the Peer Switch ID for SCN or H323
        /// </summary>
        public int SCNIdentifier
        {
            set
            {
                _sCNIdentifier = value;
            }
            get
            {
                return _sCNIdentifier;
            }
        }
    }
}
