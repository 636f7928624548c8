/*
 * Exposes one fixed Guid, parsed again from its literal on every read.
 */
using System;

namespace PacketParser.DefaultsCoding;

public class ProductDefault
{
    public Guid ProductNotFound => Guid.Parse("e8bee3d0-df6f-44dd-a1a3-b1d21250c60d");
}
