/*
 * Declares a dictionary-like registry that maps each MicroScaleInfo key to an IScaleConnection. It
 * offers the usual add, remove, lookup, copy and enumeration members, plus a StatusChanged event
 * and a lookup of the command provider for a key.
 */
using PacketParser.BusinessLayer;
using PacketParser.Scale.EventArguments;
using PacketParser.Scale.Provider;
using System;
using System.Collections.Generic;

namespace PacketParser.Scale;

public interface IScaleConnectionManager
{
    IScaleConnection this[MicroScaleInfo key] { get; set; }

    int Count { get; }

    bool IsReadOnly { get; }

    ICollection<MicroScaleInfo> Keys { get; }

    ICollection<IScaleConnection> Values { get; }

    /// <summary>
    /// تغییر وضعیت اتصال در اثر دسترسی به نت عمومی یا دسترسی به اینترانت
    /// </summary>
    event EventHandler<ScaleConnectionEventArgs> StatusChanged;

    void Add(KeyValuePair<MicroScaleInfo, IScaleConnection> item);

    void Add(MicroScaleInfo key, IScaleConnection value);

    void Clear();

    bool Contains(KeyValuePair<MicroScaleInfo, IScaleConnection> item);

    bool ContainsKey(MicroScaleInfo key);

    void CopyTo(KeyValuePair<MicroScaleInfo, IScaleConnection>[] array, int index);

    /// <summary>
    /// Dispose is declared directly and not through IDisposable, so a using statement on this
    /// interface type won't compile.
    /// </summary>
    void Dispose();

    /// <summary>
    /// GetEnumerator is declared without IEnumerable, so foreach still works through the pattern,
    /// but LINQ extension methods don't apply to this type.
    /// </summary>
    IEnumerator<KeyValuePair<MicroScaleInfo, IScaleConnection>> GetEnumerator();

    /// <summary>
    /// یافتن ارائه دهنده اتصال مناسب
    /// </summary>
    IScaleCommandProvider GetProvider(MicroScaleInfo key);

    bool Remove(KeyValuePair<MicroScaleInfo, IScaleConnection> item);

    bool Remove(MicroScaleInfo key);

    bool TryGetValue(MicroScaleInfo key, out IScaleConnection value);
}
