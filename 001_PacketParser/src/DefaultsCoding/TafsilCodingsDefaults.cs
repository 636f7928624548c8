/*
 * Supplies fixed Guid identifiers as get-only properties, each parsing its own literal with
 * Guid.Parse on every read. The class holds no state, and ParentDefaults shares one instance as
 * TafsilCoding. A malformed literal would throw FormatException only when its property is first
 * read.
 */
using System;

namespace PacketParser.DefaultsCoding;

public class TafsilCodingsDefaults
{
    public Guid CLSTafsil29775 => Guid.Parse("a2cc6b37-b8b0-44b6-b439-a5536c8e3d80");

    public Guid CLSTafsil29774 => Guid.Parse("3ec4b5cc-6933-44d1-a07a-021a3aac3f4b");

    public Guid CLSTafsil29773 => Guid.Parse("b41490fa-0f2c-43c7-abd8-343a20496dbd");

    public Guid CLSTafsil29772 => Guid.Parse("a64a8baa-8eac-4e46-98ee-69afc4e8f433");

    public Guid CLSTafsil29771 => Guid.Parse("d2cb31fa-347f-429c-9708-5d4279a30617");

    public Guid CLSTafsil29770 => Guid.Parse("2b3b50e4-ab6f-4657-b6a4-5d8e56bc3e67");

    public Guid CLSTafsil29769 => Guid.Parse("6af1e9c1-0b75-4248-8f2e-69dc60f2c58e");

    public Guid CLSTafsil29768 => Guid.Parse("731a75b9-3499-49d0-b16e-27e4261503c7");

    public Guid CLSTafsil29767 => Guid.Parse("0ad76912-9dd8-4e09-b1fe-b490259d6e56");

    public Guid CLSTafsil29766 => Guid.Parse("8234d03f-5e50-4048-9416-3240fa628996");

    public Guid CLSTafsil29765 => Guid.Parse("23c3917e-d967-439e-8939-3766adb4c556");

    /// <summary>
    /// The literal is uppercase, which Guid.Parse accepts. The names with 44, 440 and 4400 are
    /// three separate members with unrelated Guids, not a scaled series.
    /// </summary>
    public Guid CLSTafsil44 => Guid.Parse("BEABA799-1486-43C6-9E9F-440E6B91D689");
    public Guid CLSTafsil440 => Guid.Parse("1e4fe435-380b-43ab-9fcc-ba61f01a4b03");
    public Guid CLSTafsil4400 => Guid.Parse("5baa6d2a-0d0b-4ae8-8746-b00f35f8b968");

    /// <summary>
    /// These members end in words rather than numbers but behave exactly like the numbered ones.
    /// </summary>
    public Guid CLSTafsilTolidMahsolGuid => Guid.Parse("4c72eb3c-61ec-4106-8ab2-e278316e5ea9");
    public Guid CLSTafsilTolidMavadGuid => Guid.Parse("d9d2d295-83b3-430f-966b-7f7ac9c71fab");

    public Guid CLSTafsilZayeat => Guid.Parse("34c7f5fa-3e0c-4547-bbfd-28f93f5bcfa0");


    /// <summary>
    /// Like ProductDefault.ProductNotFound, this is an ordinary Guid value that the class itself
    /// never checks against.
    /// </summary>
    public Guid CLSTafsilNotFound => Guid.Parse("c7b126f3-4331-497a-bf9b-5e2fff9b85dc");
}
