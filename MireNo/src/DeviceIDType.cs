namespace MireNo.ProtocolBase
{
    /// <summary>Device ids of the burner protocol (byte[3] of a frame).</summary>
    public enum DeviceIDType
    {
        CP = 5
    }
}
