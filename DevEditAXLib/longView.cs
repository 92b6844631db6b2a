namespace DevEditAXLib
{
    /// <summary>
    /// View passed to ChangeView. Keep these numbers fixed for COM.
    /// </summary>
    public enum longView
    {
        DeviceGroups = 0,
        Workstations = 1,
        Areas = 2
    }
}
