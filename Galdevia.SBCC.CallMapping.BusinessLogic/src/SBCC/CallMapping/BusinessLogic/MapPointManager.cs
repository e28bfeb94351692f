using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using System.Windows.Resources;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    /// <summary>
    /// A class to manage mappoints displayed on the Telerik
    /// map
    /// </summary>
    public class MapPointManager
    {
        #region ---------- DATA MEMBERS ---------- 

        /// <summary>
        /// Dictionary of call counts keyed by location coordinates
        /// </summary>
        private readonly Dictionary<Location, MapPointData> m_mapPointsData = new Dictionary<Location, MapPointData>();

        /// <summary>
        /// Number of categories for call count size, so 
        /// 7 call count sizes
        /// </summary>
        public static int MaxCallCountCategories
        {
            // Must match the highest category UpdatePin can assign. Images pin_1 to pin_7, blob_1
            // to blob_7 and switch_1 to switch_7 are expected as resources.
            get { return 7; }
        }
        #endregion

        #region ---------- ENUMERATIONS ---------- 

        /// <summary>
        /// Pin Types that can be added to the map
        /// </summary>
        public enum PinType 
        {
            Area = 0,    // phone
            Country,     // blob
            Switch,      // switch
            CountryOutside = Country,
        };
        /// <summary>
        /// Pin category to determine the correct pin to display
        /// </summary>
        public enum CountryPinType
        {
            Geographic = 0,  // 1 pin
            Nationwide,      // 2 pin
            VOIP,            // 3 pin
            Mobile,          // 4 pin
            Other,           // 5 pin
            NA = Other,
        };
        #endregion


        #region ---------- SUBCLASS ---------- 

        /// <summary>
        /// Class encapsulating the pin point and a matching pin point
        /// counter to keep track of the number of calls per location.
        /// </summary>
        public class MapPointData
        {
            /// <summary>
            /// The pin on the map to display.
            /// </summary>
            public MapPinPoint Pin
            {
                get;
                set;
            }

            public MapPinPoint Text
            {
                get;
                set;
            }

            /// <summary>
            /// To determine which object is represented by the pin.
            /// </summary>
            public PinType PinType
            {
                get;
                set;
            }

            /// <summary>
            /// Area call count to determine the frequency of calls from
            /// the displayed ANI information.
            /// </summary>
            public long AreaCallCount
            {
                get;
                set;
            }

            /// <summary>
            /// country call count to determine the frequency of 
            /// geographical calls from this location in this country.
            /// </summary>
            public long CountryGeographicCount
            {
                get;
                set;
            }

            /// <summary>
            /// country call count to determine the frequency of 
            /// nationwide calls from this location in this country.
            /// </summary>
            public long CountryNationwideCount
            {
                get;
                set;
            }

            /// <summary>
            /// country call count to determine the frequency of 
            /// VoIP calls from this location in this country.
            /// </summary>
            public long CountryVOIPCount
            {
                get;
                set;
            }

            /// <summary>
            /// country call count to determine the frequency of 
            /// mobile calls from this location in this country.
            /// </summary>
            public long CountryMobileCount
            {
                get;
                set;
            }

            /// <summary>
            /// country call count to determine the frequency of 
            /// other calls from this location in this country.
            /// </summary>
            public long CountryOtherCount
            {
                get;
                set;
            }

            /// <summary>
            /// The call count category which is used to determine the size of the pin.
            /// </summary>
            public long CallCountCategory
            {
                get;
                set;
            }

            /// <summary>
            /// returns the total call count at this location
            /// </summary>
            public long CallCount
            {
                get
                {
                    // Area and Switch pins share AreaCallCount. Only Country pins split their
                    // count by call type.
                    if ((PinType == PinType.Area) || (PinType == PinType.Switch))
                    {
                        return AreaCallCount;
                    }
                    else if (PinType == PinType.Country)
                    {
                        // Example: 2 geographic, 1 mobile and 4 other give a total of 7.
                        return CountryGeographicCount + CountryNationwideCount +
                               CountryVOIPCount + CountryMobileCount + CountryOtherCount;
                    }

                    // Reached only for a PinType value outside the three defined ones.
                    return 0;
                }
            }

            /// <summary>
            /// First time constructor of a lat/long.
            /// </summary>
            internal MapPointData(MapPinPoint pin, MapPinPoint text, PinType pinType, CountryPinType countryType)
            {
                Pin  = pin;
                Text = text;
                PinType = pinType;

                // A new point starts with exactly one call, counted in the bucket for its pin
                // type.
                if ((PinType == PinType.Area) || (PinType == PinType.Switch))
                {
                    AreaCallCount = 1;
                }
                else if (PinType == PinType.Country)
                {
                    switch (countryType)
                    {
                        case CountryPinType.Geographic:
                            CountryGeographicCount = 1;
                            break;
                        case CountryPinType.Nationwide:
                            CountryNationwideCount = 1;
                            break;
                        case CountryPinType.VOIP:
                            CountryVOIPCount = 1;
                            break;
                        case CountryPinType.Mobile:
                            CountryMobileCount = 1;
                            break;
                        // Any countryType not listed, including an undefined enum value, is
                        // counted as Other.
                        default:
                            CountryOtherCount = 1;
                            break;
                    }
                }

                // Category 1 matches the "_1" images and the "1" text that CreatePin and
                // CreateText start with. A new point therefore needs no UpdatePin call.
                CallCountCategory = 1;
            }

            /// <summary>
            /// Constructor from database
            /// </summary>
            internal MapPointData(MapPinPoint pin, MapPinPoint text, PinType pinType, long areaCallCount,
                                  long countryMobileCount, long countryVOIPCount, long countryNationwideCount,
                                  long countryGeographicCount, long countryOtherCount, long callCountCategory)
            {
                // The values are taken as given, with no check that callCountCategory agrees with
                // the counts. The AddMapPoint overload that uses this constructor calls UpdatePin
                // afterwards, which recomputes the category.
                Pin = pin;
                Text = text;
                PinType = pinType;
                AreaCallCount = areaCallCount;
                CountryGeographicCount = countryGeographicCount;
                CountryNationwideCount = countryNationwideCount;
                CountryVOIPCount = countryVOIPCount;
                CountryMobileCount = countryMobileCount;
                CountryOtherCount = countryOtherCount;
                CallCountCategory = callCountCategory;
            }

            /// <summary>
            /// For Area and Switch pins countryType is ignored. For Country pins each call
            /// increments exactly one of the five type counters.
            /// </summary>
            internal void NewCall(CountryPinType countryType)
            {
                if ((PinType == PinType.Area) || (PinType == PinType.Switch))
                {
                    AreaCallCount++;
                }
                else
                {
                    switch (countryType)
                    {
                        case CountryPinType.Geographic:
                            CountryGeographicCount++;
                            break;
                        case CountryPinType.Nationwide:
                            CountryNationwideCount++;
                            break;
                        case CountryPinType.VOIP:
                            CountryVOIPCount++;
                            break;
                        case CountryPinType.Mobile:
                            CountryMobileCount++;
                            break;
                        default:
                            CountryOtherCount++;
                            break;
                    }
                }                
            }
        }
        #endregion

        #region ---------- PUBLIC --------       

        /// <summary>
        /// Adds a pin to the map
        /// </summary>
        /// <param name="location">The map location to add the pin to.</param>
        /// <param name="pinType">area pin or country for display of text</param>
        /// <param name="countryType">type of country call, used to send pin of specific colour</param>
        /// <param name="clickEvent">OUT : click event </param>
        /// <param name="moveEvent">OUT : move event</param>
        /// <param name="releaseEvent">OUT : release event</param>
        /// <param name="showText">OUT : displays extra text next to the pin</param>
        public MapPointData AddMapPoint(Location location, PinType pinType, CountryPinType countryType,
                                        MouseButtonEventHandler clickEvent, MouseEventHandler moveEvent, MouseButtonEventHandler releaseEvent, bool showText)
        {
            // A repeat call at a known location only bumps the count and refreshes the image and
            // text. In that case pinType, showText and the handlers passed in are ignored, and the
            // existing pin keeps its original settings.
            if (m_mapPointsData.ContainsKey(location))
            {
                m_mapPointsData[location].NewCall(countryType);
                UpdatePin(m_mapPointsData[location]);
            }
            else
            {
                // No UpdatePin call here, because the new pin already shows the category-1 image
                // and a count of 1.
                MapPinPoint pushpin = CreatePin(pinType, clickEvent, moveEvent, releaseEvent);
                MapPinPoint text = null;
                if (showText)
                {
                    text = CreateText(pinType, clickEvent);
                }
                // Adding a key that already exists would throw. The ContainsKey branch above
                // guarantees this key is new.
                var pointData = new MapPointData(pushpin, text, pinType, countryType);
                m_mapPointsData.Add(location, pointData);
            }

            return m_mapPointsData[location];
        }

        /// <summary>
        /// Adds a pin from the database based on user settings.
        /// </summary>
        /// <param name="pinType">type of pin to add (location, country)</param>
        /// <param name="areaCallCount">number of calls from a given area highest count used in colour calculations</param>
        /// <param name="countryMobileCount">number of mobile calls from a given area</param>
        /// <param name="countryVOIPCount">number of voip calls from a given area</param>
        /// <param name="countryNationwideCount">number of nationwide calls from a given area</param>
        /// <param name="countryGeographicCount">number of geographic calls from a given area</param>
        /// <param name="countryOtherCount">number of other calls from a given area</param>
        /// <param name="callCountCategory">size of pin based on configuration file separated by pow(10categoryLevel)</param>
        /// <param name="location"></param>
        /// <param name="clickEvent">OUT : click event </param>
        /// <param name="moveEvent">OUT : move event</param>
        /// <param name="releaseEvent">OUT : release event</param>
        /// <param name="showText">OUT : displays extra text next to the pin</param>
        /// <returns></returns>
        public MapPointData AddMapPoint(Location location, PinType pinType,
                                        long areaCallCount, long countryMobileCount, long countryVOIPCount,
                                        long countryNationwideCount, long countryGeographicCount, long countryOtherCount, long callCountCategory,
                                        MouseButtonEventHandler clickEvent, MouseEventHandler moveEvent, MouseButtonEventHandler releaseEvent,
                                        bool showText)
        {
            // Stored counts replace any point already at this location instead of being added to
            // it.
            if (m_mapPointsData.ContainsKey(location))
            {
                m_mapPointsData.Remove(location);
            }

            MapPinPoint pushpin = CreatePin(pinType, clickEvent, moveEvent, releaseEvent);
            MapPinPoint text = null;
            if (showText)
            {
                text = CreateText(pinType, clickEvent);
            }
            var pointData = new MapPointData(pushpin, text, pinType, areaCallCount, countryMobileCount, countryVOIPCount,
                                             countryNationwideCount, countryGeographicCount, countryOtherCount, callCountCategory);
            m_mapPointsData.Add(location, pointData);

            // Sets the image size and text to the stored counts. Without this call the pin would
            // show the category-1 image whatever the counts are.
            UpdatePin(pointData);
            return m_mapPointsData[location];
        }

        /// <summary>
        /// Removes the pin from the map if it exists.
        /// </summary>
        /// <param name="location">The Lat/Long key of the point to remove.</param>
        /// <param name="clickEvent">OUT : pin click event</param>
        /// <param name="moveEvent">OUT : move event</param>
        /// <param name="releaseEvent">OUT : release event</param>
        /// <returns>True if removed, false otherwise.</returns>
        public bool RemoveMapPoint(Location location, MouseButtonEventHandler clickEvent, MouseEventHandler moveEvent, MouseButtonEventHandler releaseEvent)
        {
            var result = false;
            if (m_mapPointsData.ContainsKey(location))
            {
                MapPointData pointData = m_mapPointsData[location];
                // Pass the same delegates that were given when the pin was created, otherwise they
                // stay attached to the pin.
                pointData.Pin.MouseLeftButtonDown -= clickEvent;
                pointData.Pin.MouseMove -= moveEvent;
                pointData.Pin.MouseLeftButtonUp -= releaseEvent;
                if (pointData.Text != null)
                {
                    // The text element only has the click handler attached, on MouseLeftButtonUp.
                    pointData.Text.MouseLeftButtonUp -= clickEvent;
                }
                
                // Only the stored entry is dropped. Taking the pin element off the map layer is up
                // to the caller.
                m_mapPointsData.Remove(location);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// returns the map point for a specific location coordinate.
        /// </summary>
        /// <param name="location">location of pin to get</param>
        /// <returns></returns>
        public MapPointData GetPoint(Location location)
        {
            if(m_mapPointsData.ContainsKey(location))
            {
                return m_mapPointsData[location];
            }
            return null;
        }

        /// <summary>
        /// Gets all the points in the specified rectangle.  Method used by the clustering algo.
        /// </summary>
        /// <param name="rectangle">The area to search for map points.</param>
        /// <returns>A list of the data point within the rectangle.</returns>
        public List<MapPointData> GetPointsInRectangle(LocationRect rectangle)
        {
            var listOfPoints = new List<MapPointData>();
            // The result order follows dictionary enumeration, so callers should not rely on it.
            foreach (Location key in m_mapPointsData.Keys)
            {
                if (rectangle.Contains(key))
                {
                    listOfPoints.Add(m_mapPointsData[key]);
                }
            }

            return listOfPoints;
        }

        /// <summary>
        /// remove all pushpoints from the map
        /// </summary>
        public void Clear(MouseButtonEventHandler clickEvent, MouseEventHandler moveEvent, MouseButtonEventHandler releaseEvent)
        {
            // Handlers are detached before the dictionary is cleared, because afterwards the pins
            // can no longer be reached from here.
            foreach (MapPointData pointData in m_mapPointsData.Values)
            {
                pointData.Pin.MouseLeftButtonDown -= clickEvent;
                pointData.Pin.MouseMove -= moveEvent;
                pointData.Pin.MouseLeftButtonUp -= releaseEvent;
                if (pointData.Text != null)
                {
                    pointData.Text.MouseLeftButtonUp -= clickEvent;
                }
            }
            
            m_mapPointsData.Clear();
        }

        /// <summary>
        /// Moves the specified map point from one location to another.
        /// </summary>
        /// <param name="oldLocation">The Lat/Long of the pin to move.</param>
        /// <param name="newLocation">The Lat/Long to move the pin to.</param>
        /// <returns>True if it exists, false otherwise.</returns>
        public bool MovePoint(Location oldLocation, Location newLocation)
        {
            var result = false;
            // The point keeps its counts, pin and text. Only its key changes.
            if (m_mapPointsData.ContainsKey(oldLocation))
            {
                MapPointData pointData = m_mapPointsData[oldLocation];
                // Adding before removing means a newLocation that is already taken throws
                // ArgumentException and leaves oldLocation untouched. The same happens when
                // newLocation equals oldLocation.
                m_mapPointsData.Add(newLocation, pointData);
                m_mapPointsData.Remove(oldLocation);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Update the pin graphic based on the call count.
        /// </summary>
        /// <param name="pointData">The point data of the pin to update.</param>
        private static void UpdatePin(MapPointData pointData)
        {
            // The category grows by one per power of ten. For example 1 gives 1, 2 to 10 give 2,
            // 11 to 100 give 3, and 100001 or more give 7.
            long callCount = pointData.CallCount;
            int callCountCategory = 1;
            if (1 == callCount)
            {
                callCountCategory = 1;
            }
            else if ((callCount > 1) && (callCount <= 10))
            {
                callCountCategory = 2;
            }
            else if ((callCount > 10) && (callCount <= 100))
            {
                callCountCategory = 3;
            }
            else if ((callCount > 100) && (callCount <= 1000))
            {
                callCountCategory = 4;
            }
            else if ((callCount > 1000) && (callCount <= 10000))
            {
                callCountCategory = 5;
            }
            else if ((callCount > 10000) && (callCount <= 100000))
            {
                callCountCategory = 6;
            }
            else
            {
                callCountCategory = 7;
            }

            // Stored so that the point can be saved and restored with the same pin size.
            pointData.CallCountCategory = callCountCategory;

            string filename;
            if (pointData.PinType == PinType.Area)
            {
                filename = "pin_" + callCountCategory;
            }
            else if (PinType.Country == pointData.PinType)
            {
                filename = "blob_" + callCountCategory;
            }
            else
            {
                filename = "switch_" + callCountCategory;
            }

            var imageSource = new BitmapImage();
            //for silverlight v4
            var imageSourceUri = new Uri("Images/" + filename + ".png", UriKind.Relative);
            // GetResourceStream returns null when the image resource is missing, so the next line
            // would then throw NullReferenceException.
            StreamResourceInfo imageSourceResource = Application.GetResourceStream(imageSourceUri);
            imageSource.SetSource(imageSourceResource.Stream);

            pointData.Pin.ImageSource = imageSource;

            if (pointData.Text != null)
            {
                if (pointData.PinType == PinType.Area)
                {
                    pointData.Text.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + pointData.AreaCallCount;
                }
                else if (PinType.Country == pointData.PinType)
                {
                    pointData.Text.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_2") + pointData.CallCount;
                }
                else
                {
                    // For Switch pins CallCount equals AreaCallCount, so they use the same text
                    // resource as Area pins.
                    pointData.Text.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + pointData.CallCount;
                }
            }
        }

        /// <summary>
        /// Creates a pushpin point with a text view beside it.
        /// </summary>
        /// <param name="pinType">type of to which the pin is attached  Location/Country</param>
        /// <param name="clickEvent">OUT : click event</param>
        /// <returns></returns>
        private static MapPinPoint CreateText(PinType pinType, MouseButtonEventHandler clickEvent)
        {
            var pushpinText = new MapPinPoint();
            // The style is looked up by key in the application resources. A missing key gives a
            // null style and no exception.
            pushpinText.Style = Application.Current.Resources["MapPinPointText"] as Style;

            if (pinType == PinType.Area)
            {
                pushpinText.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + "1";
            }
            else if (PinType.Country == pinType)
            {
                pushpinText.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_2") + "1";
            }
            else
            {
                pushpinText.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + "1";
            }


            var pushpinHotspot = new HotSpot();
            // Fractional hotspot (0.5, 0) anchors the top centre of the text to the location, so
            // the text appears centred just under the pin point.
            pushpinHotspot.X = .5;
            pushpinHotspot.Y = 0;
            pushpinHotspot.XUnits = HotSpotUnit.Fraction;
            pushpinHotspot.YUnits = HotSpotUnit.Fraction;
            MapLayer.SetHotSpot(pushpinText, pushpinHotspot);

            if (clickEvent != null)
            {
                // Only the click handler is attached to the text, on button up. RemoveMapPoint and
                // Clear detach it with the same event.
                pushpinText.MouseLeftButtonUp += clickEvent;
            }

            return pushpinText;
        }

        /// <summary>
        /// Creates a pushpin point with a default icon.
        /// </summary>
        /// <param name="pinType">type of to which the pin is attached  Location/Country</param>
        /// <param name="clickEvent">OUT : pin clicked</param>
        /// <param name="moveEvent">OUT : handle move event</param>
        /// <param name="releaseEvent">OUT : handle release</param>
        /// <returns></returns>
        private static MapPinPoint CreatePin(PinType pinType, MouseButtonEventHandler clickEvent, MouseEventHandler moveEvent, MouseButtonEventHandler releaseEvent)
        {
            string filename;
            if (pinType == PinType.Area)
            {
                filename = "pin_1";
            }
            else if(PinType.Country == pinType)
            {
                filename = "blob_1";
            }
            else
            {
                filename = "switch_1";
            }
            var imageSource = new BitmapImage();
            //for silverlight v4
            var imageSourceUri = new Uri("Images/" + filename + ".png", UriKind.Relative);
            StreamResourceInfo imageSourceResource = Application.GetResourceStream(imageSourceUri);
            imageSource.SetSource(imageSourceResource.Stream);

            var pushpin = new MapPinPoint();
            pushpin.Style = Application.Current.Resources["MapPinPointBase"] as Style;
            pushpin.ImageSource = imageSource;

            var pushpinHotspot = new HotSpot();
            pushpinHotspot.X = .5;
            // Hotspot (0.5, 0.5) centres the image on the location, so pins of different sizes
            // still mark the same point.
            pushpinHotspot.Y = .5;
            pushpinHotspot.XUnits = HotSpotUnit.Fraction;
            pushpinHotspot.YUnits = HotSpotUnit.Fraction;
            MapLayer.SetHotSpot(pushpin, pushpinHotspot);

            // Move and release handlers are attached only when a click handler is given. Passing a
            // null click handler leaves the pin fully non-interactive.
            if (clickEvent != null)
            {
                pushpin.MouseLeftButtonDown += clickEvent;
                pushpin.MouseMove += moveEvent;
                pushpin.MouseLeftButtonUp += releaseEvent;
            }

            return pushpin;
        }
        #endregion

    }

}
