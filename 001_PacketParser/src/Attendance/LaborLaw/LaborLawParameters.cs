/*
 * Holds the labor-law detail rows and tax tables as one serializable object, named by the KeyName
 * constant.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Attendance.LaborLaw
{
    [Serializable]
    public class LaborLawParameters : Entities.Serializable<LaborLawParameters>
    {
        public const string KeyName = "LaborLawParameters";
    

        /// <summary>
        /// The constructor creates neither list, so both are null until assigned.
        /// </summary>
        public List<WebLaborLawDet> LstLaborLawDets
        {
            get;
            set;
        }

        public List<WebTaxTable> TaxTables
        {
            get;
            set;
        }

        public LaborLawParameters()
        {
        }
    }
}
