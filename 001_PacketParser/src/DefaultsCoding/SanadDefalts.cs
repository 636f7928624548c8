/*
 * Exposes a single constant Guid, freshly parsed from its literal on each access.
 */
using System;

namespace PacketParser.DefaultsCoding;

public class SanadDefalts
{
    public Guid FirstSanad => Guid.Parse("3f2af688-faed-49e7-a6e2-b545f13b4faa");
}
