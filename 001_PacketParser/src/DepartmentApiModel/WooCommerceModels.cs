/*
 * Plain data shapes for WooCommerce category requests, category responses and error replies. The
 * send model builds a nested image that holds only a source address.
 */
namespace PacketParser.DepartmentApiModel
{



    public class Imagewoo
    {
        public string Src { get; set; }
        public long id { get; set; }
        public System.DateTime date_created { get; set; }
        public System.DateTime date_created_gmt { get; set; }
        public System.DateTime date_modified { get; set; }
        public System.DateTime date_modified_gmt { get; set; }
        public string name { get; set; }
        public string alt { get; set; }
    }

    public class WooSendCategorySendModel
    {
        public string name { get; set; }
        public Imagewoo Image { get; set; }
        /// <summary>
        /// Only Src is set on the new image; its id stays 0, its dates stay DateTime.MinValue, and
        /// name and alt stay null.
        /// </summary>
        public WooSendCategorySendModel(string NameCategory, string imageAddress)
        {
            Image = new Imagewoo();
            Image.Src = imageAddress;
            name = NameCategory;
        }
    }

    public class WooSendCategoryRecponseModel
    {

        public long id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public long parent { get; set; }
        public string description { get; set; }
        public string display { get; set; }
        public int menu_order { get; set; }
        public Imagewoo image { get; set; }
        public int count { get; set; }
    }

    /// <summary>
    /// Error reply body: a code, a message and a nested data object holding a status.
    /// </summary>
    public class WoocommerceError
    {
        public string code { get; set; }
        public string message { get; set; }
        public DataErrorWoocommerce data { get; set; }
    }
    public class DataErrorWoocommerce
    {
        /// <summary>
        /// A public field, unlike the properties around it.
        /// </summary>
        public int status;
    }
}
