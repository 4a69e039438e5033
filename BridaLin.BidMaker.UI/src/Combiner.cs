/*
 * PDF check used before a PDF joins the bid file: the file must open without a password and its
 * pages must be readable (iTextSharp.LGPLv2.Core).
 */
using System;
using iTextSharp.text.pdf;

namespace BridaLin.Common.Utility.PdfMerge
{
    /// <summary>
    /// PDF 合并前检查
    /// </summary>
    public static class Combiner
    {
        /// <summary>
        /// 检查结果
        /// </summary>
        public enum SourceTestResult
        {
            /// <summary>
            /// 可以合并
            /// </summary>
            ok,

            /// <summary>
            /// 页面（旋转信息）读不出
            /// </summary>
            weAreRotating,

            /// <summary>
            /// 已加密
            /// </summary>
            sourceIsLocked,

            /// <summary>
            /// 不是可读的 PDF
            /// </summary>
            sourceIsInvalid
        }

        /// <summary>
        /// 检查 PDF 文件
        /// </summary>
        public static SourceTestResult TestSourceFile(string file)
        {
            PdfReader reader = null;
            try
            {
                reader = new PdfReader(file);
                if (reader.IsEncrypted())
                {
                    return SourceTestResult.sourceIsLocked;
                }
                try
                {
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        reader.GetPageRotation(i);
                    }
                }
                catch (Exception)
                {
                    return SourceTestResult.weAreRotating;
                }
                return SourceTestResult.ok;
            }
            catch (iTextSharp.text.exceptions.BadPasswordException)
            {
                return SourceTestResult.sourceIsLocked;
            }
            catch (iTextSharp.text.pdf.BadPasswordException)
            {
                return SourceTestResult.sourceIsLocked;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return SourceTestResult.sourceIsInvalid;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
