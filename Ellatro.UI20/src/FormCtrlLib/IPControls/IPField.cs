namespace Ellatro.UI20.FormCtrlLib.IPControls
{
    public enum IPField
    {
        OctetOne,
        OctetTwo,
        OctetThree,
        OctetFour
    }

    public struct InitCommonControlsEX
    {
        public int Size; //sizeof this structure
        public int Icc; //flags indicating which classes to be initialized
    };

    public struct NmIPAddress
    {
        public Nmhdr Hdr;
        public int Field;
        public int Value;
    }
}
