using System.Collections.Generic;

namespace PacketParser.DepartmentApiModel
{
    /// <summary>
    /// One page of <typeparamref name="T"/> items as returned by the web service (FileCLient.GetAllAsync).
    /// </summary>
    public class WebPageContainer<T>
    {
        public List<T> Items { get; set; }
    }
}
