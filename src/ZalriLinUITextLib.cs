/*
 * Loads the interface strings from TextLib\Lang.txt beside the executable into the jagged array
 * uiTextArry, which forms read by group and index. Each non-empty line starts with a numeric key
 * before its first comma. AddressScreen turns the key into a group and index, and TxtScreen picks
 * the text for the current UI culture, so that culture must be set before loading. InitUITextLab
 * returns false if the file cannot be read, a key is malformed or out of range, or a slot is
 * repeated.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace JALBETIX.CALMEZA81
{
    class ZalriLinUITextLib
    {
        /// <summary>
        /// 用于存储软件界面文字的Array
        /// </summary>
        public static string[][] uiTextArry = new string[][]{new string[39],new string[3],new string[17],new string[35],new string[8],new string[36],new string[30],
                                                             new string[37],new string[4],new string[7],new string[10],new string[5],new string[16]};
        /// <summary>
        /// 初始化软件界面文字的方法
        /// </summary>
        /// <returns>成功true，否则false</returns>
        public static bool InitUITextLab()
        {
            string filepath = Application.StartupPath + "\\TextLib\\Lang.txt";
            string txtCache = "";
            int[] address = {};
            int i, j;
            StreamReader readStr = null;
            bool boolResult;
            //清空之前的文本
            try
            {
                // All slots are cleared first, so a reload starts empty and the duplicate check
                // below sees only keys from this file. Keys absent from the file leave their slot
                // null.
                for (i = 0; i < uiTextArry.Length; i++)
                    for (j = 0; j < uiTextArry[i].Length; j++) uiTextArry[i][j] = null;
                //读取新文本
                readStr = new StreamReader(filepath);
                while (!(readStr.EndOfStream))
                {
                    txtCache = readStr.ReadLine();
                    if (!String.IsNullOrEmpty(txtCache))
                    {
                        address = AddressScreen(txtCache);
                        // Each slot may be filled only once; a repeated key fails the whole load.
                        if (String.IsNullOrEmpty(uiTextArry[address[0]][address[1]]))
                            uiTextArry[address[0]][address[1]] = TxtScreen(txtCache);
                        else
                        {
                            return false;
                        }
                    }
                }
                readStr.Close();
                boolResult = true;
            }
            catch
            {
                boolResult = false;
            }
            finally
            {
                if (readStr != null) readStr.Close();
            }
            return boolResult;
        }
        /// <summary>
        /// 地址筛选
        /// </summary>
        /// <param name="txtCache">含地址的字符格式</param>
        /// <returns>txtCachem字符格式中的地址</returns>
        private static int[] AddressScreen(string txtCache)
        {
            int group = 0, index = 0;
            int code = 0;
            // The key is the integer before the first comma, split as group = key / 10000 and
            // index = key % 10000; for example, 120007 gives group 12, index 7. A line with no
            // comma makes Remove(-1) throw, which InitUITextLab turns into false.
            code = int.Parse(txtCache.Remove(txtCache.IndexOf(',')));
            group = code / 10000;
            index = code % 10000;
            int[] address = new int[2];
            address[0] = group;
            address[1] = index;
            return address;
        }
        /// <summary>
        /// 文本筛选
        /// </summary>
        /// <param name="txtCache">含地址的字符格式</param>
        /// <returns>txtCachem字符格式时显示的文本</returns>
        private static string TxtScreen(string txtCache)
        {
            char comma = ',';
            string txt = "";
            int firstComma = txtCache.IndexOf(comma);
            int lastComma = txtCache.LastIndexOf(comma);
            // With a zh-CN UI culture and at least two commas, the text between the first and last
            // comma is used; otherwise the text after the last comma is used. So "100001,X,Y"
            // yields X under zh-CN and Y elsewhere, and a one-comma line gives the same text to
            // both. Only the middle text may contain commas.
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "zh-CN"
                && firstComma != lastComma)
            {
                txt = txtCache.Substring(firstComma + 1, lastComma - firstComma - 1);
            }
            else
            {
                txt = txtCache.Substring(lastComma + 1);
            }
            return txt;
        }
    }
}
