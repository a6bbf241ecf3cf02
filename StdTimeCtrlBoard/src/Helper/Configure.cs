/*
 * Reads and writes the program's XML settings file, Configure.dat, which lives in a TimeControl
 * folder under the user's profile and is seeded by copying a template from the application's base
 * directory. Every public reader or writer starts with OpenXML, which resolves the path, loosens
 * the file's access rights and loads the document. If loading fails, OpenXML replaces the file
 * with a fresh template copy and loads again. Readers turn element attributes and inner text into
 * small data classes such as ModuleConfig, DISLocation, NTC and SerialPort; writers change
 * attributes or text in the loaded document and save it whole. The Path property set by OpenXML is
 * shared state that later Save calls reuse, so OpenXML must run first in each operation.
 */
using Ellatro.Common20;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace StdTimeCtrlBoard.Helper
{
    /// <summary>
    /// 程序配置信息
    /// </summary>
    public class Configure
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        private string Path { get; set; }
        /// <summary>
        /// 配置文件名称
        /// </summary>
        private string FileName
        {
            get
            {
                // Only the bare file name; ConfigFilePath builds the full location from the same
                // literal.
                return "Configure.dat";
            }
        }


        /// <summary>
        /// 修改只读文件
        /// </summary>
        /// <param name="filePath"></param>
        private void AddAccessRult(string filePath)
        {
            // Reads the file's current ACL, adds an allow rule giving the built-in Users group
            // Modify rights, and writes the ACL back. OpenXML swallows any exception from this
            // method, so lacking the right to change permissions does not stop loading.
            FileSecurity fileSecurity = System.IO.File.GetAccessControl(filePath);
            fileSecurity.AddAccessRule( 
                        new FileSystemAccessRule(
                         new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.Modify, AccessControlType.Allow));//本机用户可改写, 不给改权限
            File.SetAccessControl(filePath, fileSecurity);
        }

        /// <summary>
        /// 打开该配置文件
        /// </summary>
        /// <returns>配置文件的Xml文档对象</returns>
        private XmlDocument OpenXML()
        {
            // Path is stored on the instance, not in a local, because several callers save to it
            // after this method has returned.
            Path = ConfigFilePath;
            if (string.IsNullOrWhiteSpace(Path))
            {
                Path = Application.StartupPath;
                Path.TrimEnd(new char[] { '\\' });
                Path = Path + "\\" + FileName;
            }

            // A missing file is an error here, and OpenXML never creates one on this path, so
            // SetConfigFile has to have copied the template before the first read or write.
            if (!System.IO.File.Exists(Path))
            {
                throw new Exception("Configure.dat file not exits");
            }

            try
            {
                AddAccessRult(Path);
            }
            catch (Exception)
            {
            }

            XmlDocument xml = new XmlDocument();

            try
            {
                //加载文件
                xml.Load(Path);
            }
            catch (Exception)
            {
                // A file that exists but fails to parse is deleted and replaced. With the file
                // gone, SetConfigFile always copies the template from the base directory. Its
                // boolean result is not checked, so a failed copy shows up as the second Load's
                // exception, which is left to propagate.
                if (System.IO.File.Exists(Path))
                {
                    System.IO.File.Delete(Path);
                }
                SetConfigFile();
                xml.Load(Path);
            }
            return xml;
        }

        /// <summary>
        /// 获取是否是工厂版本
        /// </summary>
        /// <returns></returns>
        public bool GetIsFactoryVersion()
        {
            XmlDocument xml = OpenXML();
            XmlNode node = xml.SelectSingleNode("Root/factoryversion");
            if (node == null)
            {
                throw new Exception("factoryversion node not exist!");
            }
            // The inner text must read "True" or "False" in any letter case for Convert.ToBoolean;
            // other text throws a FormatException.
            return Convert.ToBoolean(GetNodeValue(node));           
        }

        /// <summary>
        /// Used for the module flags: a string must read "true" or "false" ignoring case, otherwise
        /// Convert.ToBoolean throws a FormatException.
        /// </summary>
        private bool ConvertToBoolean(object o)
        {
            return Convert.ToBoolean(o);
        }

        public ModuleConfig GetModuleConfig()
        {
            XmlDocument xml = OpenXML();
            XmlNode node = xml.SelectSingleNode("Root/moduleconfig");
            if (node == null)
            {
                throw new Exception("module config is null");
            }
            // Files without ntcenable are upgraded in place. The attribute is added empty and
            // saved, then set to "false" and saved again, so the read below finds a parseable
            // value and later calls skip this branch.
            if (node.Attributes["ntcenable"] == null)
            {
                XmlAttribute newAtt =  xml.CreateAttribute("ntcenable");
                node.Attributes.Append(newAtt);
                xml.Save(Path);
                node = xml.SelectSingleNode("Root/moduleconfig");
                SetNodeAttributeValue(node, "ntcenable", "false");
                xml.Save(Path);
            }

            // Every attribute read here must be present: GetNodeAttributeValue dereferences the
            // attribute directly, so a missing one ends in a NullReferenceException, not a default
            // value.
            ModuleConfig config = new ModuleConfig()
            {
                AocEnable = ConvertToBoolean(GetNodeAttributeValue(node, "aocenable")),
                AstEnable = ConvertToBoolean(GetNodeAttributeValue(node, "astenable")),
                SmwEnable = ConvertToBoolean(GetNodeAttributeValue(node, "smwenable")),
                MtpEnable = ConvertToBoolean(GetNodeAttributeValue(node, "mtpenable")),
                DisEnable = ConvertToBoolean(GetNodeAttributeValue(node, "disenable")),
                CloEnable = ConvertToBoolean(GetNodeAttributeValue(node, "cloenable")),
                PwmlEnable = ConvertToBoolean(GetNodeAttributeValue(node, "pwmlenable")),
                FtEnable= ConvertToBoolean(GetNodeAttributeValue(node, "ftenable")),
                NtcEnable=ConvertToBoolean(GetNodeAttributeValue(node, "ntcenable"))
            };
            return config;
        }

        /// <summary>
        /// 获取驱动器运行电流
        /// </summary>
        /// <returns></returns>
        public List<DriverCurrent> GetDriverCurrent()
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/drivers/driver");
            List<DriverCurrent> list = new List<DriverCurrent>();
            // Each driver element becomes one DriverCurrent in document order; with no driver
            // elements the list comes back empty. maxaoc and minaoc must be integer text and are
            // taken as they stand, with no check between them.
            foreach (XmlNode node in nodes)
            {
                DriverCurrent current = new DriverCurrent();
                current.Name = GetNodeAttributeValue(node, "name");
                current.SingleChannel = System.Convert.ToBoolean(GetNodeAttributeValue(node, "singlechannel"));
                current.MaxAOC = System.Convert.ToInt32(GetNodeAttributeValue(node, "maxaoc"));
                current.MinAOC = System.Convert.ToInt32(GetNodeAttributeValue(node, "minaoc"));
                // The version is kept as raw text, so any format the file holds passes through
                // unchanged.
                current.DriverVersion = GetNodeAttributeValue(node, "version");
                list.Add(current);
            }
            return list;
        }      

        /// <summary>
        /// 获取经纬度和位置信息
        /// </summary>
        /// <returns></returns>
        public List<DISLocation> GetPosition()
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/locations/location");
            if (nodes == null)
            {
                throw new Exception("location node not exist!");
            }

            List<DISLocation> list = new List<DISLocation>();
            //   第一项是否为用户自定义，如果不是就添加一项用户自定义
            if (nodes.Count == 0 || GetNodeAttributeValue(nodes[0], "name").Trim() != "Customized")
            {
                // Example: if the stored list starts with "Home", the result is [Customized(0, 0,
                // 0), Home, ...]. If the first stored entry is named "Customized", compared after
                // trimming, nothing is prepended and that stored entry is used instead.
                DISLocation tmp = new DISLocation();
                tmp.Name = "Customized";
                tmp.Latitude = 0.00;
                tmp.Longitude = 0.00;
                tmp.Extreme = 0;
                list.Add(tmp);
            }

            foreach (XmlNode node in nodes)
            {
                DISLocation location = new DISLocation();
                location.Name = GetNodeAttributeValue(node, "name");

                // Empty latitude or longitude text reads as 0. Extreme has no such fallback: empty
                // text makes Convert.ToInt16 throw.
                location.Latitude = GetNodeAttributeValue(node, "latitude") == string.Empty ? 0 : Convert.ToDouble(GetNodeAttributeValue(node, "latitude"));
                location.Longitude = GetNodeAttributeValue(node, "longitude") == string.Empty ? 0 : Convert.ToDouble(GetNodeAttributeValue(node, "longitude"));
                location.Extreme = Convert.ToInt16(GetNodeAttributeValue(node, "extreme"));
                list.Add(location);
            }
            return list;
        }

        /// <summary>
        /// 修改指定项的经纬度和位置信息
        /// </summary>
        /// <param name="dis"></param>
        /// <param name="name"></param>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <param name="extreme"></param>
        public void UpdatePosition(DISLocation dis, string name, string longitude, string latitude, string extreme)
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/locations/location");
            // Each stored location is rebuilt and compared with all four fields of dis. Both sides
            // come from parsing the same attribute text, so exact double equality holds for
            // entries the caller got from GetPosition. When longitude is empty, the other three
            // values are not parsed and stay 0.
            foreach (XmlNode node in nodes)
            {
                DISLocation location = new DISLocation();
                location.Name = GetNodeAttributeValue(node, "name");
                if (!string.IsNullOrEmpty(GetNodeAttributeValue(node, "longitude")))
                {
                    location.Longitude = Convert.ToDouble(GetNodeAttributeValue(node, "longitude"));
                    location.Latitude = Convert.ToDouble(GetNodeAttributeValue(node, "latitude"));
                    location.Extreme = Convert.ToInt16(GetNodeAttributeValue(node, "extreme"));
                }

                if (dis.Name == location.Name && dis.Longitude == location.Longitude 
                        && dis.Latitude == location.Latitude && dis.Extreme == location.Extreme)
                {
                    SetNodeAttributeValue(node, "name", name);
                    SetNodeAttributeValue(node, "longitude",longitude);
                    SetNodeAttributeValue(node, "latitude", latitude);
                    SetNodeAttributeValue(node, "extreme", extreme);
                    Path = ConfigFilePath;
                    if (string.IsNullOrWhiteSpace(Path))
                    {
                        Path = Application.StartupPath;
                        Path.TrimEnd(new char[] { '\\' });
                        Path = Path + "\\" + FileName;
                    }
                    xml.Save(Path);
                    return;
                }
            }
        }

        /// <summary>
        /// 删除指定项的经纬度和位置信息
        /// </summary>
        /// <param name="dis"></param>
        public void DeletePosition(DISLocation dis)
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/locations/location");
           
            int index = 0;
            // Only the name is compared, so the first location with that name is removed even if
            // its coordinates differ from those in dis.
            foreach (XmlNode node in nodes)
            {
                DISLocation location = new DISLocation();
                location.Name = GetNodeAttributeValue(node, "name");
                if (dis.Name == location.Name )
                {
                    // The node is removed from the first locations element and the file is saved
                    // at once. Returning right away ends the loop as soon as the document has
                    // changed; a name found nowhere leaves the file untouched.
                    XmlNode xn = xml.SelectNodes("Root/locations")[0];
                    xn.RemoveChild(node);
                    Path = ConfigFilePath;
                    if (string.IsNullOrWhiteSpace(Path))
                    {
                        Path = Application.StartupPath;
                        Path.TrimEnd(new char[] { '\\' });
                        Path = Path + "\\" + FileName;
                    }
                    xml.Save(Path);
                    return;
                }
                index++;
            }
        }
        

        /// <summary>
        /// 设置经纬度和位置信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <param name="extreme"></param>
        public void SetPosition(string name, string longitude, string latitude, string extreme)
        {

            XmlDocument xml = OpenXML();
            // The node list indexer yields null when no locations element exists, and the check
            // below turns that into an exception.
            XmlNode root = xml.SelectNodes("Root/locations")[0];
            if (root == null)
            {
                throw new Exception("location node not exist!");
            }

            // A new location is always appended at the end, even if one with the same name already
            // exists. Its strings are stored unparsed, so GetPosition later reads empty
            // coordinates as 0 and throws on non-numeric ones.
            XmlElement node = xml.CreateElement("location");

            node.SetAttribute("name", name);
            node.SetAttribute("longitude", longitude);
            node.SetAttribute("latitude", latitude);
            node.SetAttribute("extreme", extreme);
            root.AppendChild(node);

            Path = ConfigFilePath;
            if (string.IsNullOrWhiteSpace(Path))
            {
                Path = Application.StartupPath;
                Path.TrimEnd(new char[] { '\\' });
                Path = Path + "\\" + FileName;
            }
            xml.Save(Path);
             
        }

        /// <summary>
        /// 获取mtp和dis最大最小值
        /// </summary>
        /// <returns></returns>
        public List<NTC> GetNTC()
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/ntcs/ntc");
            List<NTC> list = new List<NTC>();
            // Each ntc reads its own children by relative XPath, so a missing mtpwarm, mtpmax or
            // mtpdimlevel just leaves that property null. Each child that is present needs integer
            // min and max attributes plus integer inner text, which becomes DefaultValue.
            foreach (XmlNode node in nodes)
            {
                NTC ntc = new NTC();
                ntc.Name = GetNodeAttributeValue(node, "name");
                ntc.Interval = Convert.ToInt32(GetNodeAttributeValue(node, "interval"));
                //获取mtpwarm
                XmlNode xmlMtpWarm = node.SelectSingleNode("mtpwarm");
                if (xmlMtpWarm != null)
                {
                    MTP mtp = new MTP();
                    mtp.Min = Convert.ToInt32(GetNodeAttributeValue(xmlMtpWarm, "min"));
                    mtp.Max = Convert.ToInt32(GetNodeAttributeValue(xmlMtpWarm, "max"));
                    mtp.DefaultValue = Convert.ToInt32(GetNodeValue(xmlMtpWarm));
                    ntc.MtpWarm = mtp;
                }

                //获取mtpMax
                XmlNode xmlMtpMax = node.SelectSingleNode("mtpmax");
                if (xmlMtpMax != null)
                {
                    MTP mtp = new MTP();
                    mtp.Min = Convert.ToInt32(GetNodeAttributeValue(xmlMtpMax, "min"));
                    mtp.Max = Convert.ToInt32(GetNodeAttributeValue(xmlMtpMax, "max"));
                    mtp.DefaultValue = Convert.ToInt32(GetNodeValue(xmlMtpMax));
                    ntc.MtpMax = mtp;
                }

                //获取mtpDimLevel
                XmlNode xmlMtpDimLevel = node.SelectSingleNode("mtpdimlevel");
                if (xmlMtpDimLevel != null)
                {
                    MTP mtp = new MTP();
                    mtp.Min = Convert.ToInt32(GetNodeAttributeValue(xmlMtpDimLevel, "min"));
                    mtp.Max = Convert.ToInt32(GetNodeAttributeValue(xmlMtpDimLevel, "max"));
                    mtp.DefaultValue = Convert.ToInt32(GetNodeValue(xmlMtpDimLevel));
                    ntc.MtpDimLevel = mtp;
                }
                list.Add(ntc);
            }
            return list;
        }
        /// <summary>
        /// 获取mtp和dis最大最小值
        /// </summary>
        /// <returns></returns>
        public List<NTC> GetNTCNew()
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/ntcs/ntc");
            List<NTC> list = new List<NTC>();

            // m and n count ntc elements in document order and index into document-wide lists of
            // mtpwarm, mtpmax and mtpdimlevel elements, so the i-th ntc is paired with the i-th
            // child of each kind. The pairing is right only when every ntc has exactly one child
            // of each kind.
            int m = 0;
            int n = 0;

            foreach (XmlNode node in nodes)
            {
                // Entries without a val attribute are upgraded in place for two known names. For
                // each, val is added and saved, then set, and the n-th mtpwarm and mtpmax get
                // fixed min, max and default text before another save; mtpdimlevel is left as it
                // is.
                if (node.Attributes["val"] == null)
                {
                    if (GetNodeAttributeValue(node, "name") == "NTC1-10k")
                    {
                        XmlAttribute newAtt = xml.CreateAttribute("val");
                        node.Attributes.Append(newAtt);
                        xml.Save(Path);
                        nodes = xml.SelectNodes("Root/ntcs/ntc");
                        SetNodeAttributeValue(node, "val", "NCP18XH103F03RB");

                        XmlNodeList nodesWarm = xml.SelectNodes("Root/ntcs/ntc/mtpwarm");
                        if (nodesWarm != null)
                        {
                            SetNodeAttributeValue(nodesWarm[n], "min", "531");
                            SetNodeAttributeValue(nodesWarm[n], "max", "4161");
                            nodesWarm[n].InnerText = "650";
                        }

                        XmlNodeList nodesMax = xml.SelectNodes("Root/ntcs/ntc/mtpmax");
                        if (nodesMax != null)
                        {
                            SetNodeAttributeValue(nodesMax[n], "min", "531");
                            SetNodeAttributeValue(nodesMax[n], "max", "4161");
                            nodesMax[n].InnerText = "3900";
                        }

                        xml.Save(Path);
                    }

                    // An ntc without val under any other name is not upgraded, so the second loop
                    // fails when it reads the missing val.
                    if (GetNodeAttributeValue(node, "name") == "NTC1-15k")
                    {
                        XmlAttribute newAtt = xml.CreateAttribute("val");
                        node.Attributes.Append(newAtt);
                        xml.Save(Path);
                        nodes = xml.SelectNodes("Root/ntcs/ntc");
                        SetNodeAttributeValue(node, "val", "NCP15XW153E03RB");

                        XmlNodeList nodesWarm = xml.SelectNodes("Root/ntcs/ntc/mtpwarm");
                        if (nodesWarm != null)
                        {
                            SetNodeAttributeValue(nodesWarm[n], "min", "511");
                            SetNodeAttributeValue(nodesWarm[n], "max", "5382");
                            nodesWarm[n].InnerText = "800";
                        }

                        XmlNodeList nodesMax = xml.SelectNodes("Root/ntcs/ntc/mtpmax");
                        if (nodesMax != null)
                        {
                            SetNodeAttributeValue(nodesMax[n], "min", "511");
                            SetNodeAttributeValue(nodesMax[n], "max", "5382");
                            nodesMax[n].InnerText = "5000";
                        }

                        xml.Save(Path);
                    }

                   
                }
                n++;
            }

            foreach (XmlNode node in nodes)
            {
                NTC ntc = new NTC();
                // Display names combine both attributes: name A with val B gives "A [B]". SetNTC
                // rebuilds the same form to find its target, so it expects names taken from this
                // list.
                ntc.Name = GetNodeAttributeValue(node, "name") + " [" + GetNodeAttributeValue(node, "val") + "]";                
                ntc.Interval = Convert.ToInt32(GetNodeAttributeValue(node, "interval"));
                //获取mtpwarm
                XmlNodeList nodesWarm = xml.SelectNodes("Root/ntcs/ntc/mtpwarm");
                if (nodesWarm != null)
                {
                    MTP mtp = new MTP();
                    mtp.Min = Convert.ToInt32(GetNodeAttributeValue(nodesWarm[m], "min"));
                    mtp.Max = Convert.ToInt32(GetNodeAttributeValue(nodesWarm[m], "max"));
                    mtp.DefaultValue = Convert.ToInt32(GetNodeValue(nodesWarm[m]));
                    ntc.MtpWarm = mtp;
                }

                //获取mtpMax
                XmlNodeList nodesMax= xml.SelectNodes("Root/ntcs/ntc/mtpmax");
                if (nodesMax != null)
                {
                    MTP mtp = new MTP();
                    mtp.Min = Convert.ToInt32(GetNodeAttributeValue(nodesMax[m], "min"));
                    mtp.Max = Convert.ToInt32(GetNodeAttributeValue(nodesMax[m], "max"));
                    mtp.DefaultValue = Convert.ToInt32(GetNodeValue(nodesMax[m]));
                    ntc.MtpMax = mtp;
                }

                //获取mtpDimLevel
                XmlNodeList nodesDimLevel = xml.SelectNodes("Root/ntcs/ntc/mtpdimlevel");
                if (nodesDimLevel != null)
                {
                    MTP mtp = new MTP();
                    mtp.Min = Convert.ToInt32(GetNodeAttributeValue(nodesDimLevel[m], "min"));
                    mtp.Max = Convert.ToInt32(GetNodeAttributeValue(nodesDimLevel[m], "max"));
                    mtp.DefaultValue = Convert.ToInt32(GetNodeValue(nodesDimLevel[m]));
                    ntc.MtpDimLevel = mtp;
                }
                list.Add(ntc);
                m++;
            }
            return list;
        }

        /// <summary>
        /// 更新NTC配置文件
        /// </summary>
        /// <param name="rntc"></param>
        public void SetNTC(NTC rntc)
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/ntcs/ntc");
            int m = 0;
            // Finds the ntc whose "name [val]" form equals rntc.Name. Every ntc reached before the
            // match is also read for val, so each needs that attribute. m is that ntc's position
            // and indexes the document-wide child lists, as in GetNTCNew.
            foreach (XmlNode node in nodes)
            {
                NTC ntc = new NTC();
                ntc.Name = GetNodeAttributeValue(node, "name") + " [" + GetNodeAttributeValue(node, "val")+"]";

                if (rntc.Name == ntc.Name)
                {
                    ntc.Interval = Convert.ToInt32(GetNodeAttributeValue(node, "interval"));
                    //获取mtpwarm
                    XmlNodeList nodesWarm = xml.SelectNodes("Root/ntcs/ntc/mtpwarm");
                    if (nodesWarm != null)
                    {                        
                        // Only the three defaults are written back; min, max and interval in the
                        // file stay unchanged, and values outside min to max are written as given.
                        // All three MTP members of rntc must be non-null.
                        nodesWarm[m].InnerText = rntc.MtpWarm.DefaultValue.ToString();
                    }

                    //获取mtpMax
                    XmlNodeList nodesMax = xml.SelectNodes("Root/ntcs/ntc/mtpmax");
                    if (nodesMax != null)
                    {
                       nodesMax[m].InnerText = rntc.MtpMax.DefaultValue.ToString();
                    }

                    //获取mtpDimLevel
                    XmlNodeList nodesDimLevel = xml.SelectNodes("Root/ntcs/ntc/mtpdimlevel");
                    if (nodesDimLevel != null)
                    {                        
                        nodesDimLevel[m].InnerText = rntc.MtpDimLevel.DefaultValue.ToString();
                    }

                    Path = ConfigFilePath;
                    if (string.IsNullOrWhiteSpace(Path))
                    {
                        Path = Application.StartupPath;
                        Path.TrimEnd(new char[] { '\\' });
                        Path = Path + "\\" + FileName;
                    }

                    xml.Save(Path);
                    // Only the first match is changed and saved; with no match nothing is written.
                    break;
                }
                m++;
            }
        }

        /// <summary>
        /// 获取NTC温度与AD值对应表
        /// </summary>
        /// <returns></returns>
        public List<NTCTEMP> GetNTCTemp()
        {
            XmlDocument xml = OpenXML();
            XmlNodeList nodes = xml.SelectNodes("Root/ntctemps/ntctemp");
            List<NTCTEMP> list = new List<NTCTEMP>();

            // num counts mtpwarm points read across all ntctemp elements, and m is the 1-based
            // position of the current element. The inner loop stops once the running total reaches
            // m × 126.
            int num = 0;
            int m = 1;
            foreach (XmlNode node in nodes)
            {
                NTCTEMP ntctemp = new NTCTEMP();
                ntctemp.Name = GetNodeAttributeValue(node, "name");
                ntctemp.Val = GetNodeAttributeValue(node, "val");
                // tag must be integer text; name and val are kept as raw strings.
                ntctemp.Tag= Convert.ToInt32(GetNodeAttributeValue(node, "tag"));
                //获取mtpwarm
                XmlNodeList nodesWarm = node.SelectNodes("mtpwarm");
                var dat = new List<MTPWARM>();
                if (nodesWarm != null)
                {
                    foreach (XmlNode nn in nodesWarm)
                    {
                        MTPWARM mtp = new MTPWARM();
                        mtp.Ad = Convert.ToDouble(GetNodeAttributeValue(nn, "ad"));
                        mtp.Temp = Convert.ToDouble(GetNodeAttributeValue(nn, "temp"));
                        dat.Add(mtp);
                        num++;
                        // Example: if the first ntctemp lists 126 points, reading stops at num 126
                        // and the second element may read up to 252. If the first lists only 100,
                        // the second may take 152 points.
                        if (m * 126 == num) break;
                    }
                }
                ntctemp.MtpWarm = dat;

                list.Add(ntctemp);
                m++;
            }
            return list;
        }



        /// <summary>
        /// 获取端口配置
        /// </summary>
        /// <returns></returns>
        public SerialPort GetPortConfig()
        {
            XmlDocument xml = OpenXML();

            XmlNode node = xml.SelectSingleNode("Root/portconfig");
            // A missing portconfig element returns null instead of throwing. The SerialPort is
            // only constructed and configured here, not opened.
            if (node != null)
            {
                return new SerialPort()
                {
                    PortName = GetNodeAttributeValue(node, "portname"),
                    Parity = (Parity)System.Convert.ToInt32(GetNodeAttributeValue(node, "parity")),
                    BaudRate = System.Convert.ToInt32(GetNodeAttributeValue(node, "baudrate")),
                    DataBits = System.Convert.ToInt32(GetNodeAttributeValue(node, "databits")),
                    StopBits = (StopBits)System.Convert.ToInt32(GetNodeAttributeValue(node, "stopbits"))
                };
            }
            return null;
        }

        /// <summary>
        /// 保存端口配置
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="parity">校验位</param>
        /// <param name="baudRate">比特率</param>
        /// <param name="dataBits">数据位</param>
        /// <param name="stopBits">停止位</param>
        public void SavePortConfig(string portName, int parity, int baudRate, int dataBits, int stopBits)
        {
            XmlDocument xml = OpenXML();

            XmlNode node = xml.SelectSingleNode("Root/portconfig");
            // Each attribute must already exist on the element, because SetNodeAttributeValue does
            // not create missing ones. The integers are written as plain text, so GetPortConfig
            // can cast them back.
            if (node != null)
            {
                SetNodeAttributeValue(node, "portname", portName);
                SetNodeAttributeValue(node, "parity", parity.ToString());

                SetNodeAttributeValue(node, "baudrate", baudRate.ToString());
                SetNodeAttributeValue(node, "databits", dataBits.ToString());
                SetNodeAttributeValue(node, "stopbits", stopBits.ToString());
            }
            // Saves to the Path that OpenXML set at the start of this call.
            xml.Save(Path);
        }

        /// <summary>
        /// 保存模块配置
        /// </summary>
        /// <param name="config">模块配置</param>
        public void SaveModuleConfig(ModuleConfig config)
        {
            XmlDocument xml = OpenXML();

            XmlNode node = xml.SelectSingleNode("Root/moduleconfig");
            if (node != null)
            {
                // bool.ToString writes "True" or "False", and ConvertToBoolean in GetModuleConfig
                // reads either back regardless of case.
                SetNodeAttributeValue(node, "aocenable", config.AocEnable.ToString());
                SetNodeAttributeValue(node, "astenable", config.AstEnable.ToString());
                SetNodeAttributeValue(node, "smwenable", config.SmwEnable.ToString());
                SetNodeAttributeValue(node, "mtpenable", config.MtpEnable.ToString());
                SetNodeAttributeValue(node, "disenable", config.DisEnable.ToString());
                SetNodeAttributeValue(node, "cloenable", config.CloEnable.ToString());
                SetNodeAttributeValue(node, "ftenable", config.FtEnable.ToString());
                SetNodeAttributeValue(node, "ntcenable", config.NtcEnable.ToString());
            }
            xml.Save(Path);
        }

        #region private set or get config value


        /// <summary>
        /// 获取节点的信息
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetNodeValue(XmlNode node)
        {
            // InnerText joins the text of all descendants, so an element read as a number must
            // hold only that number.
            return node.InnerText;
        }


        /// <summary>
        /// 获取属性信息
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attKey">属性Key</param>
        /// <returns></returns>
        private string GetNodeAttributeValue(XmlNode node, string attKey)
        {
            // The message below appears only for a node with no attribute collection, such as a
            // text node. An element that lacks just the named attribute makes the indexer return
            // null, and reading Value then throws a NullReferenceException. Attribute names match
            // case-sensitively.
            XmlAttributeCollection xmlAtts = node.Attributes;

            if (xmlAtts == null)
            {
                throw new Exception(attKey + "attribute is null");
            }

            return xmlAtts[attKey].Value;
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attKey"></param>
        /// <param name="value"></param>
        private void SetNodeAttributeValue(XmlNode node, string attKey, string value)
        {
            // Like the getter, this only changes an existing attribute. Callers that may meet a
            // missing one, such as GetModuleConfig and GetNTCNew, first create it with
            // CreateAttribute.
            XmlAttributeCollection xmlAtts = node.Attributes;

            if (xmlAtts == null)
            {
                throw new Exception(attKey + "attribute is null");
            }
            xmlAtts[attKey].Value = value;
        }



        #endregion

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string ConfigFilePath
        {
            get
            {
                string timeControlPath = TimeControlPath;
                // The result is always TimeControl\Configure.dat under the base folder chosen by
                // TimeControlPath, wherever the executable itself lives.
                string configFilePath = System.IO.Path.Combine(timeControlPath, "Configure.dat");
                return configFilePath;
            }
        }

        /// <summary>
        /// 配置文件夹
        /// </summary>
        private static string TimeControlPath
        {
            get
            {
                // Recomputed on every access. When the profile folder does not exist, the Personal
                // folder is used as the base instead. The folder is not created here;
                // SetConfigFile does that.
                string basePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                if (!Directory.Exists(basePath))
                {
                    basePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                string timeControlPath = System.IO.Path.Combine(basePath, "TimeControl");
                return timeControlPath;
            }
        }

        /// <summary>
        /// 更新程序目标下的config文件
        /// </summary>
        public bool SetConfigFile()
        {
            try
            {
                string basePath = TimeControlPath;
                // The folder is created on first use, because File.Copy below needs the target
                // directory to exist.
                if (!Directory.Exists(basePath))
                {
                    Directory.CreateDirectory(basePath);
                }

                // The source is the template next to the running program; the target is the
                // per-user copy that OpenXML reads.
                string dllPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configure.dat");
                string path = ConfigFilePath;

                // A missing user copy is always copied. Otherwise the template's last-write time
                // is compared with the copy's creation time.
                if (!File.Exists(path))
                {
                    File.Copy(dllPath, path, true);
                }
                else
                {
                    DateTime dateLocal = File.GetCreationTime(path);
                    DateTime dateServer = File.GetLastWriteTime(dllPath);

                    // Example: the template was written at T2 and the copy was created at T1,
                    // earlier than T2. The copy is replaced and its creation time set to T2. On
                    // the next call T2 > T2 is false, so the file is kept with any edits made
                    // since then.
                    if (dateServer > dateLocal)
                    {
                        File.Copy(dllPath, path, true);
                        File.SetCreationTime(path, dateServer);

                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing template or no write access, is logged and
                // reported as false instead of thrown.
                TraceUtils.Info("Copy configure.dat error:" + ex);
                return false;
            }
        }

    }
    /// <summary>
    /// 经纬度和位置信息
    /// </summary>
    public class DISLocation
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 地磁极
        /// </summary>
        public short Extreme { get; set; }
    }
    /// <summary>
    /// 驱动器运行电流
    /// </summary>
    public class DriverCurrent
    {
        /// <summary>
        /// 驱动器名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 是否为串联
        /// </summary>
        public bool SingleChannel { get; set; }
        /// <summary>
        /// LAS头的最大电流
        /// </summary>
        public int MaxAOC { get; set; }
        /// <summary>
        /// LAS头的最小电流
        /// </summary>
        public int MinAOC { get; set; }

        /// <summary>
        /// 驱动器版本
        /// </summary>
        public string DriverVersion { get; set; }
    }
    /// <summary>
    /// mtp和dis最大最小值
    /// </summary>
    public class NTC
    {
        /// <summary>
        /// NTC名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 数据读取间隔
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// mtp预热
        /// </summary>
        public MTP MtpWarm { get; set; }
        /// <summary>
        /// mtp最大量
        /// </summary>
        public MTP MtpMax { get; set; }
        /// <summary>
        /// mtp调光等级
        /// </summary>
        public MTP MtpDimLevel { get; set; }
    }

    /// <summary>
    /// One entry of the temperature table read by GetNTCTemp. Name and Val hold the raw attribute
    /// text, while Tag must parse as an integer.
    /// </summary>
    public class NTCTEMP
    {
        /// <summary>
        /// NAME
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Val
        /// </summary>
        public string Val { get; set; }

        /// <summary>
        /// TAG
        /// </summary>
        public int Tag { get; set; }

        /// <summary>
        /// Points taken from the entry's mtpwarm children, limited by the running count in
        /// GetNTCTemp, so an entry may hold fewer points than the file lists.
        /// </summary>
        public List<MTPWARM> MtpWarm { get; set; }
    }

    public class MTPWARM
    {
        /// <summary>
        /// 温度
        /// </summary>
        public double Temp { get; set; }

        /// <summary>
        /// AD值
        /// </summary>
        public double Ad { get; set; }
    }

    /// <summary>
    /// mtp预热、mtp最大量、调光等级
    /// </summary>
    public class MTP
    {
        /// <summary>
        /// 最小值
        /// </summary>
        public int Min { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public int Max { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public int DefaultValue { get; set; }
    }

    /// <summary>
    /// 模块配置
    /// </summary>
    public class ModuleConfig
    {
        /// <summary>
        /// AOC模块功能开关
        /// </summary>
        public bool AocEnable { get; set; }
        /// <summary>
        /// AST模块功能开关
        /// </summary>
        public bool AstEnable { get; set; }


        /// <summary>
        /// SMW模块功能开关
        /// </summary>
        public bool SmwEnable { get; set; }

        /// <summary>
        /// MTP模块功能开关
        /// </summary>
        public bool MtpEnable { get; set; }

        /// <summary>
        /// DIS模块功能开关
        /// </summary>
        public bool DisEnable { get; set; }

        /// <summary>
        /// Clo模块功能开关
        /// </summary>
        public bool CloEnable { get; set; }

        /// <summary>
        /// PWML模块功能开关
        /// </summary>
        public bool PwmlEnable { get; set; }

        /// <summary>
        /// 分厂测试源
        /// </summary>
        public bool FtEnable { get; set; }

        /// <summary>
        /// NTC模块功能开关
        /// </summary>
        public bool NtcEnable { get; set; }
    }
}
