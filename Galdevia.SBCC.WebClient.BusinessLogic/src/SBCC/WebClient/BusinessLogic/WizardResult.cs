/*
 * Carries the page-level choices of the report wizard as public fields that XmlSerializer writes
 * under the wizard namespace. The Items list is null until the caller fills it.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  [XmlRoot(Namespace = "http://Galdevia.SBCC.WebClient.CustomReporting.Wizard")]
  [XmlType(Namespace = "http://Galdevia.SBCC.WebClient.CustomReporting.Wizard")]
  public class WizardResult
  {
    public enum WizardLayout
    {
      One_Item, 
      Two_Items_Horizontal, Two_Items_Vertical, 
      Four_Items,
      /// <summary>
      /// Single and Quad are other names for One_Item and Four_Items, so they compare equal to
      /// them.
      /// </summary>
      Single = One_Item,
      Quad = Four_Items
    }
    public WizardLayout Layout;

    public enum WizardSize 
    {
      A4, 
      Letter, 
      Legal
    }
    public WizardSize Size;

    public enum WizardShape 
    {
      Landscape, 
      Portrait
    }
    public WizardShape Shape;

    public string Language;

    public string LogoImageFileName;
    public string LogoImageUploadedFileName;

    public enum WizardImagePosition
    {
      Left, 
      Right
    }
    public WizardImagePosition LogoImagePosition;

    public string Title;
    public string TitleColour;

    public List<WizardResultItem> Items;

    public WizardResult()
    {
    }
  }
}
