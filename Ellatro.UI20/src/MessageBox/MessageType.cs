namespace Ellatro.UI20.MessageBox
{
    public enum MessageType
    {
        /// <summary>
        /// 信息
        /// </summary>
        Info = 2,

        /// <summary>
        /// 报警
        /// </summary>
        Warning = 4,

        /// <summary>
        /// 失败
        /// </summary>
        Error = 6
    }
}
