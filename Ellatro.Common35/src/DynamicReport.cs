/*
 * Edits a report definition (RDL) file held in an XmlDocument. The filename constructor loads the
 * file and registers the XPath prefixes. Each method that changes the report finds or creates the
 * section it needs (parameters, data sources, data sets, body items, tables, page header or
 * footer) with prefixed XPath, builds new elements in the report namespace, and saves the whole
 * document back to the same path. Private helpers make bare elements and fixed Style blocks, which
 * the public methods fill and attach. Table work follows a set order: AddTable creates a table
 * with empty column and cell lists, AddTableColumn, AddTableHeaderCell, AddDetailsCell and
 * AddDataSetColumn each append one entry, and RemoveTableColumn clears them. The static
 * CreatNewXML copies a template into a uniquely named temp file and deletes temp files older than
 * an hour.
 */
using System;
using System.Xml;
using System.Web.UI;
using System.IO;
namespace Ellatro.Common35
{
    /// <summary>
    /// Holds one loaded report document. Every instance method reads doc, root or xnm, so the
    /// instance only works after the filename constructor has set them.
    /// </summary>
    public class DynamicReport
    {

        /// <summary>
        /// Set only by the filename constructor; CreateNode and every CreateElement call build
        /// nodes from it, so new nodes belong to this document and can be attached anywhere in it.
        /// </summary>
        public XmlDocument doc;
        /// <summary>
        /// The document element (Report). It is the context node for almost every XPath lookup and
        /// the parent of top-level sections added by the Create*Node helpers.
        /// </summary>
        public XmlNode root;
        /// <summary>
        /// Maps "default" to the report namespace and "rd" to the designer namespace. XPath 1.0 has
        /// no default namespace, so an element query without the "default:" prefix would match
        /// nothing in this document.
        /// </summary>
        public XmlNamespaceManager xnm;
        private float PageHight { get; set; }
        public float ReportHeight { get; set; }
        /// <summary>
        /// Path the document is loaded from and written back to after every change.
        /// </summary>
        public string filename = string.Empty;
        /// <summary>
        /// Namespace URI given to elements built by CreateNode and by the CreateElement calls; it
        /// stays empty when the parameterless constructor is used.
        /// </summary>
        public string ns = string.Empty;
        public string rdns = string.Empty;
        /// <summary>
        /// Running total in cm of image heights, increased by the full AddImage after each image is
        /// added.
        /// </summary>
        private float _top = 0;
        public float reportWidth = 0;
        /// <summary>
        /// Used as the Top of images placed by the three-argument AddImage.
        /// </summary>
        private float top = 2.0F; //默认为2厘米
        /// <summary>
        /// These six settings feed CreatePageHeaderStyleNode and CreatePageFooterStyleNode. The
        /// four-argument SetPageHeader and SetPageFooter overwrite them, so later one-argument
        /// calls on the same instance reuse the last values given.
        /// </summary>
        private string _pageHeaderFontFamily = "Arial";
        private string _pageFooterFontFamily = "宋体";
        private string _pageHeaderFontSize = "10pt";
        private string _pageFooterFontSize = "10pt";
        private string _pageHeaderTextAlign = "Left";
        private string _pageFooterTextAlign = "Center";

        #region 构造函数
        #region #public DynamicReport()
        /// <summary>
        /// Leaves doc, root and xnm null and ns empty; no instance method here works on an object
        /// built this way.
        /// </summary>
        public DynamicReport()
        { }
        #endregion
        #region #public DynamicReport(string filename)
        /// <summary>
        /// Loads the report file at filename and prepares namespace lookups. The file must exist
        /// and be well-formed XML, or Load throws and the instance has no document.
        /// </summary>
        public DynamicReport(string filename)
        {
            // Report-definition namespace. CreateNode and CreateElement use it for every report
            // element, and the "default" prefix below points to it.
            ns = @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
            //rd的命名空间
            rdns = @"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
            // Kept so that each change can be saved back to the file it came from.
            this.filename = filename;
            //初始化XmlDocument中的数据
            doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            doc.XmlResolver = null;
            doc.Load(filename);
            // The report element becomes the starting point for the lookups in every other method.
            root = doc.DocumentElement;
            //创建XmlNamespaceManager，并把rd指向rd命名空间
            xnm = new XmlNamespaceManager(doc.NameTable);
            // Designer elements such as rd:TypeName and rd:UseGenericDesigner live in this
            // namespace.
            xnm.AddNamespace("rd", rdns);
            // Queries write "default:Name" to reach report elements, because unprefixed names in
            // XPath mean "no namespace".
            xnm.AddNamespace("default", ns);
            // Opens a nested scope; the two mappings added above stay visible inside it.
            xnm.PushScope();
        }
        #endregion
        #endregion

        #region 基础方法

        #region 创建节点
        #region #private XmlNode CreateNode(string nodename, string innertext)
        /// <summary>
        /// Creates an element in the report namespace and sets its text, for leaf properties such
        /// as Top or Value. Setting InnerText replaces any children with a single text node.
        /// </summary>
        private XmlNode CreateNode(string nodename, string innertext)
        {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, nodename, ns);
            node.InnerText = innertext;
            return node;
        }
        #endregion
        #region #private XmlNode CreateNode(string nodename, string innertext, string namespase)
        /// <summary>
        /// Same as the two-argument form but with an explicit namespace. Given
        /// "rd:UseGenericDesigner" and the designer URI, it produces an element with prefix rd in
        /// that namespace.
        /// </summary>
        private XmlNode CreateNode(string nodename, string innertext, string namespase)
        {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, nodename, namespase);
            node.InnerText = innertext;
            return node;
        }
        #endregion
        #region #private XmlNode CreateNode(string nodename)
        /// <summary>
        /// Creates an empty report-namespace element for containers that receive children later.
        /// </summary>
        private XmlNode CreateNode(string nodename)
        {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, nodename, ns);
            return node;
        }
        #endregion
        #endregion
        #endregion

        #region 参数操作
        #region #private XmlNode CreateReportParametersNode()创建参数根节点
        /// <summary>
        /// Called only when no ReportParameters node exists. InsertBefore the first child places it
        /// ahead of every other section of Report; if root has no children, FirstChild is null and
        /// InsertBefore appends, which still leaves it first.
        /// </summary>
        private XmlNode CreateReportParametersNode()
        {
            XmlNode node = CreateNode("ReportParameters");
            root.InsertBefore(node, root.FirstChild);
            return node;
        }
        #endregion
        #region #public void AddParamter(string name, string prompt)
        /// <summary>
        /// Adds one String parameter marked Nullable, with the given prompt. Names are not checked
        /// for duplicates, so checking IsParamererExist beforehand keeps Names unique.
        /// </summary>
        public void AddParamter(string name, string prompt)
        {
            //查询根节点下是否存在ReportParameters节点，如果存在，则获取节点，
            //不存在则创建节点并插入根节点下的第一个位置。最后返回ReportParameters节点。
            XmlNode node = root.SelectSingleNode("//default:ReportParameters", xnm) ?? this.CreateReportParametersNode();

            //创建ReportParameter节点
            XmlElement param = doc.CreateElement("ReportParameter", ns);
            // The name is an attribute; type, nullability and prompt are child elements in the
            // report namespace.
            param.SetAttribute("Name", name);
            //创建参数的数据类型
            XmlNode type = doc.CreateNode(XmlNodeType.Element, "DataType", ns);
            type.InnerText = "String";
            param.AppendChild(type);
            //创建参数的空值属性，允许为空
            type = doc.CreateNode(XmlNodeType.Element, "Nullable", ns);
            type.InnerText = "true";
            param.AppendChild(type);
            //创建参数的提示属性
            type = doc.CreateNode(XmlNodeType.Element, "Prompt", ns);
            type.InnerText = prompt;
            param.AppendChild(type);
            // Inserting after the current last child appends, so parameters keep the order in
            // which they were added.
            node.InsertAfter(param, node.LastChild);
            // The file is rewritten immediately, so each parameter costs one full save.
            doc.Save(filename);
        }

        #endregion
        #region #public void AddParamter(string name, string prompt, string strDataType, bool allowBlank)
        /// <summary>
        /// Like the two-argument form, but the data type comes from the caller and AllowBlank is
        /// written instead of Nullable.
        /// </summary>
        public void AddParamter(string name, string prompt, string strDataType, bool allowBlank)
        {
            //查询根节点下是否存在ReportParameters节点，如果存在，则获取节点，
            //不存在则创建节点并插入根节点下的第一个位置。最后返回ReportParameters节点。
            XmlNode node = root.SelectSingleNode("//default:ReportParameters", xnm) ?? this.CreateReportParametersNode();

            //创建ReportParameter节点
            XmlElement param = doc.CreateElement("ReportParameter", ns);
            param.SetAttribute("Name", name);
            //创建参数的数据类型
            XmlNode type = doc.CreateNode(XmlNodeType.Element, "DataType", ns);
            type.InnerText = strDataType;
            param.AppendChild(type);
            // 创建参数的空值属性，允许为空
            type = doc.CreateNode(XmlNodeType.Element, "AllowBlank", ns);
            // Example: allowBlank true gives "True" from ToString, then "true" after ToLower.
            type.InnerText = allowBlank.ToString().ToLower();//架构的布尔值只认小写
            param.AppendChild(type);
            //创建参数的提示属性
            type = doc.CreateNode(XmlNodeType.Element, "Prompt", ns);
            type.InnerText = prompt;
            param.AppendChild(type);
            node.InsertAfter(param, node.LastChild);
            // Saved straight away, like every other method here that changes the document.
            doc.Save(filename);
        }

        #endregion
        #endregion

        #region #private XmlNode CreateDataSourcesNode()创建数据源根节点
        /// <summary>
        /// Called only when no DataSources node exists; the new node goes after everything already
        /// under Report.
        /// </summary>
        private XmlNode CreateDataSourcesNode()
        {
            XmlNode node = CreateNode("DataSources");
            root.InsertAfter(node, root.LastChild);
            return node;
        }
        #endregion
        #region #public void AddDataSource(string name)
        /// <summary>
        /// Adds a DataSource with the given Name whose ConnectionProperties hold DataProvider "SQL"
        /// and an empty ConnectString element.
        /// </summary>
        public void AddDataSource(string name)
        {
            // "//" searches the whole document, so the first DataSources found is reused and a new
            // one is made only when none exists.
            XmlNode mynode = root.SelectSingleNode("//default:DataSources", xnm) ?? this.CreateDataSourcesNode();
            XmlElement datasource = doc.CreateElement("DataSource", ns);
            // No duplicate check: two calls with one name give two DataSource entries.
            datasource.SetAttribute("Name", name);
            XmlNode type = CreateNode("DataProvider");
            type.InnerText = "SQL";
            XmlNode connectstring = CreateNode("ConnectString");
            XmlNode connectionProperties = CreateNode("ConnectionProperties");
            // DataProvider comes before ConnectString because of the append order.
            connectionProperties.AppendChild(type);
            connectionProperties.AppendChild(connectstring);
            datasource.AppendChild(connectionProperties);
            //插入在节点的最后
            mynode.InsertAfter(datasource, mynode.LastChild);
            doc.Save(filename);
        }

        #endregion

        #region #private XmlNode CreateDataSetsNode() 创建数据集节点
        /// <summary>
        /// Called only when no DataSets node exists; appends it at the end of Report.
        /// </summary>
        private XmlNode CreateDataSetsNode()
        {
            XmlNode node = CreateNode("DataSets");
            root.InsertAfter(node, root.LastChild);
            return node;
        }
        #endregion
        #region #private XmlNode CreateDataSetQueryNode(string datasourceName, string commandText)对应于DataSet的Query节点
        /// <summary>
        /// Builds the Query of a DataSet: DataSourceName links it to a DataSource by name,
        /// CommandText holds the query text as given, and rd:UseGenericDesigner is fixed at "true".
        /// An empty commandText still produces a CommandText element.
        /// </summary>
        private XmlNode CreateDataSetQueryNode(string datasourceName, string commandText)
        {
            XmlNode node = CreateNode("Query");
            //创建DataSourceName节点，并赋值
            XmlNode cnode = CreateNode("DataSourceName", datasourceName);
            //创建CommandText节点，并赋值
            XmlNode node1 = CreateNode("CommandText", commandText);
            //创建UseGenericDesigner节点，并赋值
            XmlNode node2 = CreateNode("rd:UseGenericDesigner", "true", rdns);
            //将三个节点添加到Query节点中
            node.AppendChild(cnode);
            node.AppendChild(node1);
            node.AppendChild(node2);
            // The returned Query is detached; AddDataSet appends it to the DataSet.
            return node;
        }
        /// <summary>
        /// Appends a new Fields element to root. AddDataSet then calls AppendChild with it on the
        /// DataSet, which first removes it from root, so it ends up only inside the DataSet.
        /// </summary>
        private XmlNode CreateDataSetFieldsNode() //DataSet的Fields节点
        {
            XmlNode node = CreateNode("Fields");
            root.InsertAfter(node, root.LastChild);
            return node;
        }
        #endregion
        #region #public void AddDataSet(string name, string datasourceName, string tableName)
        /// <summary>
        /// Forwards with an empty CommandText and an empty objectDataSourceType.
        /// </summary>
        public void AddDataSet(string name, string datasourceName, string tableName)
        {
            this.AddDataSet(name, datasourceName, string.Empty, tableName, string.Empty);
        }
        /// <summary>
        /// Appends a DataSet named name with a Query and an empty Fields list to the first DataSets
        /// node, creating DataSets at the end of Report when missing. Fields are filled later by
        /// AddDataSetColumn.
        /// </summary>
        public void AddDataSet(string name, string datasourceName, string commandText, string tableName, string objectDataSourceType)
        {
            // The first DataSets anywhere in the document is reused; only when none exists is one
            // created.
            XmlNode mynode = root.SelectSingleNode("//default:DataSets", xnm) ?? this.CreateDataSetsNode();
            XmlElement myset = doc.CreateElement("DataSet", ns);
            // No duplicate check on Name; the Name is what AddDataSetColumn and
            // RemoveTableColumn(tableName) use to find this DataSet.
            myset.SetAttribute("Name", name);
            //添加DataSet的Query节点
            myset.AppendChild(this.CreateDataSetQueryNode(datasourceName, commandText));
            //添加DataSet的Fields节点
            myset.AppendChild(this.CreateDataSetFieldsNode());

            //插入节点
            mynode.InsertAfter(myset, mynode.LastChild);
            // One save per DataSet added.
            doc.Save(filename);
        }
        #endregion

        #region #private XmlNode CreateBodyNode()创建Body节点
        /// <summary>
        /// Called only when no Body is found; appends Body as the last child of Report.
        /// </summary>
        private XmlNode CreateBodyNode()
        {
            XmlNode node = CreateNode("Body");
            root.AppendChild(node);
            return node;
        }


        #endregion
        #region #private XmlNode CreateReportItemsNode()创建ReportItems节点
        /// <summary>
        /// Every call appends a new ReportItems to Body, so callers reach it only through "??"
        /// after a lookup for an existing ReportItems has failed.
        /// </summary>
        private XmlNode CreateReportItemsNode()
        {
            //查找Report/Body节点，如果为空则创建Body节点
            XmlNode Bnode = root.SelectSingleNode("//default:Report//default:Body", xnm) ?? this.CreateBodyNode();
            //创建ReportItems节点
            XmlNode node = CreateNode("ReportItems");
            // Body is found (or created) first so that ReportItems always has a parent.
            Bnode.AppendChild(node);
            return node;
        }
        #endregion
        #region 图片报表
        #region #private void AddImage(string name, string mimeType, string valueParameter)
        /// <summary>
        /// Places an image with fixed geometry: Top from the top field (2), Left 3.5, Width 7.5 and
        /// Height 4.25, all in cm.
        /// </summary>
        private void AddImage(string name, string mimeType, string valueParameter)
        {
            // Delegates to the full overload, which does the lookup, building and saving.
            this.AddImage(name, mimeType, valueParameter, top, 3.5F, 7.5F, 4.25F);
        }
        #endregion
        #region #private void AddImage(string name, string mimeType, string valueParameter, float top, float left, float width, float height)
        /// <summary>
        /// Appends an Image to the body's first ReportItems, creating it when missing. Sizes are in
        /// cm, and the picture bytes come from a report parameter that holds base64 text.
        /// </summary>
        private void AddImage(string name, string mimeType, string valueParameter, float top, float left, float width, float height)
        {
            //检查ReportItems节点
            XmlNode parent = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm) ?? this.CreateReportItemsNode();
            XmlElement imageNode = doc.CreateElement("Image", ns);
            imageNode.SetAttribute("Name", name);
            XmlNode tmp = CreateNode("Sizing", "AutoSize");
            imageNode.AppendChild(tmp);
            // Numbers become units by concatenation: top 2 gives "2cm", left 3.5 gives "3.5cm".
            tmp = CreateNode("Top", top + "cm");
            imageNode.AppendChild(tmp);
            tmp = CreateNode("Left", left + "cm");
            imageNode.AppendChild(tmp);
            tmp = CreateNode("Width", width + "cm");
            imageNode.AppendChild(tmp);
            tmp = CreateNode("Height", height + "cm");
            imageNode.AppendChild(tmp);

            tmp = CreateNode("MIMEType", mimeType);
            imageNode.AppendChild(tmp);
            // With Source "Database", the Value expression yields the image bytes themselves.
            tmp = CreateNode("Source", "Database");
            imageNode.AppendChild(tmp);
            // Example: valueParameter "Logo" gives
            // "=System.Convert.FromBase64String(Parameters!Logo.Value)"; the parameter must exist
            // under that exact name for the expression to resolve.
            string value = "=System.Convert.FromBase64String(Parameters!" + valueParameter + ".Value)";
            tmp = CreateNode("Value", value);
            imageNode.AppendChild(tmp);
            // Appended after the existing report items, so later items are drawn over earlier ones
            // only by ZIndex, not by order.
            parent.InsertAfter(imageNode, parent.LastChild);
            doc.Save(filename);
            // Only the running total changes here; the next image still uses the top it is given,
            // not this sum.
            this._top += height;
        }
        #endregion

        /// <summary>
        /// Registers a String parameter and then an image that decodes it. The parameter is added
        /// first so that the image expression names an existing parameter; each step saves, so the
        /// file is written twice.
        /// </summary>
        public void AddImageWithParameter(string name, string mimeType, string parameterName, string parameterPrompt)
        {
            this.AddParamter(parameterName, parameterPrompt);
            this.AddImage(name, mimeType, parameterName);
        }

        /// <summary>
        /// Same as above with caller-chosen position and size in cm.
        /// </summary>
        public void AddImageWithParameter(string name, string mimeType, string parameterName, string parameterPrompt, float top, float left, float width, float height)
        {
            // Adds the parameter before the image, for the same reason as in the shorter overload.
            this.AddParamter(parameterName, parameterPrompt);
            this.AddImage(name, mimeType, parameterName, top, left, width, height);
        }
        #endregion

        #region 表格报表批量保存样式
        /// <summary>
        /// Style for a page-wide title: black, 30pt, weight 700, centered, with 2pt padding on
        /// every side. AddMainTitle uses it unchanged.
        /// </summary>
        private XmlNode CreateMainTitleStyleNode()
        {
            XmlNode node = CreateNode("Style");
            node.AppendChild(CreateNode("Color", "Black"));
            node.AppendChild(CreateNode("FontFamily", "宋体"));
            node.AppendChild(CreateNode("FontSize", "30pt"));
            node.AppendChild(CreateNode("FontWeight", "700"));
            node.AppendChild(CreateNode("TextAlign", "Center"));
            node.AppendChild(CreateNode("PaddingLeft", "2pt"));
            node.AppendChild(CreateNode("PaddingRight", "2pt"));
            node.AppendChild(CreateNode("PaddingTop", "2pt"));
            node.AppendChild(CreateNode("PaddingBottom", "2pt"));
            return node;
        }

        /// <summary>
        /// Same layout as the main title but SteelBlue and 20pt. The five-argument
        /// AddTableMainTitle then replaces its FontSize, FontFamily and TextAlign with the caller's
        /// values.
        /// </summary>
        private XmlNode CreateTableMainTitleStyleNode()
        {
            XmlNode node = CreateNode("Style");
            node.AppendChild(CreateNode("Color", "SteelBlue"));
            node.AppendChild(CreateNode("FontFamily", "宋体"));
            node.AppendChild(CreateNode("FontSize", "20pt"));
            node.AppendChild(CreateNode("FontWeight", "700"));
            node.AppendChild(CreateNode("TextAlign", "Center"));
            node.AppendChild(CreateNode("PaddingLeft", "2pt"));
            node.AppendChild(CreateNode("PaddingRight", "2pt"));
            node.AppendChild(CreateNode("PaddingTop", "2pt"));
            node.AppendChild(CreateNode("PaddingBottom", "2pt"));
            return node;
        }

        /// <summary>
        /// SteelBlue, 10pt, weight 100, centered. The five-argument AddTableTitle replaces its
        /// size, family and alignment the same way.
        /// </summary>
        private XmlNode CreateTableTitleStyleNode()
        {
            XmlNode node = CreateNode("Style");
            node.AppendChild(CreateNode("Color", "SteelBlue"));
            node.AppendChild(CreateNode("FontFamily", "宋体"));
            node.AppendChild(CreateNode("FontSize", "10pt"));
            node.AppendChild(CreateNode("FontWeight", "100"));
            node.AppendChild(CreateNode("TextAlign", "Center"));
            node.AppendChild(CreateNode("PaddingLeft", "2pt"));
            node.AppendChild(CreateNode("PaddingRight", "2pt"));
            node.AppendChild(CreateNode("PaddingTop", "2pt"));
            node.AppendChild(CreateNode("PaddingBottom", "2pt"));
            return node;
        }
        #endregion

        #region 创建TextBox节点
        /// <summary>
        /// 功能描述：创建TextBox节点
        /// </summary>
        /// <param name="name">textBox的Name</param>
        /// <param name="value">textbox内容</param>
        /// <param name="style">textbox样式</param>
        /// <returns></returns>
        public XmlNode CreateTextBox(string name, string value, XmlNode style)
        {
            // Builds a detached Textbox with ZIndex 12 and height 1cm; it has no Top or Left, and
            // the caller must insert it.
            XmlElement textBox = doc.CreateElement("Textbox", ns);
            textBox.SetAttribute("Name", name);
            XmlNode tmp = CreateNode("ZIndex", "12");
            textBox.AppendChild(tmp);
            // AppendChild moves style into this textbox, so one Style node can belong to only one
            // textbox; build a fresh one per call.
            textBox.AppendChild(style);
            textBox.AppendChild(CreateNode("CanGrow", "true"));
            // value is written as given, so it can be plain text or an expression starting with
            // "=".
            textBox.AppendChild(CreateNode("Value", value));
            textBox.AppendChild(CreateNode("Height", "1cm"));
            return textBox;
        }
        /// <summary>
        /// Builds a detached Textbox at the given top (in cm) and forces three style properties to
        /// the caller's values before attaching the style.
        /// </summary>
        public XmlNode CreateTextBox(string name, string text, float top, string fontSize, string fontFamily, string textAlighn, XmlNode style)
        {
            XmlElement textBox = doc.CreateElement("Textbox", ns);
            textBox.SetAttribute("Name", name);
            XmlNode tmp = CreateNode("ZIndex", "1");
            textBox.AppendChild(tmp);
            // Example: top 1 gives "1cm"; top 0 gives "0cm".
            textBox.AppendChild(CreateNode("Top", top + "cm"));
            // Each pair is a property name and its new value. For the table main title style,
            // fontSize "14pt" removes the 20pt FontSize and appends FontSize 14pt, so the caller's
            // value wins and the overridden properties move to the end of Style.
            foreach (string[] item in new[] { new[] { "FontSize", fontSize }, new[] { "FontFamily", fontFamily }, new[] { "TextAlign", textAlighn } })
            {
                // The path is relative to style and has one step, so only direct children of Style
                // are matched.
                XmlNode old = style.SelectSingleNode("default:" + item[0], xnm);
                // Removing first prevents two FontSize (or FontFamily, TextAlign) entries in one
                // Style.
                if (old != null) style.RemoveChild(old);
                style.AppendChild(CreateNode(item[0], item[1]));
            }
            // The style is attached only after the overrides, so the textbox gets the final set.
            textBox.AppendChild(style);
            textBox.AppendChild(CreateNode("CanGrow", "true"));
            textBox.AppendChild(CreateNode("Value", text));
            textBox.AppendChild(CreateNode("Height", "1cm"));
            return textBox;
        }
        #endregion

        #region 创建表格方法
        /// <summary>
        /// Returns TableRows holding one TableRow with an empty TableCells and a fixed height of
        /// 0.55873cm. AddTable uses one copy for Details and one for Header, and the cell methods
        /// later fill the TableCells.
        /// </summary>
        private XmlNode CreateTableRowsNode()
        {
            XmlNode trsnode = CreateNode("TableRows");
            XmlNode trnode = CreateNode("TableRow");
            XmlNode tcsnode = CreateNode("TableCells");
            XmlNode tmp = CreateNode("Height", "0.55873cm");
            trnode.AppendChild(tcsnode);
            trnode.AppendChild(tmp);
            trsnode.AppendChild(trnode);
            return trsnode;
        }

        #region #public void AddTable(string name, string dataSetName, float left)
        /// <summary>
        /// Appends an empty Table bound to dataSetName at the given left offset in cm. Columns,
        /// header cells and detail cells are added afterwards, one per call.
        /// </summary>
        public void AddTable(string name, string dataSetName, float left)
        {
            //检查ReportItems节点
            XmlNode parent = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm) ?? this.CreateReportItemsNode();
            //Table节点
            XmlElement tablenode = doc.CreateElement("Table", ns);
            // Lookups by table name use this attribute; it is not checked for duplicates, so
            // IsTableExist can be used first.
            tablenode.SetAttribute("Name", name);
            //DataSetName节点
            XmlNode tmp = CreateNode("DataSetName", dataSetName);
            // Links the table to a DataSet by Name; RemoveTableColumn(tableName) reads this text
            // to find the matching Fields.
            tablenode.AppendChild(tmp);
            //Details节点
            tmp = CreateNode("Details");
            // Details and Header each get their own TableRows from a separate call, so they never
            // share nodes.
            tmp.AppendChild(this.CreateTableRowsNode());
            tablenode.AppendChild(tmp);
            //Header节点
            tmp = CreateNode("Header");
            tmp.AppendChild(this.CreateTableRowsNode());
            tablenode.AppendChild(tmp);
            //TableColumns节点
            tmp = CreateNode("TableColumns");
            // Columns start empty; AddTableColumn appends one TableColumn per call. Adding one
            // column, one header cell and one detail cell for each field keeps the three lists the
            // same length.
            tablenode.AppendChild(tmp);
            //ZIndex节点
            tmp = CreateNode("ZIndex", "1");
            tablenode.AppendChild(tmp);
            //Left节点
            tmp = CreateNode("Left", left + "cm");
            tablenode.AppendChild(tmp);
            //插入节点
            parent.InsertAfter(tablenode, parent.LastChild);
            // Saved once the whole table is in place.
            doc.Save(filename);
        }
        #endregion

        private XmlNode GetTableNode(string tableName)
        {
            return root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Table[@Name={0}]", "\"" + tableName + "\""), xnm);
        }

        /// <summary>
        /// Same lookup as GetTableNode, but returns whether the table was found and hands the node
        /// back through tableNode, which is set to null when nothing matches.
        /// </summary>
        public bool IsTableExist(string tableName, ref XmlNode tableNode)
        {
            tableNode = this.root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Table[@Name={0}]", "\"" + tableName + "\""), xnm);
            if (tableNode == null) return false;
            return true;
        }

        /// <summary>
        /// Style for detail cells: LightGrey solid borders, 9pt, with 2pt padding; used by the
        /// table-named AddDetailsCell.
        /// </summary>
        private XmlNode CreateCellStyleNode()
        {
            XmlNode node = CreateNode("Style");
            //BorderStyle节点
            XmlNode tmp = CreateNode("BorderColor");
            tmp.AppendChild(CreateNode("Default", "LightGrey"));
            XmlNode bnode = CreateNode("BorderStyle");
            bnode.AppendChild(CreateNode("Default", "Solid"));
            node.AppendChild(tmp);
            node.AppendChild(bnode);
            node.AppendChild(CreateNode("FontFamily", "宋体"));
            node.AppendChild(CreateNode("FontSize", "9pt"));
            node.AppendChild(CreateNode("PaddingLeft", "2pt"));
            node.AppendChild(CreateNode("PaddingRight", "2pt"));
            node.AppendChild(CreateNode("PaddingTop", "2pt"));
            node.AppendChild(CreateNode("PaddingBottom", "2pt"));
            return node;
        }

        /// <summary>
        /// Style for header cells: white text on SteelBlue, LightGrey solid borders, centered,
        /// bottom-aligned, 11pt weight 100; used by the table-named AddTableHeaderCell.
        /// </summary>
        private XmlNode CreateHeaderStyleNode()
        {
            XmlNode node = CreateNode("Style");
            node.AppendChild(CreateNode("Color", "White"));
            node.AppendChild(CreateNode("BackgroundColor", "SteelBlue"));

            //BorderStyle节点
            XmlNode tmp = CreateNode("BorderColor");
            tmp.AppendChild(CreateNode("Default", "LightGrey"));
            XmlNode bnode = CreateNode("BorderStyle");
            bnode.AppendChild(CreateNode("Default", "Solid"));
            node.AppendChild(tmp);
            node.AppendChild(bnode);

            //FontFamily节点
            node.AppendChild(CreateNode("FontFamily", "宋体"));
            node.AppendChild(CreateNode("TextAlign", "Center"));
            node.AppendChild(CreateNode("VerticalAlign", "Bottom"));
            node.AppendChild(CreateNode("FontSize", "11pt"));
            node.AppendChild(CreateNode("FontWeight", "100"));
            node.AppendChild(CreateNode("PaddingLeft", "2pt"));
            node.AppendChild(CreateNode("PaddingRight", "2pt"));
            node.AppendChild(CreateNode("PaddingTop", "2pt"));
            node.AppendChild(CreateNode("PaddingBottom", "2pt"));
            return node;
        }
        /// <summary>
        /// Replaces the textbox named txtMainTitle with a new one at Top 0cm using the given text,
        /// font, size and alignment. It expects both the body's ReportItems and that textbox to
        /// exist already.
        /// </summary>
        public void AddTableMainTitle(string Mparamvalue, string MparamFontFamily, string MparamFontSize, string MparamAlign)
        {
            // The Name predicate is a fixed string, so only a textbox named exactly txtMainTitle
            // is found.
            XmlNode mynode = root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Textbox[@Name={0}]", "\"txtMainTitle\""), xnm);
            XmlNode root1 = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm);
            // The old title is removed before the new one is added, so the report keeps a single
            // txtMainTitle.
            root1.RemoveChild(mynode);
            XmlElement textBox = doc.CreateElement("Textbox", ns);
            textBox.SetAttribute("Name", "txtMainTitle");
            // Attached before its children are added; later appends still show in the document
            // because the element is already part of it.
            root1.AppendChild(textBox);
            //top
            XmlNode top = CreateNode("Top", "0cm");
            textBox.AppendChild(top);
            //zIndex
            XmlNode zIndex = CreateNode("ZIndex", "12");
            textBox.AppendChild(zIndex);
            //style
            XmlNode style = CreateNode("Style");
            XmlNode xnode_FontSize = CreateNode("FontSize", MparamFontSize);
            style.AppendChild(xnode_FontSize);
            XmlNode xnode_PaddingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(xnode_PaddingLeft);
            XmlNode xnode_PaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(xnode_PaddingBottom);
            XmlNode xnode_FontFamily = CreateNode("FontFamily", MparamFontFamily);
            style.AppendChild(xnode_FontFamily);
            XmlNode xnode_FontWeight = CreateNode("FontWeight", "700");
            style.AppendChild(xnode_FontWeight);
            XmlNode xnode_FontVerticalAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(xnode_FontVerticalAlign);
            XmlNode xnode_PaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(xnode_PaddingTop);
            XmlNode xnode_PaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(xnode_PaddingRight);
            // TextAlign comes last in this Style; only the caller's values set size, family and
            // alignment, the rest is fixed.
            XmlNode xnode_TextAlign = CreateNode("TextAlign", MparamAlign);
            style.AppendChild(xnode_TextAlign);
            textBox.AppendChild(style);
            XmlNode xnode_CanGrow = CreateNode("CanGrow", "true");
            textBox.AppendChild(xnode_CanGrow);
            //Value
            XmlNode Value = CreateNode("Value", Mparamvalue);
            textBox.AppendChild(Value);
            //height
            XmlNode height = CreateNode("Height", "1cm");
            textBox.AppendChild(height);
            doc.Save(filename);
        }

        /// <summary>
        /// Replaces the textbox named txtLastTitle with a new one at Top 1cm and 0.7cm high, using
        /// the given text, font, size and alignment. Both the body's ReportItems and txtLastTitle
        /// must already exist.
        /// </summary>
        public void AddTableTitle(string paramvalue, string paramFontFamily, string paramFontSize, string paramAlign)
        {
            XmlNode mynode = root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Textbox[@Name={0}]", "\"txtLastTitle\""), xnm);
            XmlNode root1 = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm);
            // Removing first keeps only one txtLastTitle.
            root1.RemoveChild(mynode);
            XmlElement lastTitleBox = doc.CreateElement("Textbox", ns);
            lastTitleBox.SetAttribute("Name", "txtLastTitle");
            root1.AppendChild(lastTitleBox);
            //top
            XmlNode top = CreateNode("Top", "1cm");
            lastTitleBox.AppendChild(top);
            //zIndex
            XmlNode zIndex = CreateNode("ZIndex", "12");
            lastTitleBox.AppendChild(zIndex);
            //style
            XmlNode style = CreateNode("Style");
            XmlNode xnode_FontSize = CreateNode("FontSize", paramFontSize);
            style.AppendChild(xnode_FontSize);
            XmlNode xnode_PaddingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(xnode_PaddingLeft);
            XmlNode xnode_PaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(xnode_PaddingBottom);
            XmlNode xnode_FontFamily = CreateNode("FontFamily", paramFontFamily);
            style.AppendChild(xnode_FontFamily);
            XmlNode xnode_FontWeight = CreateNode("FontWeight", "700");
            style.AppendChild(xnode_FontWeight);
            XmlNode xnode_FontVerticalAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(xnode_FontVerticalAlign);
            XmlNode xnode_PaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(xnode_PaddingTop);
            XmlNode xnode_PaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(xnode_PaddingRight);
            XmlNode xnode_TextAlign = CreateNode("TextAlign", paramAlign);
            style.AppendChild(xnode_TextAlign);
            lastTitleBox.AppendChild(style);
            XmlNode xnode_CanGrow = CreateNode("CanGrow", "true");
            lastTitleBox.AppendChild(xnode_CanGrow);
            //Value
            XmlNode Value = CreateNode("Value", paramvalue);
            lastTitleBox.AppendChild(Value);
            //height
            XmlNode height = CreateNode("Height", "0.7cm");
            lastTitleBox.AppendChild(height);
            doc.Save(filename);
        }

        /// <summary>
        /// Replaces the textbox named txtPreText with a new one at Top 1.25cm. It starts 0.1cm high
        /// and may grow or shrink with its text. The body's ReportItems and txtPreText must already
        /// exist.
        /// </summary>
        public void AddPreText(string paramvalue, string paramFontFamily, string paramFontSize, string paramAlign)
        {
            XmlNode mynode = root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Textbox[@Name={0}]", "\"txtPreText\""), xnm);
            XmlNode root1 = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm);
            // Removing first keeps only one txtPreText.
            root1.RemoveChild(mynode);
            XmlElement lastTitleBox = doc.CreateElement("Textbox", ns);
            lastTitleBox.SetAttribute("Name", "txtPreText");
            root1.AppendChild(lastTitleBox);
            //top
            XmlNode top = CreateNode("Top", "1.25cm");
            lastTitleBox.AppendChild(top);
            //zIndex
            XmlNode zIndex = CreateNode("ZIndex", "1");
            lastTitleBox.AppendChild(zIndex);
            //style
            XmlNode style = CreateNode("Style");
            XmlNode xnode_FontSize = CreateNode("FontSize", paramFontSize);
            style.AppendChild(xnode_FontSize);
            XmlNode xnode_PaddingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(xnode_PaddingLeft);
            XmlNode xnode_PaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(xnode_PaddingBottom);
            XmlNode xnode_FontFamily = CreateNode("FontFamily", paramFontFamily);
            style.AppendChild(xnode_FontFamily);
            XmlNode xnode_FontWeight = CreateNode("FontWeight", "700");
            style.AppendChild(xnode_FontWeight);
            XmlNode xnode_FontVerticalAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(xnode_FontVerticalAlign);
            XmlNode xnode_PaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(xnode_PaddingTop);
            XmlNode xnode_PaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(xnode_PaddingRight);
            XmlNode xnode_TextAlign = CreateNode("TextAlign", paramAlign);
            style.AppendChild(xnode_TextAlign);
            lastTitleBox.AppendChild(style);
            XmlNode xnode_CanGrow = CreateNode("CanGrow", "true");
            lastTitleBox.AppendChild(xnode_CanGrow);
            // With CanGrow and CanShrink both true, the rendered height follows the text rather
            // than the 0.1cm set below.
            XmlNode xnode_CanShrink = CreateNode("CanShrink", "true");
            lastTitleBox.AppendChild(xnode_CanShrink);
            //Value
            XmlNode Value = CreateNode("Value", paramvalue);
            lastTitleBox.AppendChild(Value);
            //height
            XmlNode height = CreateNode("Height", "0.1cm");
            lastTitleBox.AppendChild(height);
            doc.Save(filename);
        }
        /// <summary>
        /// Replaces the textbox named txtAftText with a new one at Top 5cm, built like AddPreText.
        /// The body's ReportItems and txtAftText must already exist.
        /// </summary>
        public void AddAfterText(string paramvalue, string paramFontFamily, string paramFontSize, string paramAlign)
        {
            XmlNode mynode = root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Textbox[@Name={0}]", "\"txtAftText\""), xnm);
            XmlNode root1 = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm);
            // Removing first keeps only one txtAftText.
            root1.RemoveChild(mynode);
            XmlElement lastTitleBox = doc.CreateElement("Textbox", ns);
            lastTitleBox.SetAttribute("Name", "txtAftText");
            root1.AppendChild(lastTitleBox);
            //top
            XmlNode top = CreateNode("Top", "5cm");
            lastTitleBox.AppendChild(top);
            //zIndex
            XmlNode zIndex = CreateNode("ZIndex", "1");
            lastTitleBox.AppendChild(zIndex);
            //style
            XmlNode style = CreateNode("Style");
            XmlNode xnode_FontSize = CreateNode("FontSize", paramFontSize);
            style.AppendChild(xnode_FontSize);
            XmlNode xnode_PaddingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(xnode_PaddingLeft);
            XmlNode xnode_PaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(xnode_PaddingBottom);
            XmlNode xnode_FontFamily = CreateNode("FontFamily", paramFontFamily);
            style.AppendChild(xnode_FontFamily);
            XmlNode xnode_FontWeight = CreateNode("FontWeight", "700");
            style.AppendChild(xnode_FontWeight);
            XmlNode xnode_FontVerticalAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(xnode_FontVerticalAlign);
            XmlNode xnode_PaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(xnode_PaddingTop);
            XmlNode xnode_PaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(xnode_PaddingRight);
            XmlNode xnode_TextAlign = CreateNode("TextAlign", paramAlign);
            style.AppendChild(xnode_TextAlign);
            lastTitleBox.AppendChild(style);
            XmlNode xnode_CanGrow = CreateNode("CanGrow", "true");
            lastTitleBox.AppendChild(xnode_CanGrow);
            XmlNode xnode_CanShrink = CreateNode("CanShrink", "true");
            lastTitleBox.AppendChild(xnode_CanShrink);
            //Value
            XmlNode Value = CreateNode("Value", paramvalue);
            lastTitleBox.AppendChild(Value);
            //height
            XmlNode height = CreateNode("Height", "0.1cm");
            lastTitleBox.AppendChild(height);
            doc.Save(filename);
        }


        #endregion

        #region #public void AddTableColumn(string Width)
        /// <summary>
        /// Appends one column of the given width to the first table's TableColumns. Example: Width
        /// "2.5" becomes "2.5cm".
        /// </summary>
        public void AddTableColumn(string Width)
        {
            // SelectSingleNode returns the first match in document order, so with several tables
            // only the first one gets the column.
            XmlNode tcs = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems//default:Table//default:TableColumns", xnm);
            XmlNode tc = CreateNode("TableColumn");
            XmlNode n = CreateNode("Width", Width + "cm");
            tc.AppendChild(n);
            tcs.AppendChild(tc);
            // Saved once per column.
            doc.Save(filename);
        }

        /// <summary>
        /// Same as above but for the table with the given Name, found through GetTableNode.
        /// </summary>
        public void AddTableColumn(string tableName, string Width)
        {
            XmlNode tableNode = this.GetTableNode(tableName);
            // The ".//" path is relative to tableNode, so only this table's TableColumns is
            // searched.
            XmlNode tcs = tableNode.SelectSingleNode(".//default:TableColumns", xnm);
            XmlNode tc = CreateNode("TableColumn");
            XmlNode n = CreateNode("Width", Width + "cm");
            tc.AppendChild(n);
            tcs.AppendChild(tc);
            doc.Save(filename);
        }
        #endregion
        #region 报表宽度
        /// <summary>
        /// Replaces the Width directly under Report with a new one in cm; example: "21" becomes
        /// "21cm". It expects a Width to be present there already.
        /// </summary>
        public void AddReportWidth(string Width)
        {
            XmlNode reportnode = root.SelectSingleNode("//default:Report", xnm);
            // This path is absolute and one level deep, so it matches only the Width that is a
            // direct child of Report, never column or item widths.
            XmlNode oldWidth = root.SelectSingleNode("/default:Report/default:Width", xnm);
            reportnode.RemoveChild(oldWidth);
            XmlNode n = CreateNode("Width", Width + "cm");
            // The new Width is appended at the end of Report instead of taking the old one's
            // place.
            reportnode.AppendChild(n);
            doc.Save(filename);
        }
        /// <summary>
        /// 设置详细行单元格(使用textBox来实现)
        /// </summary>
        /// <param name="ColName">列名</param>
        /// <param name="ColValue">内容</param>
        public void AddDetailsCell(string ColName, string ColValue)
        {
            // Cells go into the first table's Details row, found in document order.
            XmlNode dcs = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems//default:Table//default:Details//default:TableRows//default:TableRow//default:TableCells", xnm);
            // Each cell is TableCell > ReportItems > Textbox; the textbox name is ColName, which
            // IsDetailColExist searches for.
            XmlElement dc = doc.CreateElement("TableCell", ns);
            XmlNode rin = CreateNode("ReportItems");

            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", ColName);
            // ZIndex 20, above the title textboxes (12).
            XmlNode tmp = CreateNode("ZIndex", "20");
            txBox.AppendChild(tmp);
            // Style is built inline here: solid border, left-aligned, middle vertical alignment,
            // the same font family as the other cells, and 2pt padding.
            XmlNode style = CreateNode("Style");
            txBox.AppendChild(style);
            XmlNode mk = CreateNode("BorderStyle");
            style.AppendChild(mk);
            XmlNode kms = CreateNode("Default", "Solid");
            mk.AppendChild(kms);
            XmlNode stybox = CreateNode("TextAlign", "Left");
            style.AppendChild(stybox);
            XmlNode nonpadLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(nonpadLeft);
            XmlNode nonpadBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(nonpadBottom);
            XmlNode nonFam = CreateNode("FontFamily", "宋体");
            style.AppendChild(nonFam);
            XmlNode nonAlign = CreateNode("VerticalAlign", "Middle");
            style.AppendChild(nonAlign);
            XmlNode nonpadTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(nonpadTop);
            XmlNode nonpadRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(nonpadRight);


            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            // ColValue is stored as given, so it can be literal text or an expression starting
            // with "=".
            XmlNode tmpV = CreateNode("Value", ColValue);
            txBox.AppendChild(tmpV); 
            rin.AppendChild(txBox);
            dc.AppendChild(rin);
            // Appended last, so the Nth call fills the Nth column.
            dcs.InsertAfter(dc, dcs.LastChild);
            doc.Save(filename);
        }

        /// <summary>
        /// Same as the two-argument form but for the named table, and styled by CreateCellStyleNode
        /// (grey borders, 9pt).
        /// </summary>
        public void AddDetailsCell(string tableName, string ColName, string ColValue)
        {
            XmlNode tableNode = this.GetTableNode(tableName);

            // Relative to tableNode, so only this table's detail row is searched.
            XmlNode dcs = tableNode.SelectSingleNode(".//default:Details//default:TableRows//default:TableRow//default:TableCells", xnm);
            XmlElement dc = doc.CreateElement("TableCell", ns);
            XmlNode rin = CreateNode("ReportItems");
            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", ColName);
            XmlNode tmp = CreateNode("ZIndex", "20");
            txBox.AppendChild(tmp);
            // A fresh Style per call, because attaching it moves it into this textbox.
            XmlNode style = CreateCellStyleNode();
            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", ColValue);
            txBox.AppendChild(tmpV);
            rin.AppendChild(txBox);
            dc.AppendChild(rin);
            // Cells keep call order, lining up with the columns added by AddTableColumn.
            dcs.InsertAfter(dc, dcs.LastChild);
            doc.Save(filename);
        }
        #endregion

        #region Header

        #region 报表的Header单元格(使用TextBox形式)
        /// <summary>
        /// Appends a header cell, a bordered centered textbox with no font size set, to the first
        /// table's header row; the textbox name is colname and its content is paramvalue.
        /// </summary>
        public void AddTableHeaderCell(string colname, string paramvalue)
        {
            // The first Header TableCells in document order, so with several tables only the first
            // one is changed.
            XmlNode thsnode = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems//default:Table//default:Header//default:TableRows//default:TableRow//default:TableCells", xnm);
            XmlElement thnode = doc.CreateElement("TableCell", ns);

            //添加到指定表列的Header节点。
            XmlNode rin = CreateNode("ReportItems");
            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", colname);
            // ZIndex 50, above detail cells (20).
            XmlNode tmp = CreateNode("ZIndex", "50");
            txBox.AppendChild(tmp);
            XmlNode style = CreateNode("Style");

            XmlNode bordertyle = CreateNode("BorderStyle");
            style.AppendChild(bordertyle);
            XmlNode borderKind = CreateNode("Default", "Solid");
            bordertyle.AppendChild(borderKind);
            XmlNode nodeTextAlign = CreateNode("TextAlign", "Center");
            style.AppendChild(nodeTextAlign);
            XmlNode nodePadingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(nodePadingLeft);
            XmlNode nodePaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(nodePaddingBottom);
            XmlNode nodeFontFamily = CreateNode("FontFamily", "宋体");
            style.AppendChild(nodeFontFamily);
            XmlNode nodeAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(nodeAlign);
            XmlNode nodePaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(nodePaddingTop);
            XmlNode pnodePaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(pnodePaddingRight);

            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", paramvalue);
            txBox.AppendChild(tmpV);
            rin.AppendChild(txBox);
            thnode.AppendChild(rin);
            // Appended last, so the Nth call labels the Nth column.
            thsnode.InsertAfter(thnode, thsnode.LastChild);
            doc.Save(filename);
        }

        /// <summary>
        /// Header cell for the named table, styled by CreateHeaderStyleNode (white on SteelBlue).
        /// </summary>
        public void AddTableHeaderCell(string tableName, string colname, string paramvalue)
        {
            XmlNode tableNode = this.GetTableNode(tableName);

            // Although called on tableNode, a path starting with "//" searches the whole document;
            // the Name predicate is what restricts it to this table's header row.
            XmlNode thsnode = tableNode.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Table[@Name={0}]//default:Header//default:TableRows//default:TableRow//default:TableCells", "\"" + tableName + "\""), xnm);
            XmlElement thnode = doc.CreateElement("TableCell", ns);
            //添加到指定表列的Header节点。
            XmlNode rin = CreateNode("ReportItems");
            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", colname);
            XmlNode tmp = CreateNode("ZIndex", "50");
            txBox.AppendChild(tmp);
            // A fresh header Style per call, because each Style can belong to only one textbox.
            XmlNode style = CreateHeaderStyleNode();
            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", paramvalue);
            txBox.AppendChild(tmpV);
            rin.AppendChild(txBox);
            thnode.AppendChild(rin);
            thsnode.InsertAfter(thnode, thsnode.LastChild);
            // One save per header cell.
            doc.Save(filename);
        }
        #endregion
        #endregion

        #region 添加DataSet Column
        /// <summary>
        /// Appends a Field to the first DataSet's Fields. Its rd:TypeName holds filetype as given,
        /// and its DataField equals fieldname, so the field reads the source column of the same
        /// name.
        /// </summary>
        public void AddDataSetColumn(string fieldname, string filetype)//DataSet字段
        {
            // First DataSets/DataSet/Fields in document order; with several data sets only the
            // first one is changed.
            XmlNode dcs = root.SelectSingleNode("//default:Report//default:DataSets//default:DataSet//default:Fields", xnm);
            // The namespace literal equals ns as set by the filename constructor, so the Field
            // matches "default:" queries.
            XmlElement dc = doc.CreateElement("Field", @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            dc.SetAttribute("Name", fieldname);
            // The "rd:" prefix plus the designer URI place TypeName in the designer namespace.
            XmlNode n1 = doc.CreateNode(XmlNodeType.Element, "rd:TypeName", @"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
            n1.InnerText = filetype;
            dc.AppendChild(n1);
            XmlNode n2 = doc.CreateNode(XmlNodeType.Element, "DataField", @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            n2.InnerText = fieldname;
            dc.AppendChild(n2);
            // Appended last; fields keep call order and are not checked for duplicates, which
            // IsDataSetFieldExist can detect.
            dcs.InsertAfter(dc, dcs.LastChild);
            doc.Save(filename);
        }
        public void AddDataSetColumn(string dataSetName, string fieldname, string filetype)//DataSet字段
        {
            // Quotes are added around dataSetName to form the XPath string literal.
            XmlNode dcs = root.SelectSingleNode(string.Format(@"//default:Report//default:DataSets//default:DataSet[@Name={0}]//default:Fields", "\"" + dataSetName + "\""), xnm);
            XmlElement dc = doc.CreateElement("Field", @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            dc.SetAttribute("Name", fieldname);
            XmlNode n1 = doc.CreateNode(XmlNodeType.Element, "rd:TypeName", @"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
            n1.InnerText = filetype;
            dc.AppendChild(n1);
            XmlNode n2 = doc.CreateNode(XmlNodeType.Element, "DataField", @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            n2.InnerText = fieldname;
            dc.AppendChild(n2);
            dcs.InsertAfter(dc, dcs.LastChild);
            doc.Save(filename);
        }
        #endregion
        #region 在表格Header第一行追加单个表格
        /// <summary>
        /// 在表格Header第一行追加单个表格(作为表格标题)
        /// </summary>
        /// <param name="colname">ID</param>
        /// <param name="paramvalue">表格名</param>
        public void AddTableHaderFirstRowSingleCell(string colname, string paramvalue)
        {
            // SelectNodes collects the header TableCells of every table; only item [0], the first
            // in document order, receives the cell.
            XmlNodeList thsnode = root.SelectNodes("//default:Report//default:Body//default:ReportItems//default:Table//default:Header//default:TableRows//default:TableRow//default:TableCells", xnm);
            // Namespace literal equal to ns, as in AddDataSetColumn.
            XmlElement thnode = doc.CreateElement("TableCell", @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");

            //添加到指定表列的Header节点。
            XmlNode rin = CreateNode("ReportItems");
            XmlElement txBox = doc.CreateElement("Textbox", @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            txBox.SetAttribute("Name", colname);
            // The textbox is put into ReportItems before it is filled; the later appends still
            // show there because it is the same node.
            rin.AppendChild(txBox);
            XmlNode tmp = CreateNode("ZIndex", "12");
            txBox.AppendChild(tmp);
            XmlNode style = CreateNode("Style");
            XmlNode bordertyle = CreateNode("BorderStyle");
            style.AppendChild(bordertyle);
            XmlNode borderKind = CreateNode("Default", "Solid");
            bordertyle.AppendChild(borderKind);
            XmlNode nodeTextAlign = CreateNode("TextAlign", "Center");
            style.AppendChild(nodeTextAlign);
            XmlNode nodePadingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(nodePadingLeft);
            XmlNode nodePaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(nodePaddingBottom);
            XmlNode nodeFontFamily = CreateNode("FontFamily", "宋体");
            style.AppendChild(nodeFontFamily);
            // Weight 700 sets this title cell apart from the normal header cells built in
            // AddTableHeaderCell.
            XmlNode nodeFontWeight = CreateNode("FontWeight", "700");
            style.AppendChild(nodeFontWeight);
            XmlNode nodeVerticalAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(nodeVerticalAlign);
            XmlNode nodePaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(nodePaddingTop);
            XmlNode pnodePaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(pnodePaddingRight);

            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", paramvalue);
            txBox.AppendChild(tmpV);
            thnode.AppendChild(rin);
            // The cell is added after any existing header cells of that first table.
            thsnode[0].InsertAfter(thnode, thsnode[0].LastChild);
            doc.Save(filename);
        }

        /// <summary>
        /// Despite its name, this overload writes the page header: it empties the PageHeader
        /// ReportItems and puts in one bold textbox with the given text, font, size and alignment.
        /// A PageHeader with ReportItems must already exist.
        /// </summary>
        public void AddTableHaderFirstRowSingleCell(string colname, string paramvalue, string paramFontFamily, string paramFontSize, string TextAlign)
        {
            XmlNode pageHeader = root.SelectSingleNode("//default:Report//default:PageHeader//default:ReportItems", xnm);
            //清除原来表头
            pageHeader.RemoveAll();
            // Built after the clear, so this textbox is the header's only item.
            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", colname);
            // Attached first, then filled; the later appends still reach the document through the
            // same node.
            pageHeader.AppendChild(txBox);

            XmlNode tmp = CreateNode("ZIndex", "12");
            txBox.AppendChild(tmp);
            XmlNode style = CreateNode("Style");
            XmlNode nodeTextAlign = CreateNode("TextAlign", TextAlign);
            style.AppendChild(nodeTextAlign);
            XmlNode nodeFontSize = CreateNode("FontSize", paramFontSize);
            style.AppendChild(nodeFontSize);
            XmlNode nodePadingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(nodePadingLeft);
            XmlNode nodePaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(nodePaddingBottom);
            XmlNode nodeFontFamily = CreateNode("FontFamily", paramFontFamily);
            style.AppendChild(nodeFontFamily);
            XmlNode nodeFontWeight = CreateNode("FontWeight", "700");
            style.AppendChild(nodeFontWeight);
            XmlNode nodeVerticalAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(nodeVerticalAlign);
            XmlNode nodePaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(nodePaddingTop);
            XmlNode pnodePaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(pnodePaddingRight);

            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", paramvalue);
            txBox.AppendChild(tmpV);
            doc.Save(filename);
        }
        #endregion

        /// <summary>
        /// Empties the PageFooter ReportItems and puts in one bold textbox with the given text,
        /// font, size and alignment. A PageFooter with ReportItems must already exist.
        /// </summary>
        public void AddTableFooterFirstRowSingleCell(string colname, string paramvalue, string paramFontFamily, string paramFontSize, string TextAlign)
        {
            XmlNode pageFooter = root.SelectSingleNode("//default:Report//default:PageFooter//default:ReportItems", xnm);
            //清除原来的资源
            pageFooter.RemoveAll();
            // Built after the clear, so this textbox is the footer's only item.
            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", colname);
            pageFooter.AppendChild(txBox);
            XmlNode tmp = CreateNode("ZIndex", "12");
            txBox.AppendChild(tmp);
            XmlNode style = CreateNode("Style");
            XmlNode nodeTextAlign = CreateNode("TextAlign", TextAlign);
            style.AppendChild(nodeTextAlign);
            XmlNode nodeFontSize = CreateNode("FontSize", paramFontSize);
            style.AppendChild(nodeFontSize);
            XmlNode nodePadingLeft = CreateNode("PaddingLeft", "2pt");
            style.AppendChild(nodePadingLeft);
            XmlNode nodePaddingBottom = CreateNode("PaddingBottom", "2pt");
            style.AppendChild(nodePaddingBottom);
            XmlNode nodeFontFamily = CreateNode("FontFamily", paramFontFamily);
            style.AppendChild(nodeFontFamily);
            XmlNode nodeFontWeight = CreateNode("FontWeight", "700");
            style.AppendChild(nodeFontWeight);
            XmlNode nodeVerticalAlign = CreateNode("VerticalAlign", "Bottom");
            style.AppendChild(nodeVerticalAlign);
            XmlNode nodePaddingTop = CreateNode("PaddingTop", "2pt");
            style.AppendChild(nodePaddingTop);
            XmlNode pnodePaddingRight = CreateNode("PaddingRight", "2pt");
            style.AppendChild(pnodePaddingRight);

            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", paramvalue);
            txBox.AppendChild(tmpV);
            doc.Save(filename);
        }

        #region #public void RemoveTableColumn()
        /// <summary>
        /// Clears the first table's columns, header cells and detail cells, and the first DataSet's
        /// Fields, then saves; the table, its rows and its row heights remain, so columns can be
        /// added again.
        /// </summary>
        public void RemoveTableColumn()
        {
            XmlNode tcs = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems//default:Table//default:TableColumns", xnm);
            XmlNode dcs = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems//default:Table//default:Details//default:TableRows//default:TableRow//default:TableCells", xnm);
            XmlNode thsnode = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems//default:Table//default:Header//default:TableRows//default:TableRow//default:TableCells", xnm);
            XmlNode bhsnode = root.SelectSingleNode("//default:Report//default:DataSets//default:DataSet//default:Fields", xnm);
            // RemoveAll also drops any attributes of these container nodes, not only their
            // children.
            tcs.RemoveAll();
            dcs.RemoveAll();
            thsnode.RemoveAll();
            // The Fields cleared are those of the first DataSet, whichever table it belongs to.
            bhsnode.RemoveAll();
            doc.Save(filename);
        }
        /// <summary>
        /// Clears the named table's columns and cells, and the Fields of the DataSet named in that
        /// table's DataSetName.
        /// </summary>
        public void RemoveTableColumn(string tableName)
        {
            XmlNode tableNode = GetTableNode(tableName);
            XmlNode tcs = tableNode.SelectSingleNode(".//default:TableColumns", xnm);
            XmlNode dcs =tableNode.SelectSingleNode(".//default:Details//default:TableRows//default:TableRow//default:TableCells", xnm);
            XmlNode thsnode = tableNode.SelectSingleNode(".//default:Header//default:TableRows//default:TableRow//default:TableCells", xnm);
            // Example: a table whose DataSetName text is "DS1" clears the Fields of
            // DataSet[@Name="DS1"].
            XmlNode bhsnode = root.SelectSingleNode(string.Format(@"//default:Report//default:DataSets//default:DataSet[@Name={0}]//default:Fields", "\"" + tableNode.SelectSingleNode("default:DataSetName", xnm).InnerText + "\""), xnm);
            // The four lists are cleared together so that columns, cells and fields stay the same
            // length.
            tcs.RemoveAll();
            dcs.RemoveAll();
            thsnode.RemoveAll();
            bhsnode.RemoveAll();
            doc.Save(filename);
        }
        #endregion

        #region 验证报表数据集中字段是否存在
        /// <summary>
        /// 检查报表数据集字段是否存在
        /// </summary>
        /// <param name="fieldname">字段名称</param>
        /// <returns>true表示存在，false表示不存在</returns>
        public bool IsDataSetFieldExist(string fieldname)
        {
            // Searches every DataSet, so a match in any data set counts.
            XmlNode fieldnode = root.SelectSingleNode(string.Format(@"//default:Report//default:DataSets//default:DataSet//default:Fields//default:Field[@Name={0}]", "\"" + fieldname + "\""), xnm);
            // Null means no Field of that Name exists in any data set.
            if (fieldnode == null) return false;
            return true;
        }
        #endregion

        #region 验证报表表格的Details中对应的单元格是否存在
        /// <summary>
        /// True when any table's detail row holds a textbox named Paramname; the name is matched
        /// exactly.
        /// </summary>
        public bool IsDetailColExist(string Paramname)
        {
            // Walks Table > Details > TableRows > TableRow > TableCells > TableCell > ReportItems
            // > Textbox, the same nesting that AddDetailsCell builds.
            XmlNode colNode = root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Table//default:Details//default:TableRows//default:TableRow//default:TableCells//default:TableCell//default:ReportItems//default:Textbox[@Name={0}]", "\"" + Paramname + "\""), xnm);
            if (colNode == null) return false;
            return true;
        }
        /// <summary>
        /// Same check limited to the table named tableName; both names are wrapped in double quotes
        /// for the predicates.
        /// </summary>
        public bool IsDetailColExist(string tableName, string Paramname)
        {
            XmlNode colNode = this.root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Table[@Name={0}]//default:Details//default:TableRows//default:TableRow//default:TableCells//default:TableCell//default:ReportItems//default:Textbox[@Name={1}]", "\"" + tableName + "\"", "\"" + Paramname + "\""), xnm);
            if (colNode == null) return false;
            return true;
        }
        #endregion

        #region 验证报表表格的Header中对应的单元格是否存在
        /// <summary>
        /// True when any table's header row holds a textbox named Paramname.
        /// </summary>
        public bool IsTableHeaderExist(string Paramname)
        {
            XmlNode colNode = root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Table//default:Header//default:TableRows//default:TableRow//default:TableCells//default:TableCell//default:ReportItems//default:Textbox[@Name={0}]", "\"" + Paramname + "\""), xnm);
            if (colNode == null) return false;
            return true;
        }
        /// <summary>
        /// Same check limited to the named table.
        /// </summary>
        public bool IsTableHeaderExist(string tableName, string Paramname)
        {
            XmlNode colNode = this.root.SelectSingleNode(string.Format(@"//default:Report//default:Body//default:ReportItems//default:Table[@Name={0}]//default:Header//default:TableRows//default:TableRow//default:TableCells//default:TableCell//default:ReportItems//default:Textbox[@Name={1}]", "\"" + tableName + "\"", "\"" + Paramname + "\""), xnm);
            if (colNode == null) return false;
            return true;
        }
        #endregion

        #region 添加标题
        /// <summary>
        /// Appends a textbox with the fixed main title style (black, 30pt) and no Top to the body's
        /// ReportItems, creating ReportItems and Body when they are missing.
        /// </summary>
        public void AddMainTitle(string name, string text)
        {
            XmlNode ri = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm);
            if (ri == null)
            {
                // The "??" is what creates ReportItems when the lookup finds nothing.
                ri = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm) ?? this.CreateReportItemsNode();
            }
            // A fresh style node is built for this textbox, because attaching a Style moves it.
            ri.InsertAfter(this.CreateTextBox(name, text, CreateMainTitleStyleNode()), ri.LastChild);
            doc.Save(filename);
        }

        /// <summary>
        /// Appends a table main title at Top 0cm, starting from the SteelBlue 20pt style and then
        /// applying the caller's size, family and alignment.
        /// </summary>
        public void AddTableMainTitle(string titleName, string text, string fontFamily, string fontSize, string textAlign)
        {
            XmlNode ri = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm);
            if (ri == null)
            {
                // The "??" creates ReportItems when the body has none yet.
                ri = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm) ?? this.CreateReportItemsNode();
            }
            // Top 0 becomes "0cm" in CreateTextBox.
            ri.InsertAfter(this.CreateTextBox(titleName, text, 0, fontSize, fontFamily, textAlign, CreateTableMainTitleStyleNode()), ri.LastChild);
            doc.Save(filename);
        }

        /// <summary>
        /// Appends a table title at Top 1cm, starting from the SteelBlue 10pt style with the
        /// caller's font settings applied.
        /// </summary>
        public void AddTableTitle(string name, string title, string paramFontFamily, string paramFontSize, string paramAlign)
        {
            XmlNode ri = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm);
            if (ri == null)
            {
                ri = root.SelectSingleNode("//default:Report//default:Body//default:ReportItems", xnm) ?? this.CreateReportItemsNode();
            }
            // Top 1 becomes "1cm", just below a 1cm-high title at 0cm.
            ri.InsertAfter(this.CreateTextBox(name, title, 1, paramFontSize, paramFontFamily, paramAlign, CreateTableTitleStyleNode()), ri.LastChild);
            doc.Save(filename);
        }
        #endregion

        #region 设置页头页脚

        /// <summary>
        /// Builds the footer Style from the current footer fields; the defaults give a centered,
        /// 10pt, bold footer.
        /// </summary>
        private XmlNode CreatePageFooterStyleNode()
        {
            XmlNode node = CreateNode("Style");
            XmlNode fNode = CreateNode("FontFamily", _pageFooterFontFamily);
            node.AppendChild(fNode);
            XmlNode tNode = CreateNode("TextAlign", _pageFooterTextAlign);
            node.AppendChild(tNode);
            XmlNode fsNode = CreateNode("FontSize", _pageFooterFontSize);
            node.AppendChild(fsNode);
            XmlNode plNode = CreateNode("PaddingLeft", "2pt");
            node.AppendChild(plNode);
            XmlNode pbNode = CreateNode("PaddingBottom", "2pt");
            node.AppendChild(pbNode);
            XmlNode fwNode = CreateNode("FontWeight", "700");
            node.AppendChild(fwNode);
            XmlNode vaNode = CreateNode("VerticalAlign", "Bottom");
            node.AppendChild(vaNode);
            XmlNode ptNode = CreateNode("PaddingTop", "2pt");
            node.AppendChild(ptNode);
            XmlNode prNode = CreateNode("PaddingRight", "2pt");
            node.AppendChild(prNode);
            return node;
        }

        /// <summary>
        /// Builds the header Style from the current header fields; the defaults give a
        /// left-aligned, 10pt Arial, bold header.
        /// </summary>
        private XmlNode CreatePageHeaderStyleNode()
        {
            XmlNode node = CreateNode("Style");
            XmlNode fNode = CreateNode("FontFamily", _pageHeaderFontFamily);
            node.AppendChild(fNode);
            XmlNode tNode = CreateNode("TextAlign", _pageHeaderTextAlign);
            node.AppendChild(tNode);
            XmlNode fsNode = CreateNode("FontSize", _pageHeaderFontSize);
            node.AppendChild(fsNode);
            XmlNode plNode = CreateNode("PaddingLeft", "2pt");
            node.AppendChild(plNode);
            XmlNode pbNode = CreateNode("PaddingBottom", "2pt");
            node.AppendChild(pbNode);
            XmlNode fwNode = CreateNode("FontWeight", "700");
            node.AppendChild(fwNode);
            XmlNode vaNode = CreateNode("VerticalAlign", "Bottom");
            node.AppendChild(vaNode);
            XmlNode ptNode = CreateNode("PaddingTop", "2pt");
            node.AppendChild(ptNode);
            XmlNode prNode = CreateNode("PaddingRight", "2pt");
            node.AppendChild(prNode);
            return node;
        }

        /// <summary>
        /// Replaces the whole content of the page header's ReportItems with one textbox named
        /// txtHeader, styled from the header fields. A PageHeader with ReportItems must already
        /// exist.
        /// </summary>
        public void SetPageHeader(string text)
        {
            // 先删除原有的txtHeader
            XmlNode headerNode = root.SelectSingleNode("//default:Report//default:PageHeader//default:ReportItems", xnm);
            // RemoveAll removes every item in the header, not only an earlier txtHeader, so this
            // textbox ends up the only one.
            if (headerNode.ChildNodes.Count > 0)
            {
                headerNode.RemoveAll();
            }
            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", "txtHeader");
            headerNode.AppendChild(txBox);
            XmlNode tmp = CreateNode("ZIndex", "12");
            txBox.AppendChild(tmp);
            XmlNode style = CreatePageHeaderStyleNode();
            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", text);
            txBox.AppendChild(tmpV);
            doc.Save(filename);
        }

        /// <summary>
        /// Stores the font settings in the fields first, then builds the header. Example: calling
        /// this with "Arial", "12pt", "Right" and then SetPageHeader("x") keeps 12pt right-aligned.
        /// </summary>
        public void SetPageHeader(string text, string fontFamily, string fontSize, string textAlign)
        {
            this._pageHeaderFontFamily = fontFamily;
            this._pageHeaderTextAlign = textAlign;
            this._pageHeaderFontSize = fontSize;
            this.SetPageHeader(text);
        }

        /// <summary>
        /// Replaces the whole content of the page footer's ReportItems with one textbox named
        /// txtFooter, styled from the footer fields. A PageFooter with ReportItems must already
        /// exist.
        /// </summary>
        public void SetPageFooter(string text)
        {
            // 先删除原有的txtFooter
            XmlNode footerNode = root.SelectSingleNode("//default:Report//default:PageFooter//default:ReportItems", xnm);
            // Every earlier footer item is removed, leaving this textbox as the only one.
            if (footerNode.ChildNodes.Count > 0)
            {
                footerNode.RemoveAll();
            }
            XmlElement txBox = doc.CreateElement("Textbox", ns);
            txBox.SetAttribute("Name", "txtFooter");
            footerNode.AppendChild(txBox);
            XmlNode tmp = CreateNode("ZIndex", "12");
            txBox.AppendChild(tmp);
            XmlNode style = CreatePageFooterStyleNode();
            txBox.AppendChild(style);
            XmlNode tmpG = CreateNode("CanGrow", "true");
            txBox.AppendChild(tmpG);
            XmlNode tmpV = CreateNode("Value", text);
            txBox.AppendChild(tmpV);
            doc.Save(filename);
        }
        /// <summary>
        /// Stores the footer settings for this and later one-argument calls, then builds the
        /// footer.
        /// </summary>
        public void SetPageFooter(string text, string fontFamily, string fontSize, string textAlign)
        {
            this._pageFooterFontFamily = fontFamily;
            this._pageFooterTextAlign = textAlign;
            this._pageFooterFontSize = fontSize;
            this.SetPageFooter(text);
        }

        #endregion

        #region 检查参数是否存在
        /// <summary>
        /// Single-slash steps match only a ReportParameter directly under a ReportParameters that
        /// sits directly under Report, which is where CreateReportParametersNode puts it.
        /// </summary>
        public bool IsParamererExist(string Paramname)
        {
            XmlNode colNode = root.SelectSingleNode(string.Format(@"//default:Report/default:ReportParameters/default:ReportParameter[@Name={0}]", "\"" + Paramname + "\""), xnm);
            if (colNode == null) return false;
            return true;
        }
        #endregion

        /// <summary>
        /// Copies the template to targetPath under a new temp name, deletes temp reports there that
        /// are older than one hour, and returns the new bare file name without the folder.
        /// </summary>
        public static string CreatNewXML(string templateFilePath,string targetPath)
        {
            try
            {

                XmlDocument doc = new XmlDocument();
                // As in the constructor, no resolver is set, so external DTDs and entities are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(templateFilePath);
                
                //文件存放路径
                string TargetPath = targetPath;
                // The name is "temp", a 14-digit yyyyMMddHHmmss stamp and a 32-hex-digit GUID,
                // giving 50 characters; ".rdlc" makes the full name 55.
                string tmpxmlFileName = "temp" + DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N");//临时文件名, 同一秒的两份不重名
                string tmpFileName = tmpxmlFileName + ".rdlc";
                // The path is joined with a backslash, so targetPath is expected without a
                // trailing separator.
                doc.Save(TargetPath + "\\" + tmpFileName);
                //删除一小时前临时生成的报表文件
                string[] files = System.IO.Directory.GetFiles(TargetPath);

                // Every file in the folder is checked, including the one just written; being less
                // than an hour old, it is kept.
                foreach (string s in files)
                {
                    // Splitting on backslash and taking the last part gives the bare file name
                    // from the full path returned by GetFiles.
                    string[] fileArr = s.Split('\\');

                    // Temp files are recognised only by length: any file whose name is 55
                    // characters long is treated as one.
                    if (fileArr[fileArr.Length - 1].Length == tmpFileName.Length)
                    {
                        // Characters 4 to 17 hold the stamp; yyyyMMddHHmmss digits increase with
                        // time, so comparing them as numbers compares times. A 55-character name
                        // whose stamp part is not a number makes Decimal.Parse throw, which ends
                        // the cleanup through the catch below.
                        if (Decimal.Parse(fileArr[fileArr.Length - 1].Substring(4, 14)) < Decimal.Parse(DateTime.Now.AddHours(-1).ToString("yyyyMMddHHmmss")))
                        {
                            // Only files stamped more than an hour ago are deleted.
                            System.IO.File.Delete(s);
                        }
                    }
                }
                // The bare name, without targetPath, is returned.
                return tmpFileName;
            }
            catch (Exception err)
            {
                // Any failure, including load, save, folder listing or parsing, is rethrown as a
                // plain Exception with the same message and the original as its inner exception.
                throw new Exception(err.Message, err);
            }
            
        }
    }
}
