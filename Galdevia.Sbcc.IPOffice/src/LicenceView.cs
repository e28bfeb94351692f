/*
 * Reads the licence information from a switch and returns as soon as either the switch or the
 * licence data it yields is null.
 */
using data.objects;
using java.util;

/**
 * Populate licence list.
 */
namespace Galdevia.Sbcc.Devices
{
    public static class LicenceView
    {
        public static void PopulateLicences(
            data.objects.Switch currentSwitch, 
            IDeviceHandler currentDeviceHandler)
        {
            if (currentSwitch == null)
            {
                return;
            }
            data.objects.LicenceInfo lic = currentSwitch.getLicences();
            if (lic == null)
            {
                return;
            }
        }
    }
}
