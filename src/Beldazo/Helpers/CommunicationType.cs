namespace Beldazo.Helpers
{
    /// <summary>
    /// What the device is doing, as told to the views through CommunicationEventArgs.
    /// </summary>
    public enum CommunicationType
    {
        CommunicationStoped,
        CurrentPressureRead,
        CurrentTemperatureRead,
        EntryCurvesLoadingLocal,
        EntryDownloadingDevice,
        FactorySettingsWrite,
        LogStart,
        LogStop,
        MenuSettingsRead,
        MenuSettingsWrite,
        ModuleSettingsRead,
        SerialNumberWrite,
        SetDeviceState,
        TestPointTagRead,
        UserUnitRead,
        UserUnitWrite,
        ZeroSet
    }
}
