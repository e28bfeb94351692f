using System;
using System.IO;
using System.Xml.Serialization;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  /// <summary>
  /// Business logic layer class for working with persistent dashboard pane definitions
  /// </summary>
  public static class DashboardDefinitionManager
  {
    /// <summary>
    /// Static method to serialize a dashboard definition entity to a XML string
    /// </summary>
    /// <param name="definition"></param>
    /// <returns></returns>
    public static string Serialize(DashboardPaneDefinition definition)
    {
      // Check entities
      if (definition == null)
        throw new ArgumentNullException("definition", "Dashboard definition entity was null");

      // Serialize entity
      using (StringWriter stringWriter = new StringWriter())
      {
        // A new serializer is built on every call; the same element shape is used by Deserialize,
        // so strings written here round-trip there.
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(DashboardPaneDefinition));
        xmlSerializer.Serialize(stringWriter, definition);

        return (stringWriter.ToString());
      }
    }

    /// <summary>
    /// Static method to deserialize a dashboard definition entity from a XML string
    /// </summary>
    /// <param name="definition"></param>
    /// <returns></returns>
    public static DashboardPaneDefinition Deserialize(string definition)
    {
      // Check string
      if (String.IsNullOrEmpty(definition))
        throw new ArgumentNullException("definition", "Dashboard definition was null or empty");

      // Deserialize string
      using (StringReader stringReader = new StringReader(definition))
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(DashboardPaneDefinition));
        return ((DashboardPaneDefinition)xmlSerializer.Deserialize(stringReader));
      }
    }
  }
}
