// Stand-in for Telerik RadControls for Silverlight: KmlReader and ShapeFileReader of Telerik.Windows.Controls.Map
// (overlay files read into map elements). Plain, as the map renderer is not rebuilt: each KML Placemark and each
// shapefile point record becomes a MapPinPoint at its location (named by the placemark); lines and areas are not drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace Telerik.Windows.Controls.Map
{
    public static class KmlReader
    {
        public static List<FrameworkElement> Read(Stream stream)
        {
            List<FrameworkElement> elements = new List<FrameworkElement>();
            XDocument document = XDocument.Load(stream);
            foreach (XElement placemark in document.Descendants().Where(e => e.Name.LocalName == "Placemark"))
            {
                XElement coordinates = placemark.Descendants().FirstOrDefault(e => e.Name.LocalName == "coordinates");
                XElement name = placemark.Elements().FirstOrDefault(e => e.Name.LocalName == "name");
                if (coordinates == null)
                {
                    continue;
                }
                // "longitude,latitude[,altitude]" tuples; the first places the element.
                string[] first = coordinates.Value.Trim().Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0].Split(',');
                MapPinPoint pin = new MapPinPoint();
                pin.Text = name != null ? name.Value : null;
                MapLayer.SetLocation(pin, new Location(double.Parse(first[1], CultureInfo.InvariantCulture), double.Parse(first[0], CultureInfo.InvariantCulture)));
                elements.Add(pin);
            }
            return elements;
        }
    }

    public static class ShapeFileReader
    {
        private const int SHAPE_POINT = 1;

        public static List<FrameworkElement> Read(Stream stream)
        {
            List<FrameworkElement> elements = new List<FrameworkElement>();
            BinaryReader reader = new BinaryReader(stream);
            reader.ReadBytes(100);
            while (stream.Position + 12 <= stream.Length)
            {
                reader.ReadInt32();
                byte[] lengthBytes = reader.ReadBytes(4);
                Array.Reverse(lengthBytes);
                int contentBytes = BitConverter.ToInt32(lengthBytes, 0) * 2;
                byte[] content = reader.ReadBytes(contentBytes);
                if (content.Length >= 20 && BitConverter.ToInt32(content, 0) == SHAPE_POINT)
                {
                    MapPinPoint pin = new MapPinPoint();
                    MapLayer.SetLocation(pin, new Location(BitConverter.ToDouble(content, 12), BitConverter.ToDouble(content, 4)));
                    elements.Add(pin);
                }
            }
            return elements;
        }
    }

    /// <summary>A provider with no map sources (no tiles).</summary>
    public class EmptyProvider : MapProviderBase
    {
        public override ISpatialReference SpatialReference
        {
            get { return new MercatorProjection(); }
        }

        public override void SetMapSource(string uniqueId)
        {
        }
    }
}
