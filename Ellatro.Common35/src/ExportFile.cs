/*
 * Streams a list of objects to the browser as a CSV or tab-separated download. Each item's public
 * properties are written into an XmlDocument of Export and Values elements. A matching XSLT
 * stylesheet is generated in memory from the headers and fields, and the transform's text output
 * is written to the response, which is then ended. The generic and non-generic pairs of Export and
 * ConvertToXML do the same work, one typed and one over IList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace Ellatro.Common35
{
    public class ExportFile
    {
        public static void Export<T>(IList<T> list, string fileName, IList<string> fields, IList<string> headers, FileFormat fileFormat)
        {
            // GB2312 is used both for the response and for the stylesheet bytes, so the file text
            // and the stylesheet share one encoding; the download name is URL-encoded as UTF-8
            // separately.
            Encoding encoding = Encoding.GetEncoding("GB2312");
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.Buffer = true;
            HttpContext.Current.Response.ContentEncoding = encoding;
            HttpContext.Current.Response.Charset = "GB2312";
            //根据自己需要替换相应的文件类型   
            HttpContext.Current.Response.ContentType = string.Format("text/{0}", fileFormat.ToString().ToLower());
            // For FileFormat.CSV and a name of Orders, the header becomes
            // attachment;filename=Orders.csv and the content type becomes text/csv.
            HttpContext.Current.Response.AppendHeader("content-disposition", string.Format("attachment;filename={0}.{1}", HttpUtility.UrlEncode(fileName, Encoding.UTF8), fileFormat.ToString().ToLower()));

            // The stylesheet is written into this stream. The writer must be flushed and the
            // stream rewound before XslCompiledTransform reads it, or the loader would see an
            // empty or partial document.
            MemoryStream ms = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(ms, encoding);
            CreateStylesheet(writer, headers, fields, fileFormat, null);
            writer.Flush();

            ms.Seek(0, SeekOrigin.Begin);

            XmlDocument doc = new XmlDocument();
            doc = ConvertToXML<T>(list, fields);
            if (doc != null)
            {
                XslCompiledTransform xslTransform = new XslCompiledTransform();
                xslTransform.Load(new XmlTextReader(ms));

                StringWriter resultWriter = new StringWriter();
                // The stylesheet's output method is text, so the result is the plain delimited
                // file rather than XML.
                xslTransform.Transform(doc, null, resultWriter);

                HttpContext.Current.Response.Write(resultWriter.ToString());
                resultWriter.Close();
            }
            writer.Close();
            ms.Close();

            // Response.End sends the buffered output and stops the request, so nothing after an
            // Export call in the page runs.
            HttpContext.Current.Response.End();

        }
        /// <summary>
        /// Same flow as the generic overload but for an untyped IList; the element type is taken
        /// from the first item at run time.
        /// </summary>
        public static void Export(IList list, string fileName, IList<string> fields, IList<string> headers, FileFormat fileFormat)
        {
            Encoding encoding = Encoding.GetEncoding("GB2312");
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.Buffer = true;
            HttpContext.Current.Response.ContentEncoding = encoding;
            HttpContext.Current.Response.Charset = "GB2312";
            //根据自己需要替换相应的文件类型   
            HttpContext.Current.Response.ContentType = string.Format("text/{0}", fileFormat.ToString().ToLower());
            HttpContext.Current.Response.AppendHeader("content-disposition", string.Format("attachment;filename={0}.{1}", HttpUtility.UrlEncode(fileName, Encoding.UTF8), fileFormat.ToString().ToLower()));

            MemoryStream ms = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(ms, encoding);
            CreateStylesheet(writer, headers, fields, fileFormat, null);
            writer.Flush();

            ms.Seek(0, SeekOrigin.Begin);

            XmlDocument doc = new XmlDocument();
            doc = ConvertToXML(list, fields);
            if (doc != null)
            {
                XslCompiledTransform xslTransform = new XslCompiledTransform();
                xslTransform.Load(new XmlTextReader(ms));

                StringWriter resultWriter = new StringWriter();
                xslTransform.Transform(doc, null, resultWriter);

                HttpContext.Current.Response.Write(resultWriter.ToString());
                resultWriter.Close();
            }
            writer.Close();
            ms.Close();

            HttpContext.Current.Response.End();

        }
        /// <summary>
        /// Builds Export with one Values child per item, and inside each Values one element per
        /// selected property, named after that property. Properties come from the first item's
        /// runtime type, so every item must share that type for GetValue to succeed. An empty or
        /// null fields list selects all public properties.
        /// </summary>
        private static XmlDocument ConvertToXML<T>(IList<T> list, IList<string> fields)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                List<string> properties = new List<string>();
                if (fields != null)
                {
                    properties.AddRange(fields);
                }

                XmlNode mainNode = doc.CreateNode(XmlNodeType.Element, "Export", string.Empty);
                doc.AppendChild(mainNode);

                // An empty list yields just the Export root, so the file gets only the header
                // line.
                if (list.Count > 0)
                {
                    PropertyInfo[] infos = list[0].GetType().GetProperties();
                    for (int i = 0; i < list.Count; i++)
                    {
                        XmlNode xnArrived = doc.CreateNode(XmlNodeType.Element, "Values", string.Empty);
                        // Values nodes are appended in list order, so ChildNodes[i] below is the
                        // node created for item i.
                        doc.ChildNodes[0].AppendChild(xnArrived);

                        foreach (PropertyInfo p in infos)
                        {
                            if (properties.Count == 0)
                            {
                                XmlNode xnTemp = doc.CreateNode(XmlNodeType.Element, p.Name, string.Empty);
                                // Quotes are doubled because the stylesheet wraps every value in
                                // quotes: 5" screen becomes 5"" screen, the CSV way to embed a
                                // quote. Convert.ToString turns null into an empty string.
                                xnTemp.InnerText = Convert.ToString(p.GetValue(list[i], null)).Replace("\"", "\"\"");
                                doc.ChildNodes[0].ChildNodes[i].AppendChild(xnTemp);
                            }
                            else
                            {
                                // Only properties named in fields are written, matched exactly
                                // with case included. A field that names no property produces no
                                // element, so its column comes out as empty quotes.
                                if (properties.Contains(p.Name))
                                {
                                    XmlNode xnTemp = doc.CreateNode(XmlNodeType.Element, p.Name, string.Empty);

                                    object objvalue = p.GetValue(list[i], null);
                                    // Same null handling as Convert.ToString above, written out
                                    // explicitly.
                                    if (objvalue != null)
                                    {
                                        xnTemp.InnerText = objvalue.ToString().Replace("\"", "\"\"");
                                    }
                                    else
                                    {
                                        xnTemp.InnerText = "";
                                    }

                                    doc.ChildNodes[0].ChildNodes[i].AppendChild(xnTemp);
                                }
                            }
                        }
                    }
                }
                return doc;

            }
            catch (Exception ex)
            {
                // Rethrows with the same message and keeps the original as InnerException.
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Untyped twin of the generic ConvertToXML; the output structure and rules are identical.
        /// </summary>
        private static XmlDocument ConvertToXML(IList list, IList<string> fields)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                List<string> properties = new List<string>();
                if (fields != null)
                {
                    properties.AddRange(fields);
                }

                XmlNode mainNode = doc.CreateNode(XmlNodeType.Element, "Export", string.Empty);
                doc.AppendChild(mainNode);

                if (list.Count > 0)
                {
                    PropertyInfo[] infos = list[0].GetType().GetProperties();
                    for (int i = 0; i < list.Count; i++)
                    {
                        XmlNode xnArrived = doc.CreateNode(XmlNodeType.Element, "Values", string.Empty);
                        doc.ChildNodes[0].AppendChild(xnArrived);
                        foreach (PropertyInfo p in infos)
                        {
                            if (properties.Count == 0)
                            {
                                XmlNode xnTemp = doc.CreateNode(XmlNodeType.Element, p.Name, string.Empty);
                                xnTemp.InnerText = Convert.ToString(p.GetValue(list[i], null)).Replace("\"", "\"\"");
                                doc.ChildNodes[0].ChildNodes[i].AppendChild(xnTemp);
                            }
                            else
                            {
                                if (properties.Contains(p.Name))
                                {
                                    XmlNode xnTemp = doc.CreateNode(XmlNodeType.Element, p.Name, string.Empty);

                                    object objvalue = p.GetValue(list[i], null);
                                    if (objvalue != null)
                                    {
                                        xnTemp.InnerText = objvalue.ToString().Replace("\"", "\"\"");
                                    }
                                    else
                                    {
                                        xnTemp.InnerText = "";
                                    }

                                    doc.ChildNodes[0].ChildNodes[i].AppendChild(xnTemp);
                                }
                            }
                        }
                    }
                }
                return doc;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Encodes characters not allowed in XML names in the _xHHHH_ form, so Unit Price becomes
        /// Unit_x0020_Price.
        /// </summary>
        private static string ReplaceSpecialChars(string input)
        {
            input = input.Replace(" ", "_x0020_").Replace("%", "_x0025_").Replace("#", "_x0023_").Replace("&", "_x0026_").Replace("/", "_x002F_");
            return input;
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape character, so the text is quoted with whichever
        /// quote it lacks. When it holds both, the text is split at each apostrophe and rebuilt
        /// with concat: it's "x" becomes concat('it',"'",'s "x"'). Null becomes an empty literal.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            value = value ?? string.Empty;
            if (!value.Contains("'")) return "'" + value + "'";
            if (!value.Contains("\"")) return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Compares names case-insensitively through ToLower and returns the index of the first
        /// matching column, or -1 when none matches.
        /// </summary>
        private static int GetColumnIndexByColumnName(DataColumnCollection dcc, string columnName)
        {
            int index = -1;
            for (int i = 0; i < dcc.Count; i++)
            {
                if (dcc[i].ColumnName.ToLower() == columnName.ToLower())
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        /// <summary>
        /// Emits an XSLT 1.0 stylesheet with text output. Its root template writes one line of
        /// quoted headers, then, for each Export/Values node, a CRLF followed by the quoted field
        /// values. Columns are separated by a comma for CSV and by a tab otherwise. headers and
        /// fields must be non-null, and each list sets the column count of its own lines.
        /// </summary>
        private static void CreateStylesheet(XmlTextWriter writer, IList<string> headers, IList<string> fields, FileFormat fileFormat, Dictionary<string, string> function)
        {
            string xslns = "http://www.w3.org/1999/XSL/Transform";
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("xsl", "stylesheet", xslns);
            writer.WriteAttributeString("version", "1.0");

            // The prefixed name is written as given; it resolves to XSLT because the root element
            // above declares the xsl prefix.
            writer.WriteStartElement("xsl:output");
            writer.WriteAttributeString("method", "text");
            writer.WriteAttributeString("version", "4.0");
            writer.WriteEndElement();

            writer.WriteStartElement("xsl:template");
            writer.WriteAttributeString("match", "/");

            // Headers are passed through select as XPath string literals rather than as plain
            // text; headers Name and Price give the line "Name","Price" in CSV.
            for (int j = 0; j < headers.Count; j++)
            {
                writer.WriteString("\"");

                writer.WriteStartElement("xsl:value-of");
                writer.WriteAttributeString("select", ToXPathLiteral(headers[j]));
                writer.WriteEndElement();

                writer.WriteString("\"");
                if (j != headers.Count - 1)
                {
                    writer.WriteString(fileFormat == FileFormat.CSV ? "," : "\t");
                }
            }
            writer.WriteStartElement("xsl:for-each");
            writer.WriteAttributeString("select", "Export/Values");
            // The line break comes before each row, so the header line needs no trailing newline
            // and the file ends without one.
            writer.WriteString("\r\n");

            for (int i = 0; i < fields.Count; i++)
            {
                writer.WriteString("\"");
                writer.WriteStartElement("xsl:value-of");

                // function maps a field name to a custom XPath expression for that column. Fields
                // without an entry, and every field when the map is null as Export passes it,
                // select the child element of that name.
                if (function != null)
                {
                    if (function.ContainsKey(fields[i]))
                    {
                        string val = "";
                        function.TryGetValue(fields[i], out val);
                        writer.WriteAttributeString("select", val);
                    }
                    else
                    {
                        writer.WriteAttributeString("select", fields[i]);
                    }
                }
                else
                {
                    writer.WriteAttributeString("select", fields[i]);
                }

                writer.WriteEndElement();
                writer.WriteString("\"");

                if (i != fields.Count - 1)
                {
                    writer.WriteString(fileFormat == FileFormat.CSV ? "," : "\t");
                }
            }
            // Closes xsl:for-each, xsl:template and xsl:stylesheet, in that order.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

    }
}
