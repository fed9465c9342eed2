/*
 * Holds a dictionary of inner dictionaries. Reading the indexer creates an empty inner dictionary
 * on first use, while ContainsKey with two keys checks both without creating anything.
 */
using System.Collections.Generic;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    public Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
                Add(key, new Dictionary<T2, T3>());

            TryGetValue(key, out Dictionary<T2, T3> result);
            return result;
        }
    }

    public bool ContainsKey(T1 key1, T2 key2)
    {
        TryGetValue(key1, out Dictionary<T2, T3> subDic);

        if (subDic == null) return false;

        return subDic.ContainsKey(key2);
    }
}
