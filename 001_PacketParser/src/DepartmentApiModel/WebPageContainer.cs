namespace PacketParser.DepartmentApiModel
{
    /// <summary>
    /// One page of <typeparamref name="T"/> items as returned by the web service (FileCLient.GetAllAsync).
    /// </summary>
    public class WebPageContainer<T>
    {
    }
}
