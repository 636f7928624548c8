/*
 * Describes one financial year: its start and end dates, its year number, identifying GUIDs and
 * the previous year's connection data. The date, year and GUID getters fill in a value when none
 * is stored, so reads on a fresh instance return filled-in values rather than empty ones.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Accounting
{
    public class MaliYearSettings
    {
        private DateTime? _minDate = null;
        /// <summary>
        /// Returns the stored date at midnight, discarding its time; with nothing stored, the fixed
        /// date 2011-03-21 is used and kept. Example: after setting 2020-03-20 14:30, this reads
        /// 2020-03-20 00:00:00.
        /// </summary>
        public DateTime MaliyearStart
        {
            get
            {
                if (_minDate == null)
                {
                    _minDate = new DateTime(2011, 3, 21);
                }
                return new DateTime(_minDate.Value.Year, _minDate.Value.Month, _minDate.Value.Day, 0, 0, 0);
            }
            set
            {
                _minDate = value;
            }
        }

        private DateTime? _maxDate = null;
        /// <summary>
        /// Returns the stored date at 23:59:59, so a range check against it covers the whole last
        /// day. When unset, it uses and keeps 2022-03-20.
        /// </summary>
        public DateTime MaliyearEnd
        {
            get
            {
                if (_maxDate == null)
                {
                    _maxDate = new DateTime(2022, 3, 20);
                }
                return new DateTime(_maxDate.Value.Year, _maxDate.Value.Month, _maxDate.Value.Day, 23, 59, 59);
            }
            set
            {
                _maxDate = value;
            }
        }

        private Guid _sanadEKhtetamieGuid = Guid.Empty;
        public Guid MaliyearSanadEKhtetamieGuid
        {
            get
            {
                return _sanadEKhtetamieGuid;
            }
            set
            {
                _sanadEKhtetamieGuid = value;
            }
        }

        private Guid _sanadMovaghatGuid = Guid.Empty;
        public Guid MaliyearSanadMovaghatGuid
        {
            get
            {
                return _sanadMovaghatGuid;
            }
            set
            {
                _sanadMovaghatGuid = value;
            }
        }

        private int _year = 0;
        /// <summary>
        /// A zero or negative year, whether never set or assigned, is replaced and then kept. The
        /// replacement is what Calendar.GetYearOfDateSh reports for Calendar.MiladiToShamsi of the
        /// current time.
        /// </summary>
        public int MaliyearYear
        {
            get
            {
                if (_year <= 0)
                {
                    _year = Calendar.GetYearOfDateSh(Calendar.MiladiToShamsi(DateTime.Now));
                };
                return _year;
            }
            set
            {
                _year = value <= 0 ? Calendar.GetYearOfDateSh(Calendar.MiladiToShamsi(DateTime.Now)) : value;
            }
        }

        public string MaliyearSqlcnOld { get; set; }
        public Guid MaliyearGuidOld { get; set; }
        /// <summary>
        /// The first read of an empty value creates a new random GUID and keeps it, so two unsaved
        /// instances get different GUIDs. Assigning Guid.Empty makes the next read create another
        /// one.
        /// </summary>
        public Guid MaliyearGuid
        {
            get
            {
                if (_maliYearGuid == Guid.Empty) { _maliYearGuid = Guid.NewGuid(); }
                return _maliYearGuid;
            }
            set
            {
                _maliYearGuid = value;
            }
        }
        private Guid _maliYearGuid = Guid.Empty;

        private Guid _anbarGardaniEkhtetamiyeGuid = Guid.Empty;
        /// <summary>
        /// Same create-on-first-read rule as MaliyearGuid.
        /// </summary>
        public Guid AnbarGardaniEkhtetamiyeGuid
        {
            get
            {
                if (_anbarGardaniEkhtetamiyeGuid == Guid.Empty) { _anbarGardaniEkhtetamiyeGuid = Guid.NewGuid(); }
                return _anbarGardaniEkhtetamiyeGuid;
            }
            set { _anbarGardaniEkhtetamiyeGuid = value; }
        }
    }
}
