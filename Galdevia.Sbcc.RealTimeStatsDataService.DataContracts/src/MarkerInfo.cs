/*
 * Pairs a marker type with a value of any type and a hidden flag; StatResult keys these by
 * MarkerInfoType in its MarkerInfo dictionary.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
   /// <summary>
   /// These KnownType entries let markerValue carry a Guid, a DateTime or either enum; any other
   /// non-primitive value type must be added here before it can be serialized.
   /// </summary>
   [DataContract]
   [KnownType(typeof(Guid))]
   [KnownType(typeof(DateTime))]
   [KnownType(typeof(CallTypeEnum))]
   [KnownType(typeof(CallSourceEnum))]
   public class MarkerInfo
   {
      [DataMember]
      private MarkerInfoType markerId;
      [DataMember]
      private object markerValue;
      [DataMember]
      private bool hidden;

      public MarkerInfoType MarkerId
      {
         get { return markerId; }
         set { markerId = value; }
      }

      public object MarkerValue
      {
         get { return markerValue; }
         set { markerValue = value; }
      }

      public bool IsHidden
      {
         get { return hidden; }
         set { hidden = value; }
      }
   }
}
