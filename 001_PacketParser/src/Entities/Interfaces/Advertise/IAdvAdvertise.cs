/*
 * Advertise record in a group with a price, an IsPishNevis flag and several fields named as lists
 * (images, titles, contents, two category lists) that are each typed as a single string.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvAdvertise : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        Guid GroupGuid { get; set; }
        decimal Price { get; set; }
        bool IsPishNevis { get; set; }
        string ImageList { get; set; }
        string TitleList { get; set; }
        string ContentList { get; set; }
        string DivatCategoryList { get; set; }
        string SheypoorCategoryList { get; set; }
    }
}
