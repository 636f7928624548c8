/*
 * Holds customer-form field labels with Persian default texts, flags for which columns the grid
 * shows, and a ReturnedState for each kind of missing customer data. Most DefaultValue attributes
 * repeat the initializer value. One raw comma-separated text field is parsed on demand into a list
 * of GUIDs.
 */
using PacketParser.Entities;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace PacketParser.Settings.Accounting
{
    public class CustomerSettings
    {
        /// <summary>
        /// An alias for Description: both read and write the same storage, so setting either
        /// changes both.
        /// </summary>
        [DefaultValue("توضیحات")]
        public string Desc { get => Description; set => Description = value; }

        [DefaultValue("تلفن منزل")]
        public string HomeTell { get; set; } = "تلفن منزل";

        [DefaultValue("تلفن محل کار")]
        public string WorkTell { get; set; } = "تلفن محل کار";

        [DefaultValue("همراه 1")]
        public string Mob1 { get; set; } = "همراه 1";

        [DefaultValue("همراه 2")]
        public string Mob2 { get; set; } = "همراه 2";

        [DefaultValue("آدرس منزل")]
        public string HomeAddress { get; set; } = "آدرس منزل";

        [DefaultValue("محل کار")]
        public string WorkAddress { get; set; } = "محل کار";

        [DefaultValue("فکس")]
        public string Fax { get; set; } = "فکس";

        [DefaultValue("تلفن 1")]
        public string Tell1 { get; set; } = "تلفن 1";

        [DefaultValue("تلفن 2")]
        public string Tell2 { get; set; } = "تلفن 2";

        [DefaultValue("تلفن 3")]
        public string Tell3 { get; set; } = "تلفن 3";

        [DefaultValue("تلفن 4")]
        public string Tell4 { get; set; } = "تلفن 4";

        [DefaultValue("تلفن 5")]
        public string Tell5 { get; set; } = "تلفن 5";

        [DefaultValue("تلفن 6")]
        public string Tell6 { get; set; } = "تلفن 6";

        [DefaultValue("تلفن 7")]
        public string Tell7 { get; set; } = "تلفن 7";

        [DefaultValue("تلفن 8")]
        public string Tell8 { get; set; } = "تلفن 8";

        [DefaultValue("تلفن 9")]
        public string Tell9 { get; set; } = "تلفن 9";

        [DefaultValue("تلفن 10")]
        public string Tell10 { get; set; } = "تلفن 10";

        [DefaultValue("کد پستی")]
        public string Zip { get; set; } = "کد پستی";

        [DefaultValue("توضیحات")]
        public string Description { get; set; } = "توضیحات";

        /// <summary>
        /// The raw comma-separated text that CustomerMotefaregheList parses; it starts empty.
        /// </summary>
        [DefaultValue("")]
        public string CustomerMotefaregheGuidList { get; set; } = "";

        [DefaultValue(true)]
        public bool IsFullScreen { get; set; } = true;

        public int DisplayWidth { get; set; } = 800;

        public int DisplayHeight { get; set; } = 600;

        /// <summary>
        /// Splits on commas, strips @, [, ], backslashes and double quotes from each piece, and
        /// keeps only pieces that parse as a non-empty Guid. For example, ["X","Y"] splits into
        /// ["X" and "Y"], which clean to X and Y. A null source returns null, but an empty string
        /// gives one empty piece and so an empty list. Any exception is logged and null is
        /// returned. Each read builds a new list, so changing the result does not change the
        /// setting.
        /// </summary>
        public List<Guid> CustomerMotefaregheList
        {
            get
            {
                try
                {
                    var list = CustomerMotefaregheGuidList?.Split(',')?.ToList();
                    if (list != null && list.Count > 0)
                    {
                        string[] chars = new string[] { "@", "[", "]", "\\", "\\ ", " \\", "\"" };
                        var result = new List<Guid>();
                        foreach (var item in list)
                        {
                            var text = item;
                            foreach (var t in chars)
                            {
                                text = text.Replace(t, string.Empty);
                            }
                            if (Guid.TryParse(text, out Guid guid))
                            {
                                result.Add(guid);
                            }
                        }
                        return result?.Where(p => p != Guid.Empty)?.ToList();
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                    return null;
                }
            }
        }

        [DefaultValue(false)]
        public bool DisplayTell1InGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayTell2InGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayMob1InGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayMob2InGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayAddress1InGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayAddress2InGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayFaxInGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayZipInGrid { get; set; }

        [DefaultValue(false)]
        public bool DisplayDescriptionInGrid { get; set; }

        /// <summary>
        /// Obsolete with error set to true, so any code that references this property fails to
        /// compile.
        /// </summary>
        [Obsolete("", true)]
        [DefaultValue(false)]
        public bool DisplaySanad { get; set; }

        [DefaultValue(false)]
        public bool DisplayPic { get; set; }

        [DefaultValue(false)]
        public bool SuggestNextCode { get; set; }

        /// <summary>
        /// Also a compile error when referenced, like DisplaySanad.
        /// </summary>
        [Obsolete("", true)]
        public int MaxDisplay { get; set; }

        /// <summary>
        /// Each Customer_Without* property picks the ReturnedState for one kind of missing customer
        /// data; all are marked None.
        /// </summary>
        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutNumber { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutName { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutAddress { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutMethodOfIntroduction { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutEmail { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutUserName { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutArea { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState Customer_WithoutNationalCode { get; set; }

        /// <summary>
        /// Kept separately from Zip and Description even though they carry similar default labels.
        /// </summary>
        [DefaultValue("کدپستی")]
        public string Customer8 { get; set; } = "کدپستی";

        [DefaultValue("توضیحات")]
        public string Customer9 { get; set; } = "توضیحات";
    }
}
