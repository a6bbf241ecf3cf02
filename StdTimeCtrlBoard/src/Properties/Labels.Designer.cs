namespace StdTimeCtrlBoard.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Labels
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Labels()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("StdTimeCtrlBoard.Properties.Labels", typeof(Labels).Assembly);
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
        
        internal static string ButtonCloseTitle
        {
            get
            {
                return ResourceManager.GetString("ButtonCloseTitle", resourceCulture);
            }
        }
        
        internal static string ButtonReadVersionTitle
        {
            get
            {
                return ResourceManager.GetString("ButtonReadVersionTitle", resourceCulture);
            }
        }

        internal static string ChannelOneTitle
        {
            get
            {
                return ResourceManager.GetString("ChannelOneTitle", resourceCulture);
            }
        }
        
        internal static string ChannelTitle
        {
            get
            {
                return ResourceManager.GetString("ChannelTitle", resourceCulture);
            }
        }
        
        internal static string ChannelTwoTitle
        {
            get
            {
                return ResourceManager.GetString("ChannelTwoTitle", resourceCulture);
            }
        }
        
        internal static string CheckAllTitle
        {
            get
            {
                return ResourceManager.GetString("CheckAllTitle", resourceCulture);
            }
        }
        
        internal static string CheckAOCTitle
        {
            get
            {
                return ResourceManager.GetString("CheckAOCTitle", resourceCulture);
            }
        }
        
        internal static string CheckASTTitle
        {
            get
            {
                return ResourceManager.GetString("CheckASTTitle", resourceCulture);
            }
        }
        
        internal static string CheckCLOTitle
        {
            get
            {
                return ResourceManager.GetString("CheckCLOTitle", resourceCulture);
            }
        }
        
        internal static string CheckDISTitle
        {
            get
            {
                return ResourceManager.GetString("CheckDISTitle", resourceCulture);
            }
        }
        
        internal static string CheckMTPTitle
        {
            get
            {
                return ResourceManager.GetString("CheckMTPTitle", resourceCulture);
            }
        }
        
        internal static string CheckSMWTitle
        {
            get
            {
                return ResourceManager.GetString("CheckSMWTitle", resourceCulture);
            }
        }
        
        internal static string DisableCLOTitle
        {
            get
            {
                return ResourceManager.GetString("DisableCLOTitle", resourceCulture);
            }
        }
        
        internal static string DisableMTPTitle
        {
            get
            {
                return ResourceManager.GetString("DisableMTPTitle", resourceCulture);
            }
        }
        
        internal static string EnableCLOTitle
        {
            get
            {
                return ResourceManager.GetString("EnableCLOTitle", resourceCulture);
            }
        }
        
        internal static string Graph1_10VMaxTitle
        {
            get
            {
                return ResourceManager.GetString("Graph1_10VMaxTitle", resourceCulture);
            }
        }
        
        internal static string Graph1_10VMinTitle
        {
            get
            {
                return ResourceManager.GetString("Graph1_10VMinTitle", resourceCulture);
            }
        }
        
        internal static string GraphDisableTitle
        {
            get
            {
                return ResourceManager.GetString("GraphDisableTitle", resourceCulture);
            }
        }
        
        internal static string GraphEnableTitle
        {
            get
            {
                return ResourceManager.GetString("GraphEnableTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfALLFiveTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfALLFiveTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfALLFourTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfALLFourTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfALLOneTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfALLOneTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfALLThreeTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfALLThreeTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfALLTwoTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfALLTwoTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfLocationTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfLocationTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfStarttimeTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfStarttimeTitle", resourceCulture);
            }
        }
        
        internal static string GraphHalfStoptimeTitle
        {
            get
            {
                return ResourceManager.GetString("GraphHalfStoptimeTitle", resourceCulture);
            }
        }
        
        internal static string GraphOverrideTitle
        {
            get
            {
                return ResourceManager.GetString("GraphOverrideTitle", resourceCulture);
            }
        }
        
        internal static string LBLAOCTitle
        {
            get
            {
                return ResourceManager.GetString("LBLAOCTitle", resourceCulture);
            }
        }
        
        internal static string LBLASTTitle
        {
            get
            {
                return ResourceManager.GetString("LBLASTTitle", resourceCulture);
            }
        }
        
        internal static string LBLCLOTitle
        {
            get
            {
                return ResourceManager.GetString("LBLCLOTitle", resourceCulture);
            }
        }
        
        internal static string LBLDISTitle
        {
            get
            {
                return ResourceManager.GetString("LBLDISTitle", resourceCulture);
            }
        }
        
        internal static string LBLMTPTitle
        {
            get
            {
                return ResourceManager.GetString("LBLMTPTitle", resourceCulture);
            }
        }
        
        internal static string LBLPWMTitle
        {
            get
            {
                return ResourceManager.GetString("LBLPWMTitle", resourceCulture);
            }
        }
        
        internal static string LBLSMWTitle
        {
            get
            {
                return ResourceManager.GetString("LBLSMWTitle", resourceCulture);
            }
        }
        
        internal static string MainTitle
        {
            get
            {
                return ResourceManager.GetString("MainTitle", resourceCulture);
            }
        }
        
        internal static string PortNameSetUpTitle
        {
            get
            {
                return ResourceManager.GetString("PortNameSetUpTitle", resourceCulture);
            }
        }
        
        internal static string PortNameTitle
        {
            get
            {
                return ResourceManager.GetString("PortNameTitle", resourceCulture);
            }
        }
        
        internal static string RadioDIS1_10VTitle
        {
            get
            {
                return ResourceManager.GetString("RadioDIS1_10VTitle", resourceCulture);
            }
        }
        
        internal static string RadioDISIDTBTitle
        {
            get
            {
                return ResourceManager.GetString("RadioDISIDTBTitle", resourceCulture);
            }
        }
        
        internal static string RadioDISIDTitle
        {
            get
            {
                return ResourceManager.GetString("RadioDISIDTitle", resourceCulture);
            }
        }
        
        internal static string RadioDISNoDimmingTitle
        {
            get
            {
                return ResourceManager.GetString("RadioDISNoDimmingTitle", resourceCulture);
            }
        }
        
        internal static string RadioDISPWMTitle
        {
            get
            {
                return ResourceManager.GetString("RadioDISPWMTitle", resourceCulture);
            }
        }
        
        internal static string SoftwareversionTitle
        {
            get
            {
                return ResourceManager.GetString("SoftwareversionTitle", resourceCulture);
            }
        }
        
        internal static string ToolButtonAboutUsTitle
        {
            get
            {
                return ResourceManager.GetString("ToolButtonAboutUsTitle", resourceCulture);
            }
        }
        
        internal static string ToolButtonFUTitle
        {
            get
            {
                return ResourceManager.GetString("ToolButtonFUTitle", resourceCulture);
            }
        }
        
        internal static string ToolButtonLoadTitle
        {
            get
            {
                return ResourceManager.GetString("ToolButtonLoadTitle", resourceCulture);
            }
        }
        
        internal static string ToolButtonPortSetTitle
        {
            get
            {
                return ResourceManager.GetString("ToolButtonPortSetTitle", resourceCulture);
            }
        }
        
        internal static string ToolButtonProgramTitle
        {
            get
            {
                return ResourceManager.GetString("ToolButtonProgramTitle", resourceCulture);
            }
        }
        
        internal static string ToolButtonReadTitle
        {
            get
            {
                return ResourceManager.GetString("ToolButtonReadTitle", resourceCulture);
            }
        }
        
        internal static string ToolButtonSaveTitle
        {
            get
            {
                return ResourceManager.GetString("ToolButtonSaveTitle", resourceCulture);
            }
        }
        
        internal static string TPCLOTitle
        {
            get
            {
                return ResourceManager.GetString("TPCLOTitle", resourceCulture);
            }
        }
        
        internal static string TPConfigureTitle
        {
            get
            {
                return ResourceManager.GetString("TPConfigureTitle", resourceCulture);
            }
        }
        
        internal static string TXTAOCTitle
        {
            get
            {
                return ResourceManager.GetString("TXTAOCTitle", resourceCulture);
            }
        }
        
        internal static string TXTASTTitle
        {
            get
            {
                return ResourceManager.GetString("TXTASTTitle", resourceCulture);
            }
        }
        
        internal static string TXTMTPLevelTitle
        {
            get
            {
                return ResourceManager.GetString("TXTMTPLevelTitle", resourceCulture);
            }
        }
        
        internal static string TXTMTPMaxTitle
        {
            get
            {
                return ResourceManager.GetString("TXTMTPMaxTitle", resourceCulture);
            }
        }
        
        internal static string TXTMTPWarnTitle
        {
            get
            {
                return ResourceManager.GetString("TXTMTPWarnTitle", resourceCulture);
            }
        }
        
        internal static string TXTPWMTitle
        {
            get
            {
                return ResourceManager.GetString("TXTPWMTitle", resourceCulture);
            }
        }
        
        internal static string TXTSMWTitle
        {
            get
            {
                return ResourceManager.GetString("TXTSMWTitle", resourceCulture);
            }
        }
        
        internal static string UnitAOCTitle
        {
            get
            {
                return ResourceManager.GetString("UnitAOCTitle", resourceCulture);
            }
        }
        
        internal static string UnitASTTitle
        {
            get
            {
                return ResourceManager.GetString("UnitASTTitle", resourceCulture);
            }
        }
        
        internal static string UnitSMWTitle
        {
            get
            {
                return ResourceManager.GetString("UnitSMWTitle", resourceCulture);
            }
        }
    }
}
