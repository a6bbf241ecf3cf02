namespace StdTimeCtrlBoard.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageTips
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageTips()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("StdTimeCtrlBoard.Properties.MessageTips", typeof(MessageTips).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static string DimLevelFormEmergencyModeLevel
        {
            get
            {
                return ResourceManager.GetString("DimLevelFormEmergencyModeLevel", resourceCulture);
            }
        }
        
        internal static string DimLevelFormPMaxMsg
        {
            get
            {
                return ResourceManager.GetString("DimLevelFormPMaxMsg", resourceCulture);
            }
        }
        
        internal static string DimLevelFormPMinMsg
        {
            get
            {
                return ResourceManager.GetString("DimLevelFormPMinMsg", resourceCulture);
            }
        }
        
        internal static string DimLevelFormVMaxMsg
        {
            get
            {
                return ResourceManager.GetString("DimLevelFormVMaxMsg", resourceCulture);
            }
        }
        
        internal static string DimLevelFormVMinMsg
        {
            get
            {
                return ResourceManager.GetString("DimLevelFormVMinMsg", resourceCulture);
            }
        }
        
        internal static string DriverFormMsg
        {
            get
            {
                return ResourceManager.GetString("DriverFormMsg", resourceCulture);
            }
        }
        
        internal static string HalfFormLocationMsg
        {
            get
            {
                return ResourceManager.GetString("HalfFormLocationMsg", resourceCulture);
            }
        }
        
        internal static string MainAOCRangeMsg
        {
            get
            {
                return ResourceManager.GetString("MainAOCRangeMsg", resourceCulture);
            }
        }
        
        internal static string MainCLOHourMsg
        {
            get
            {
                return ResourceManager.GetString("MainCLOHourMsg", resourceCulture);
            }
        }
        
        internal static string MainCLOMsg
        {
            get
            {
                return ResourceManager.GetString("MainCLOMsg", resourceCulture);
            }
        }
        
        internal static string MainCVSChannelOneMsg
        {
            get
            {
                return ResourceManager.GetString("MainCVSChannelOneMsg", resourceCulture);
            }
        }
        
        internal static string MainCVSChannelTwoMsg
        {
            get
            {
                return ResourceManager.GetString("MainCVSChannelTwoMsg", resourceCulture);
            }
        }
        
        internal static string MainCVSSaveFailMsg
        {
            get
            {
                return ResourceManager.GetString("MainCVSSaveFailMsg", resourceCulture);
            }
        }
        
        internal static string MainCVSSaveSuccessMsg
        {
            get
            {
                return ResourceManager.GetString("MainCVSSaveSuccessMsg", resourceCulture);
            }
        }
        
        internal static string MainConstFailMsg
        {
            get
            {
                return ResourceManager.GetString("MainConstFailMsg", resourceCulture);
            }
        }
        
        internal static string MainConstSuccessMsg
        {
            get
            {
                return ResourceManager.GetString("MainConstSuccessMsg", resourceCulture);
            }
        }
        
        internal static string MainFUMsg
        {
            get
            {
                return ResourceManager.GetString("MainFUMsg", resourceCulture);
            }
        }
        
        internal static string MainLEDMsg
        {
            get
            {
                return ResourceManager.GetString("MainLEDMsg", resourceCulture);
            }
        }
        
        internal static string MainLoadFailMsg
        {
            get
            {
                return ResourceManager.GetString("MainLoadFailMsg", resourceCulture);
            }
        }
        
        internal static string MainLoadSuccessMsg
        {
            get
            {
                return ResourceManager.GetString("MainLoadSuccessMsg", resourceCulture);
            }
        }
        
        internal static string MainNTCMaxMsg
        {
            get
            {
                return ResourceManager.GetString("MainNTCMaxMsg", resourceCulture);
            }
        }
        
        internal static string MainNTCMinMsg
        {
            get
            {
                return ResourceManager.GetString("MainNTCMinMsg", resourceCulture);
            }
        }
        
        internal static string MainNTCMsg
        {
            get
            {
                return ResourceManager.GetString("MainNTCMsg", resourceCulture);
            }
        }
        
        internal static string MainNTCWarnMsg
        {
            get
            {
                return ResourceManager.GetString("MainNTCWarnMsg", resourceCulture);
            }
        }
        
        internal static string MainReadMsg
        {
            get
            {
                return ResourceManager.GetString("MainReadMsg", resourceCulture);
            }
        }
    }
}
