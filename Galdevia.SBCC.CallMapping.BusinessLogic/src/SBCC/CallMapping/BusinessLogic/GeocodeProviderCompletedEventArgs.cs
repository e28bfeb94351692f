/*
 * Carries a geocode response and the request's opaque user state, which GeoLocator's completion
 * handler casts back to GeocodeRequestData.
 */
using System;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class GeocodeProviderCompletedEventArgs : EventArgs
    {
        public GeocodeResponse Response 
        { 
            get;
            set;
        }

        public object UserState 
        { 
            get; 
            set;
        }
    }
}
