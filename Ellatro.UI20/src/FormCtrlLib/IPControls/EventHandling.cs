namespace Ellatro.UI20.FormCtrlLib.IPControls
{
    /// <summary>
    /// Represents the method that will handle the FieldChanged event of an IPAddressControl object.
    /// </summary>
    public delegate void FieldChangedHandler(object sender, FieldChangedEventArgs e);
}
