using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>  This class holds the enumerated CallState and is used to update a calls state. </summary>
    public class CallStateHolder
    {
        public CallState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }
        /// <summary>
        /// Starts as Unknown, so a holder that is never set encodes to "" or 0.
        /// </summary>
        CallState _state = CallState.Unknown;               
    }
}
