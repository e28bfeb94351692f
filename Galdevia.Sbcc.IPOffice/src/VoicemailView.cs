namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Registers the switch's voicemail as a single device called "Voicemail".
    /// </summary>
    public static class VoicemailView
    {
        public static void PopulateVoicemail(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler)
        {
            if (currentDeviceHandler != null)
            {
                if (currentSwitch != null && currentSwitch.getSwitchAddress() != null)
                {
                    // The switch address is null-checked here, as in PopulateTrunks, so a
                    // switch with no address is skipped.
                    int switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());
                    currentDeviceHandler.AddVoicemail(switchIdentifier, "Voicemail", null);
                }
            }
        }
    }
}
