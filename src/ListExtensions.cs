/*
 * An empty list gives default(T) (null for references, 0 for numbers) instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ListExtensions {
    public static T Last<T> (this List<T> list) {
        return list.Count > 0 ? list[list.Count-1] : default(T);
    }
}
