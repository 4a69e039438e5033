using System.Collections.Generic;

namespace BridaLin.DB.Common.Utility
{
    /// <summary>
    /// 分组结果：键及其行（ConvertCollection.ConvertToTable 使用）
    /// </summary>
    public class KeyedItems<TKey, TItems>
    {
        public KeyedItems(TKey key, TItems items)
        {
            Key = key;
            Items = items;
        }

        public TKey Key { get; private set; }

        public TItems Items { get; private set; }
    }
}
