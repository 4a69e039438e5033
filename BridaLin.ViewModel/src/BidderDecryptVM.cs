using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Per-bidder decrypt row. IsDecrypt is nullable, and FileDecryptTime may be set independently of
/// it. It holds the bidder and tender keys for both the encrypt and decrypt sides.
/// </summary>
public class BidderDecryptVM
{
    #region ...
    /// <summary>
    /// Plain int display sequence, 0 until assigned.
    /// </summary>
    public int SortNumber { get; set; }

    /// <summary>
    /// 投标单位名称
    /// </summary>
    public string BidderName { get; set; }

    /// <summary>
    /// 投标表ID
    /// </summary>
    public string RecordID { get; set; }

    /// <summary>
    /// 投标人文件密钥ID
    /// </summary>
    public string FileKeysID { get; set; }

    /// <summary>
    /// 该文件是否解密 
    /// </summary>
    public int? IsDecrypt { get; set; }
    /// <summary>
    /// 文件解密时间
    /// </summary>
    public DateTime? FileDecryptTime { get; set; }
    /// <summary>
    /// 文件投标人加密密钥
    /// </summary>
    public string FileBidderEncryptKey { get; set; }
    /// <summary>
    /// 招标人加密密钥
    /// </summary>
    public string FileTenderEncryptKey { get; set; }
    /// <summary>
    /// 附件投标人解密密钥
    /// </summary>
    public string FileBidderDecryptKey { get; set; }
    /// <summary>
    /// 附件招标人解密密钥
    /// </summary>
    public string FileTenderDecryptKey { get; set; }
    #endregion
}
}
