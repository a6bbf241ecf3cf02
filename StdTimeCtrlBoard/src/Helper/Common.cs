/*
 * Static helpers shared by the forms. They choose the logo image and the window title from files
 * beside the executable, check text-box entries and turn bad ones red, and convert a minute offset
 * to a clock time. They also pass log lines and counters to TraceUtils, fix the thread culture,
 * and read minimum version values from appSettings. The validators return false at the first
 * failure and color only the box that failed. SetThreadCulture matters because the decimal and
 * date parsing here follows the current culture.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Ellatro.Common20;
using System.Threading;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Configuration;
namespace StdTimeCtrlBoard.Helper
{
    /// <summary>
    /// @brief 信息配置通用方法类
    /// </summary>
    public class Common
    {
        #region constant definition 常量定义
        
        /// <summary>
        /// 主程序版本号（V）
        /// </summary>
        public const string MainVersionV = "V";
        /// <summary>
        /// 主程序版本号
        /// </summary>
        public const string MainVersion = "2.7";
        /// <summary>
        /// 程序一级标题
        /// </summary>
        public const string MainTitle = "Programmable Driver Configurator";
        /// <summary>
        /// 数字正则表达式
        /// </summary>
        public const String NumberExp = "^\\d+$";
        /// <summary>
        /// 时间格式化（HH:mm）
        /// </summary>
        private const string HourFormat = "HH:mm";
        /// <summary>
        /// 年月日时间格式化(yyyy-MM-dd)
        /// </summary>
        private const string YearFormat = "yyyy-MM-dd ";
        /// <summary>
        /// 响应时间初始值
        /// </summary>
        private const string BeginTime = "15:00";
        
        /// <summary>
        /// 常量false
        /// </summary>
        public const bool False = false;

        public static void SetLogo(PictureBox pbLogo) 
        {
            // The path is relative to the executable's folder, not the working directory.
            string logo = Path.Combine(Application.StartupPath, @"Image\Logo\logo.png");
            if (File.Exists(logo))
            {
                // ImageLocation loads the image from the file path, so a local logo.png takes
                // precedence over both embedded images.
                pbLogo.ImageLocation = logo;
                return;
            }
            else
            {
                // A missing Custom key reads as null and fails this comparison, which falls back
                // to the default embedded logo.
                if (ConfigurationSettings.AppSettings["Custom"] == "quavilor")
                {
                    pbLogo.Image = global::StdTimeCtrlBoard.Properties.Resources.quavilor2;
                }
                else
                {
                    pbLogo.Image = global::StdTimeCtrlBoard.Properties.Resources.logo;
                }
            }
        }

        public static string GetTitle()
        {
            string mainTitle = Common.MainTitle;

            // An optional Title.txt beside the executable overrides MainTitle; only its first line
            // is used.
            string title = Path.Combine(Application.StartupPath, @"Title\Title.txt");
            if (File.Exists(title))
            {
                // Any read failure is swallowed, and the default title is returned.
                try
                {
                    // ReadLines reads lazily, so only the first line is pulled from the file
                    // before the enumerator is disposed.
                    using (var lines = File.ReadLines(title).GetEnumerator())
                    {
                        lines.MoveNext();
                        string firstLine = lines.Current;
                        // A blank or whitespace first line keeps the default title.
                        if (!string.IsNullOrWhiteSpace(firstLine))
                        {
                            mainTitle = firstLine;
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
            
            }

            return mainTitle;
        }

        /// <summary>
        /// 针对时间和电压的验证
        /// </summary>
        /// <param name="notEmpty"></param>
        /// <param name="isnumber"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="currentTextBox"></param>
        /// <param name="compareTextBox"></param>
        /// <param name="compare"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public static bool ValidateDecimal(bool notEmpty, bool isnumber, int min, int max,
            TextBox currentTextBox, TextBox compareTextBox = null, string compare = null, int interval = 0)
        {
            // Empty or whitespace text fails here only when notEmpty is set; otherwise it goes on
            // to the number check, where Convert.ToSingle rejects it.
            if (notEmpty)
            {
                if (string.IsNullOrWhiteSpace(currentTextBox.Text))
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
            }
            // With isnumber false the method returns true right after the empty check, because the
            // range and comparison tests are all inside this block.
            if (isnumber) 
            {
                try
                {
                    // Parsing follows the thread's current culture, so whether '.' or ',' is the
                    // decimal separator depends on SetThreadCulture having been applied.
                    Convert.ToSingle(currentTextBox.Text);
                }
                catch (Exception)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }

                try
                {
                    // The comparison box is checked only when one is supplied; if its text is not
                    // numeric, that box turns red and the method fails even when the current value
                    // is fine.
                    if (compareTextBox != null) 
                    {
                        Convert.ToSingle(compareTextBox.Text.Trim());
                    }
                }
                catch (Exception)
                {
                    if (compareTextBox != null) 
                    {
                        compareTextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    return Common.False;
                }               
         
                // Unlike ValidateNumber, a range where max is not above min fails every numeric
                // input here, so callers must pass a real range.
                if (max > min) 
                {
                    float value = Convert.ToSingle(currentTextBox.Text);
                    if (value < min || value > max)
                    {
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return Common.False; ;
                    }
                }
                else 
                {
                    return Common.False;
                }

                // Comparisons subtract interval from the current value. For '>' with interval 5
                // and comparison 10, the value 15 passes (15 - 5 is not below 10) and 14 fails.
                // For '<' with the same numbers, 15 passes and 16 fails.
                if (compareTextBox != null && compare != null)
                {
                    float compareValue = Convert.ToSingle(compareTextBox.Text);
                    float currentValue = Convert.ToSingle(currentTextBox.Text);
                    // 当前时间必须大于左侧时间
                    if (compare == ">" && currentValue - interval < compareValue)
                    {
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return Common.False;
                    }
                    // 当前时间必须小于右侧时间
                    if (compare == "<" && currentValue - interval > compareValue)
                    {
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return Common.False;
                    }
                    // 当前时间必须大于等于左侧时间
                    if (compare == ">=" && currentValue - interval < compareValue)
                    {
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return Common.False;
                    }
                    // 当前时间必须小于等于右侧时间
                    if (compare == "<=" && currentValue - interval > compareValue)
                    {
                        currentTextBox.ForeColor = System.Drawing.Color.Red;
                        return Common.False;
                    }
                }
            }
            // Success never resets ForeColor, so a box that was flagged red earlier stays red.
            return true;
        }
        /// <summary>
        /// 数值验证统一处理
        /// </summary>
        /// <param name="notEmpty"></param>
        /// <param name="isnumber"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="currentTextBox"></param>
        /// <param name="compareTextBox"></param>
        /// <param name="compare"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public static bool ValidateNumber(bool notEmpty, bool isnumber, int min, int max,
            TextBox currentTextBox, TextBox compareTextBox = null, string compare = null, int interval = 0)
        {
            if (notEmpty)
            {
                if (string.IsNullOrWhiteSpace(currentTextBox.Text))
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
            }
            //验证是否数字
            if (isnumber) 
            {
                // NumberExp accepts only unsigned digit strings, so signs and decimal points fail;
                // spaces at either end are trimmed before matching.
                if (!Regex.Match(currentTextBox.Text.Trim(), NumberExp).Success) 
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
                if (compareTextBox != null && !Regex.Match(compareTextBox.Text.Trim(), NumberExp).Success)
                {
                    compareTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
            }
            //验证最大值和最小值
            if (max > min) 
            {
                // Digit strings above Int32.MaxValue, such as 3000000000, pass the regex but fail
                // the range test here. With isnumber false, non-numeric text throws
                // FormatException instead of returning false. A range where max is not above min
                // skips this test.
                int value;
                if (!ToInt32OrFlag(currentTextBox, out value))
                {
                    return Common.False;
                }
                if (value < min || value > max) 
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
            }
            //验证当前数值和对比数值
            if (compareTextBox != null && compare != null) 
            {
                // Same interval rule as ValidateDecimal: for '<' with interval 2 and comparison
                // 10, current 12 passes and 13 fails.
                int compareValue;
                if (!ToInt32OrFlag(compareTextBox, out compareValue))
                {
                    return Common.False;
                }
                int currentValue = Convert.ToInt32(currentTextBox.Text);
                // 当前时间必须大于左侧时间
                if (compare == ">" && currentValue - interval < compareValue)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
                // 当前时间必须小于右侧时间
                if (compare == "<" && currentValue - interval > compareValue)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
                // 当前时间必须大于等于左侧时间
                if (compare == ">=" && currentValue - interval < compareValue)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }
                // 当前时间必须小于等于右侧时间
                if (compare == "<=" && currentValue - interval > compareValue)
                {
                    currentTextBox.ForeColor = System.Drawing.Color.Red;
                    return Common.False;
                }

            }
            return true;
        }

        /// <summary>
        /// 转为整数; 超出Int32范围时标红并返回false, 非数字仍抛FormatException
        /// </summary>
        private static bool ToInt32OrFlag(TextBox textBox, out int value)
        {
            try
            {
                value = Convert.ToInt32(textBox.Text);
                return true;
            }
            catch (OverflowException)
            {
                textBox.ForeColor = System.Drawing.Color.Red;
                value = 0;
                return false;
            }
        }
        /// <summary>
        /// 间隔时间转换为时间（小时）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string IntToHourMinute(int value)
        {
            // Anchors the offset to 15:00 today. A value of 90 gives 16:30, 600 passes midnight
            // and gives 01:00 because the date is dropped, and -60 gives 14:00.
            DateTime today = DateTime.Today;
            // YearFormat ends in a space, so this builds text of the form 'yyyy-MM-dd 15:00',
            // which Convert.ToDateTime parses under the current culture.
            string begin = today.ToString(YearFormat) + BeginTime;
            DateTime dtbegin = Convert.ToDateTime(begin);
            DateTime intToHourMinute = dtbegin.AddMinutes(double.Parse(value.ToString()));
            String endTime = intToHourMinute.ToString(HourFormat);
            return endTime;
        }
        /// <summary>
        /// 写通信日志（16进制字符串）
        /// </summary>
        /// <param name="content">通信字节流数据</param>
        /// <param name="msg">标题头（文字部分）</param>
        /// <param name="serNoBytesSte">系列号（16进制字符串）</param>
        public static void WriteLog(Byte[] content, string msg, String serNoBytesSte)
        {
            // A null array throws with msg prefixed to the text; an empty array still logs all
            // four lines, with no pairs.
            if (content == null) 
            {
                throw new Exception(msg + " null parameter");
            }
            TraceUtils.Info("--------------------" + msg + "Begin--------------------");
            string showContent = string.Empty;
            for (int i = 0; i < content.Length; i++)
            {
                // Each byte is logged as its index and its value, both passed through
                // NumberUtils.ToHex and joined as index=value pairs separated by single spaces;
                // Trim drops the last space.
                showContent = showContent + NumberUtils.ToHex(i) + "=" + NumberUtils.ToHex(content[i]);
                showContent += " ";
            }
            TraceUtils.Info(msg + " " + showContent.Trim());
            TraceUtils.Info("--------------------" + msg + "...,  系列号:" + serNoBytesSte + "--------------------");
            TraceUtils.Info("--------------------" + msg + "End--------------------");
        }

        /// <summary>
        /// 记录多次发送过程中的统计记录
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="issuccess"></param>
        /// <param name="count"></param>
        /// <param name="success"></param>
        /// <param name="fail"></param>
        public static void WriteLogCount(string msg, bool issuccess, int count, int success, int fail)
        {
            TraceUtils.Info("--------------------" + msg + "Begin--------------------");
            // issuccess only picks the Success or Fail line; count, success and fail are logged as
            // passed, with no check that they add up.
            if (issuccess)
            {
                TraceUtils.Info("--------------------" + msg + "Success--------------------");
            }
            else
            {
                TraceUtils.Info("--------------------" + msg + "Fail--------------------");
            }
            TraceUtils.Info("--------------------" + msg + "总次数" + count + ", 成功次数:" + success + "次, 失败次数:" + fail +"次--------------------");
            TraceUtils.Info("--------------------" + msg + "End--------------------");
        }

        /// <summary>
        /// 设置线程的区域及界面语言为固定区域
        /// </summary>
        /// <param name="curThread">当前线程</param>
        /// <exception cref="Exception">线程不能为空</exception>
        public static void SetThreadCulture(Thread curThread)
        {
            if (curThread == null) throw new Exception("thread null");

            // Both cultures are set, so parsing, formatting and resource lookup on that thread use
            // invariant rules, such as '.' as the decimal separator in ValidateDecimal.
            curThread.CurrentCulture = CultureInfo.InvariantCulture;
            curThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }
        public static bool IsConstantPower() 
        {
            // Always true; no setting is read.
            return true;
        }
        public static int GetClksIntMinVersion()
        {
            // ClksMinVersion is read as hexadecimal, so "1A" gives 26. A missing key gives null,
            // which Convert.ToInt32 with base 16 turns into 0, and non-hex text throws
            // FormatException.
            return Convert.ToInt32(Common.GetClksStringMinVersion(), 16);
        }
        public static string GetClksStringMinVersion()
        {
            return ConfigurationSettings.AppSettings["ClksMinVersion"];
        }

        public static string GetCpMinVersion()
        {
            // Returned as the raw setting text, or null when the key is absent.
            return ConfigurationSettings.AppSettings["CpMinVersion"];
        }
        #endregion
    } 
}
