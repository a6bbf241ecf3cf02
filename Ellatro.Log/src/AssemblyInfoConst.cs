using System.Runtime.CompilerServices;
using System.Security;
/// <summary>
/// Internal, so only code in this assembly can refer to these constants.
/// </summary>
internal static class AssemblyInfoConst
{
    public const string Company = "Example Automation Co., Ltd.";

    public const string Copyright = "版权所有 (C) Example Automation Co., Ltd. 2009";

    public const string ProductName = "小神探设备管理信息平台";

    public const string ProductVersion = "1.0.3.100421";

    public const string Version_SampleServer = "1.0.2.100122";

    public const string Version_SampleStation = "1.0.2.100122";

    public const string Version_WatchDog = "1.0.1.091117";

    public const string Version_CompressData = "1.0.2.100122";

    public const string Version_XSTComm = "1.0.3.100202";

    public const string Version_Analysis = "0.0.2.100902";

    public const string Version_Common = "0.0.2.100910";
}
