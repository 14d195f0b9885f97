using System.Collections.Generic;

namespace DorreRex
{
    /// <summary>
    /// セクタを読み込んだときのテーブル参照あるいはファイル参照時の記録に使用する。
    /// 辞書＋古い順位＋最大エントリー数指定を持つクラス
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObjectBuffer<T> : SortedDictionary<long, T> where T : class
    {
        /// <summary>
        /// 古いエントリ順を保持するキー
        /// </summary>
        private List<long> m_idx;
        /// <summary>
        /// 保持するエントリの数
        /// </summary>
        private int m_nCount;
        /// <summary>
        /// 保持するエントリの数
        /// </summary>
        public int RowCount { get { return m_nCount; } }
        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="nCount">最大エントリ数</param>
        public ObjectBuffer(int nCount)
        {
            // nCount is a target, not a hard cap. Up to 2 * nCount entries are held before
            // trimming.
            m_nCount = nCount;
            m_idx = new List<long>();
        }
        /// <summary>
        /// 値を設定する
        /// </summary>
        /// <param name="c"></param>
        /// <param name="nPosition"></param>
        public void SetValue(T c, long nPosition)
        {
            // エントリ数調整
            int nRowCount = m_idx.Count;
            // Trimming works in batches. With nCount 100, once 200 positions are tracked, the
            // oldest 100 are dropped and the new one is added, giving 101. With nCount 0 every
            // tracked entry is dropped each time, so only the latest remains. Only SetValue
            // records order, so keys added through inherited members are never trimmed.
            if (nRowCount >= m_nCount * 2)
            {
                nRowCount -= m_nCount;
                for (int i = 0; i < nRowCount; i++)
                {
                    Remove(m_idx[0]);
                    m_idx.RemoveAt(0);
                }
            }
            // 指定エントリの削除
            Remove(nPosition);
            m_idx.Remove(nPosition);
            // 値の設定
            m_idx.Add(nPosition);
            base.Add(nPosition, c);
        }
        /// <summary>
        /// 値を取り出す
        /// </summary>
        /// <param name="nPosition"></param>
        /// <returns>見つからなかった時は nullを返す  </returns>
        public T GetValue(long nPosition)
        {
            if (ContainsKey(nPosition))
            {
                // A read also counts as recent use, so eviction drops the least recently used
                // entries, not the oldest inserted.
                m_idx.Remove(nPosition);
                m_idx.Add(nPosition);
                return this[nPosition];
            }
            // T is constrained to a class, so this is null.
            return default(T);
        }
    }
}
