/*
 * Reports whether Word or WPS seems to be the program last used for the current user's .doc and
 * .docx files, judged from the Explorer OpenWithList registry keys for both extensions. For each
 * key, the first letter of the MRUList value names the value that holds the most recent
 * executable. It returns true only when both executables are found and at least one is wps.exe or
 * winword.exe, compared case-insensitively. Any exception is logged and gives false.
 */
using Microsoft.Win32;
using System;
using BridaLin.Log.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 检查电脑是否安装Word
    /// </summary>
    public static class CheckOfficeWord
    {
        /// <summary>
        /// 检查电脑是否安装Word
        /// </summary>
        /// <returns></returns>
        public static bool IsExistWord()
        {
            try
            {
                using (RegistryKey rkKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\.doc\\OpenWithList"))
                using (RegistryKey rkKeyx = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\.docx\\OpenWithList"))
                {
                // Both extensions need an OpenWithList key; if either is missing, control falls
                // through to the final false.
                if (rkKey != null && rkKeyx != null)
                {
                    string[] works = rkKey.GetValueNames();
                    string[] workx = rkKeyx.GetValueNames();
                    if (works == null || works.Length == 0 || workx == null || workx.Length == 0)
                    {
                        return false;
                    }
                    string mrulistWord = string.Empty;
                    string mrulistWordx = string.Empty;
                    foreach (string work in works)
                    {
                        if (work.ToLower().Equals("mrulist"))
                        {
                            string workvalue = rkKey.GetValue(work).ToString();
                            if (!string.IsNullOrWhiteSpace(workvalue))
                            {
                                // MRUList is a string of value-name letters in recent-use order,
                                // so for "acb" the value named "a" holds the latest program, such
                                // as winword.exe.
                                char[] chars = workvalue.ToCharArray();
                                mrulistWord = rkKey.GetValue(chars[0].ToString()).ToString();
                            }
                            break;
                        }
                    }

                    // Same lookup as above, for the .docx key.
                    foreach (string workItem in workx)
                    {
                        if (workItem.ToLower().Equals("mrulist"))
                        {
                            string workvalue = rkKeyx.GetValue(workItem).ToString();
                            if (!string.IsNullOrWhiteSpace(workvalue))
                            {
                                char[] chars = workvalue.ToCharArray();
                                mrulistWordx = rkKeyx.GetValue(chars[0].ToString()).ToString();
                            }
                            break;
                        }
                    }

                    // Both executables must be found, though a match in only one of them is
                    // enough.
                    if (!string.IsNullOrWhiteSpace(mrulistWord) && !string.IsNullOrWhiteSpace(mrulistWordx))
                    {
                        //平台兼容，office2010兼容wps2012
                        if (mrulistWord.ToLower().Equals("wps.exe") || mrulistWordx.ToLower().Equals("wps.exe"))
                        {
                            return true;
                        }
                        else if (mrulistWord.ToLower().Equals("winword.exe") || mrulistWordx.ToLower().Equals("winword.exe"))
                        {
                            return true;
                        }
                    }
                }
                }

                return false;

            }
            catch (Exception ex)
            {
                // A missing key value or registry access error ends here and counts as no Word
                // installed.
                LogHelper.WriteException(ex);
                return false;
            }
        }
    }
}
