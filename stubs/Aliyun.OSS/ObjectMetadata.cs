// 替身（stand-in）：代替阿里云 OSS SDK（Aliyun.OSS，NuGet 未提供）。
// 代码只把 ObjectMetadata 用作 BridaLin.Model.OssEntityModel 的属性类型，不调用任何成员，
// 因此这里只声明这个类型。
namespace Aliyun.OSS
{
    /// <summary>
    /// 对象元数据（替身，无成员）
    /// </summary>
    public class ObjectMetadata
    {
    }
}
