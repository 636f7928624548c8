/*
 * Holds display branding as settable properties with built-in defaults: company names, print
 * caption, contact details, web addresses, a backup folder name and a CRM base address. Callers
 * can override any single value and keep the rest.
 */
namespace PacketParser
{
    public class TextBrandResourceManagement
    {
        public string CompanyName { get; set; } = "نمونه افزار";
        public string CompanyNameLatin { get; set; } = "SampleSoft";
        public string StimulSoftPrintCompanyText { get; set; } = "نمونه افزار 02100000000-9";

        public string Url1 { get; set; } = "www.samplesoft.example";
        public string Url2 { get; set; } = "www.sampleattendance.example";
        public string Url3 { get; set; } = "www.samplesms.example";
        public string Url4 { get; set; } = "www.smssample.example";
        public string Tel { get; set; } = "02100000000-9";
        public string Fax { get; set; } = "02100000005";
        public string Email { get; set; } = "info@samplesoft.example";
        public string Address { get; set; } = "شهر نمونه - خیابان نمونه 1 - ساختمان نمونه افزار";

        public string DefaultBackUPFolderName { get; set; } = "SampleSoftBackUp";


        public string CRMBaseURL { get; set; } = "https://crm.samplesoft.example";


         
    }
}
