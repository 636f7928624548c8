/*
 * Stores a default Moein id and a default Moein Guid for each of several kinds (SellDebit,
 * BuyCredit, the SellCredit and BackSellDebit B1–B4 entries and others), and round-trips them as
 * JSON through FromString and ToString. Every getter falls back lazily: an int of zero or below is
 * replaced by _DefaultMoeinId, a Guid.Empty by _DefaultMoeinGuid, and the replacement is written
 * back into the field. FromString sets _DefaultMoeinId first, and only then runs the one-time copy
 * guarded by the persisted IsFirstTimeToSet flag.
 */
using Newtonsoft.Json;
using static PacketParser.DefaultsCoding.ParentDefaults;
using PacketParser.Entities;
using System;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class CustGroupSettings : Serializable<CustGroupSettings>
    {
        /// <summary>
        /// The fallback for every int getter. It has no initializer, so it is 0 until FromString
        /// sets it, and as a private field without JsonProperty the Newtonsoft serializer neither
        /// writes nor reads it, so each load must supply it again.
        /// </summary>
        private int _DefaultMoeinId;
        /// <summary>
        /// Each int id field starts at 9, so a new instance reports 9 for every id until a setter
        /// or SetForFirstTime changes it. The fallback applies only after a value of zero or below
        /// has been stored.
        /// </summary>
        private int _sellDebit_DefaultMoeinId = 9;
        private int _buyCredit_DefaultMoeinId = 9;
        private int _receptionCredit_DefaultMoeinId = 9;
        private int _pardakhtDebit_DefaultMoeinId = 9;
        private int _backBuyDebit_DefaultMoeinId = 9;
        private int _backSellCredit_DefaultMoeinId = 9;
        private int _amaniMaNazdeDigaranDebit_DefaultMoeinId = 9;
        private int _amaniDigaranNazdeMa_DefaultMoeinId = 9;

        public int SellDebit_DefaultMoeinId
        {
            // A stored value of zero or below is replaced by _DefaultMoeinId and written back, so
            // the read changes the object. With 0 stored and _DefaultMoeinId 12, the first read
            // returns 12 and later reads return 12 without the check firing. If _DefaultMoeinId is
            // itself 0, then 0 is stored and returned, and the check runs again on the next read.
            get
            {
                if (_sellDebit_DefaultMoeinId <= 0)
                {
                    _sellDebit_DefaultMoeinId = _DefaultMoeinId;
                }

                return _sellDebit_DefaultMoeinId;
            }
            // Stores any value unchanged, including 0 or negatives; the substitution happens only
            // in the getter.
            set
            {
                _sellDebit_DefaultMoeinId = value;
            }
        }


        /// <summary>
        /// The B1–B4 SellCredit and BackSellDebit ids also start at 9 and use the same fallback.
        /// SetForFirstTime does not assign them, so on a first load they keep 9 or whatever the
        /// JSON held.
        /// </summary>
        private int _SellCredit_B1DefaultMoeinId = 9;
        private int _SellCredit_B2DefaultMoeinId = 9;
        private int _SellCredit_B3DefaultMoeinId = 9;
        private int _SellCredit_B4DefaultMoeinId = 9;

        private int _BackSellDebit_B1DefaultMoeinId = 9;
        private int _BackSellDebit_B2DefaultMoeinId = 9;
        private int _BackSellDebit_B3DefaultMoeinId = 9;
        private int _BackSellDebit_B4DefaultMoeinId = 9;


        public int SellCredit_B1DefaultMoeinId
        {
            get
            {
                if (_SellCredit_B1DefaultMoeinId <= 0)
                {
                    _SellCredit_B1DefaultMoeinId = _DefaultMoeinId;
                }

                return _SellCredit_B1DefaultMoeinId;
            }
            set
            {
                _SellCredit_B1DefaultMoeinId = value;
            }
        }
        /// <summary>
        /// Same pattern as SellCredit_B1DefaultMoeinId, and it reads and writes only its own field,
        /// so changing one B entry never affects another.
        /// </summary>
        public int SellCredit_B2DefaultMoeinId       
            {
            get
                {
                if (_SellCredit_B2DefaultMoeinId <= 0)
                    {
                    _SellCredit_B2DefaultMoeinId = _DefaultMoeinId;
                    }

                return _SellCredit_B2DefaultMoeinId;
                }
            set
                {
                _SellCredit_B2DefaultMoeinId = value;
                }
            }
        public int SellCredit_B3DefaultMoeinId       
            {
            get
                {
                if (_SellCredit_B3DefaultMoeinId <= 0)
                    {
                    _SellCredit_B3DefaultMoeinId = _DefaultMoeinId;
                    }

                return _SellCredit_B3DefaultMoeinId;
                }
            set
                {
                _SellCredit_B3DefaultMoeinId = value;
                }
            }
        public int SellCredit_B4DefaultMoeinId       
            {
            get
                {
                if (_SellCredit_B4DefaultMoeinId <= 0)
                    {
                    _SellCredit_B4DefaultMoeinId = _DefaultMoeinId;
                    }

                return _SellCredit_B4DefaultMoeinId;
                }
            set
                {
                _SellCredit_B4DefaultMoeinId = value;
                }
            }

        /// <summary>
        /// BackSellDebit counterparts of the four SellCredit ids, with the same write-back fallback
        /// to _DefaultMoeinId.
        /// </summary>
        public int BackSellDebit_B1DefaultMoeinId
        {
            get
            {
                if (_BackSellDebit_B1DefaultMoeinId <= 0)
                {
                    _BackSellDebit_B1DefaultMoeinId = _DefaultMoeinId;
                }

                return _BackSellDebit_B1DefaultMoeinId;
            }
            set
            {
                _BackSellDebit_B1DefaultMoeinId = value;
            }
        }
        public int BackSellDebit_B2DefaultMoeinId       
            {
            get
                {
                if (_BackSellDebit_B2DefaultMoeinId <= 0)
                    {
                    _BackSellDebit_B2DefaultMoeinId = _DefaultMoeinId;
                    }

                return _BackSellDebit_B2DefaultMoeinId;
                }
            set
                {
                _BackSellDebit_B2DefaultMoeinId = value;
                }
            }
        public int BackSellDebit_B3DefaultMoeinId       
            {
            get
                {
                if (_BackSellDebit_B3DefaultMoeinId <= 0)
                    {
                    _BackSellDebit_B3DefaultMoeinId = _DefaultMoeinId;
                    }

                return _BackSellDebit_B3DefaultMoeinId;
                }
            set
                {
                _BackSellDebit_B3DefaultMoeinId = value;
                }
            }
        public int BackSellDebit_B4DefaultMoeinId       
            {
            get
                {
                if (_BackSellDebit_B4DefaultMoeinId <= 0)
                    {
                    _BackSellDebit_B4DefaultMoeinId = _DefaultMoeinId;
                    }

                return _BackSellDebit_B4DefaultMoeinId;
                }
            set
                {
                _BackSellDebit_B4DefaultMoeinId = value;
                }
            }


        /// <summary>
        /// This property, the six after it and SellDebit_DefaultMoeinId are the eight int ids that
        /// SetForFirstTime assigns.
        /// </summary>
        public int BuyCredit_DefaultMoeinId
        {
            get
            {
                if (_buyCredit_DefaultMoeinId <= 0)
                {
                    _buyCredit_DefaultMoeinId = _DefaultMoeinId;
                }

                return _buyCredit_DefaultMoeinId;
            }
            set
            {
                _buyCredit_DefaultMoeinId = value;
            }
        }
        public int ReceptionCredit_DefaultMoeinId
        {
            get
            {
                if (_receptionCredit_DefaultMoeinId <= 0)
                {
                    _receptionCredit_DefaultMoeinId = _DefaultMoeinId;
                }

                return _receptionCredit_DefaultMoeinId;
            }
            set
            {
                _receptionCredit_DefaultMoeinId = value;
            }
        }
        public int PardakhtDebit_DefaultMoeinId
        {
            get
            {
                if (_pardakhtDebit_DefaultMoeinId <= 0)
                {
                    _pardakhtDebit_DefaultMoeinId = _DefaultMoeinId;
                }

                return _pardakhtDebit_DefaultMoeinId;
            }
            set
            {
                _pardakhtDebit_DefaultMoeinId = value;
            }
        }
        public int BackBuyDebit_DefaultMoeinId
        {
            get
            {
                if (_backBuyDebit_DefaultMoeinId <= 0)
                {
                    _backBuyDebit_DefaultMoeinId = _DefaultMoeinId;
                }

                return _backBuyDebit_DefaultMoeinId;
            }
            set
            {
                _backBuyDebit_DefaultMoeinId = value;
            }
        }
        public int BackSellCredit_DefaultMoeinId
        {
            get
            {
                if (_backSellCredit_DefaultMoeinId <= 0)
                {
                    _backSellCredit_DefaultMoeinId = _DefaultMoeinId;
                }

                return _backSellCredit_DefaultMoeinId;
            }
            set
            {
                _backSellCredit_DefaultMoeinId = value;
            }
        }
        /// <summary>
        /// Like the others, a 0 read from JSON is kept in the field until the first read, which
        /// then replaces it with the value FromString passed in.
        /// </summary>
        public int AmaniMaNazdeDigaranDebit_DefaultMoeinId
        {
            get
            {
                if (_amaniMaNazdeDigaranDebit_DefaultMoeinId <= 0)
                {
                    _amaniMaNazdeDigaranDebit_DefaultMoeinId = _DefaultMoeinId;
                }

                return _amaniMaNazdeDigaranDebit_DefaultMoeinId;
            }
            set
            {
                _amaniMaNazdeDigaranDebit_DefaultMoeinId = value;
            }
        }
        public int AmaniDigaranNazdeMa_DefaultMoeinId
        {
            get
            {
                if (_amaniDigaranNazdeMa_DefaultMoeinId <= 0)
                {
                    _amaniDigaranNazdeMa_DefaultMoeinId = _DefaultMoeinId;
                }

                return _amaniDigaranNazdeMa_DefaultMoeinId;
            }
            set
            {
                _amaniDigaranNazdeMa_DefaultMoeinId = value;
            }
        }


        /// <summary>
        /// Although private, it is marked JsonProperty, so Newtonsoft reads and writes it along
        /// with the public settings. It starts true, and it stays true for JSON that lacks the key,
        /// which makes FromString run SetForFirstTime. Once false has been saved, later loads skip
        /// the copy.
        /// </summary>
        [DefaultValue(true)]
        [JsonProperty]
        private bool IsFirstTimeToSet {
            get;
            set;
        } = true;

        /// <summary>
        /// Copies one id into the eight int ids that have no B1–B4 suffix, and clears the flag
        /// first so that a second call returns at once. The B1–B4 ids and every Guid stay as they
        /// were. For example, a fresh object loaded with 5 ends with those eight at 5 and the B ids
        /// still at 9.
        /// </summary>
        private void SetForFirstTime(int OldDefaultMoeinId)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(SetForFirstTime));

            try
            {
                if (!IsFirstTimeToSet)
                    return;
                IsFirstTimeToSet = false;
                SellDebit_DefaultMoeinId = OldDefaultMoeinId;
                BuyCredit_DefaultMoeinId = OldDefaultMoeinId;
                ReceptionCredit_DefaultMoeinId = OldDefaultMoeinId;
                PardakhtDebit_DefaultMoeinId = OldDefaultMoeinId;
                BackBuyDebit_DefaultMoeinId = OldDefaultMoeinId;
                BackSellCredit_DefaultMoeinId = OldDefaultMoeinId;
                AmaniMaNazdeDigaranDebit_DefaultMoeinId = OldDefaultMoeinId;
                AmaniDigaranNazdeMa_DefaultMoeinId = OldDefaultMoeinId;

            }
            catch (Exception ex)
            {
                // The exception is only logged, not rethrown, so FromString still returns its
                // result.
                ex.StartLog();
            }
            finally
            {
                // Disposing in finally closes the monitor on the early return and on the exception
                // path alike.
                monitor.Dispose("");
            }

        }


        #region GuidPROPERTIES

        /// <summary>
        /// These eight flags hold plain stored values with no logic in this class. They start true
        /// on a new instance and on JSON that omits them.
        /// </summary>
        [DefaultValue(true)]
        public bool SellDebit_AskAllIfHasRemWithMoreThan1Moein { get; set; } = true;
        [DefaultValue(true)]
        public bool BuyCredit_AskAllIfHasRemWithMoreThan1Moein { get; set; } = true;
        [DefaultValue(true)]
        public bool ReceptionCredit_AskAllIfHasRemWithMoreThan1Moein {get;set;} = true;
        [DefaultValue(true)]
        public bool PardakhtDebit_AskAllIfHasRemWithMoreThan1Moein {get;set;} = true;
        [DefaultValue(true)]
        public bool BackBuyDebit_AskAllIfHasRemWithMoreThan1Moein {get;set;} = true;
        [DefaultValue(true)]
        public bool BackSellCredit_AskAllIfHasRemWithMoreThan1Moein {get;set;} = true;
        [DefaultValue(true)]
        public bool AmaniMaNazdeDigaranDebit_AskAllIfHasRemWithMoreThan1Moein {get;set;} = true;
        [DefaultValue(true)]
        public bool AmaniDigaranNazdeMa_AskAllIfHasRemWithMoreThan1Moein {get;set;} = true;

        /// <summary>
        /// The fallback for every Guid getter. It starts as MoeinCoding.CLSMoein9, and no member of
        /// this class assigns it, so the id passed to FromString has no effect on the Guid side.
        /// </summary>
        private Guid _DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        /// <summary>
        /// Every per-kind Guid field starts at the same MoeinCoding.CLSMoein9 value, so a new
        /// instance reports it for all of them.
        /// </summary>
        private Guid _sellDebit_DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _buyCredit_DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _receptionCredit_DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _pardakhtDebit_DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _backBuyDebit_DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _backSellCredit_DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _amaniMaNazdeDigaranDebit_DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _amaniDigaranNazdeMa_DefaultMoeinGuid = MoeinCoding.CLSMoein9;

        private Guid _SellCredit_B1DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _SellCredit_B2DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _SellCredit_B3DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _SellCredit_B4DefaultMoeinGuid = MoeinCoding.CLSMoein9;

        private Guid _BackSellDebit_B1DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _BackSellDebit_B2DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _BackSellDebit_B3DefaultMoeinGuid = MoeinCoding.CLSMoein9;
        private Guid _BackSellDebit_B4DefaultMoeinGuid = MoeinCoding.CLSMoein9;

        public Guid BackBuyDebit_DefaultMoeinGuid
        {
            // Only Guid.Empty counts as unset. It is replaced by _DefaultMoeinGuid and written
            // back, so after JSON that stored an empty Guid, the first read returns the CLSMoein9
            // value and the field keeps it.
            get
            {
                if (_backBuyDebit_DefaultMoeinGuid == Guid.Empty)
                {
                    _backBuyDebit_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _backBuyDebit_DefaultMoeinGuid;
            }
            set
            {
                _backBuyDebit_DefaultMoeinGuid = value;
            }
        }
        /// <summary>
        /// The Guid properties get their values only from initializers, JSON or direct assignment,
        /// because SetForFirstTime does not set any of them.
        /// </summary>
        public Guid SellDebit_DefaultMoeinGuid
        {
            get
            {
                if (_sellDebit_DefaultMoeinGuid == Guid.Empty)
                {
                    _sellDebit_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _sellDebit_DefaultMoeinGuid;
            }
            set
            {
                _sellDebit_DefaultMoeinGuid = value;
            }
        }
        public Guid BackSellCredit_DefaultMoeinGuid
        {
            get
            {
                if (_backSellCredit_DefaultMoeinGuid == Guid.Empty)
                {
                    _backSellCredit_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _backSellCredit_DefaultMoeinGuid;
            }
            set
            {
                _backSellCredit_DefaultMoeinGuid = value;
            }
        }
        public Guid ReceptionCredit_DefaultMoeinGuid
        {
            get
            {
                if (_receptionCredit_DefaultMoeinGuid == Guid.Empty)
                {
                    _receptionCredit_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _receptionCredit_DefaultMoeinGuid;
            }
            set
            {
                _receptionCredit_DefaultMoeinGuid = value;
            }
        }
        public Guid PardakhtDebit_DefaultMoeinGuid
        {
            get
            {
                if (_pardakhtDebit_DefaultMoeinGuid == Guid.Empty)
                {
                    _pardakhtDebit_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _pardakhtDebit_DefaultMoeinGuid;
            }
            set
            {
                _pardakhtDebit_DefaultMoeinGuid = value;
            }
        }
        public Guid AmaniMaNazdeDigaranDebit_DefaultMoeinGuid
        {
            get
            {
                if (_amaniMaNazdeDigaranDebit_DefaultMoeinGuid == Guid.Empty)
                {
                    _amaniMaNazdeDigaranDebit_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _amaniMaNazdeDigaranDebit_DefaultMoeinGuid;
            }
            set
            {
                _amaniMaNazdeDigaranDebit_DefaultMoeinGuid = value;
            }
        }
        public Guid AmaniDigaranNazdeMa_DefaultMoeinGuid
        {
            get
            {
                if (_amaniDigaranNazdeMa_DefaultMoeinGuid == Guid.Empty)
                {
                    _amaniDigaranNazdeMa_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _amaniDigaranNazdeMa_DefaultMoeinGuid;
            }
            set
            {
                _amaniDigaranNazdeMa_DefaultMoeinGuid = value;
            }
        }
        public Guid BuyCredit_DefaultMoeinGuid
        {
            get
            {
                if (_buyCredit_DefaultMoeinGuid == Guid.Empty)
                {
                    _buyCredit_DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _buyCredit_DefaultMoeinGuid;
            }
            set
            {
                _buyCredit_DefaultMoeinGuid = value;
            }
        }

        /// <summary>
        /// The B1–B4 Guid properties apply the same Empty check as the ones above, each bound to
        /// its own field.
        /// </summary>
        public Guid SellCredit_B1DefaultMoeinGuid
        {
            get
            {
                if (_SellCredit_B1DefaultMoeinGuid == Guid.Empty)
                {
                    _SellCredit_B1DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _SellCredit_B1DefaultMoeinGuid;
            }
            set
            {
                _SellCredit_B1DefaultMoeinGuid = value;
            }
        }
        public Guid SellCredit_B2DefaultMoeinGuid
        {
            get
            {
                if (_SellCredit_B2DefaultMoeinGuid == Guid.Empty)
                {
                    _SellCredit_B2DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _SellCredit_B2DefaultMoeinGuid;
            }
            set
            {
                _SellCredit_B2DefaultMoeinGuid = value;
            }
        }

        public Guid SellCredit_B3DefaultMoeinGuid
        {
            get
            {
                if (_SellCredit_B3DefaultMoeinGuid == Guid.Empty)
                {
                    _SellCredit_B3DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _SellCredit_B3DefaultMoeinGuid;
            }
            set
            {
                _SellCredit_B3DefaultMoeinGuid = value;
            }
        }

        public Guid SellCredit_B4DefaultMoeinGuid
        {
            get
            {
                if (_SellCredit_B4DefaultMoeinGuid == Guid.Empty)
                {
                    _SellCredit_B4DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _SellCredit_B4DefaultMoeinGuid;
            }
            set
            {
                _SellCredit_B4DefaultMoeinGuid = value;
            }
        }

        /// <summary>
        /// BackSellDebit Guid counterparts of the SellCredit B entries, with the same write-back
        /// behaviour.
        /// </summary>
        public Guid BackSellDebit_B1DefaultMoeinGuid
        {
            get
            {
                if (_BackSellDebit_B1DefaultMoeinGuid == Guid.Empty)
                {
                    _BackSellDebit_B1DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _BackSellDebit_B1DefaultMoeinGuid;
            }
            set
            {
                _BackSellDebit_B1DefaultMoeinGuid = value;
            }
        }
        public Guid BackSellDebit_B2DefaultMoeinGuid
        {
            get
            {
                if (_BackSellDebit_B2DefaultMoeinGuid == Guid.Empty)
                {
                    _BackSellDebit_B2DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _BackSellDebit_B2DefaultMoeinGuid;
            }
            set
            {
                _BackSellDebit_B2DefaultMoeinGuid = value;
            }
        }
        public Guid BackSellDebit_B3DefaultMoeinGuid
        {
            get
            {
                if (_BackSellDebit_B3DefaultMoeinGuid == Guid.Empty)
                {
                    _BackSellDebit_B3DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _BackSellDebit_B3DefaultMoeinGuid;
            }
            set
            {
                _BackSellDebit_B3DefaultMoeinGuid = value;
            }
        }
        public Guid BackSellDebit_B4DefaultMoeinGuid
        {
            get
            {
                if (_BackSellDebit_B4DefaultMoeinGuid == Guid.Empty)
                {
                    _BackSellDebit_B4DefaultMoeinGuid = _DefaultMoeinGuid;
                }

                return _BackSellDebit_B4DefaultMoeinGuid;
            }
            set
            {
                _BackSellDebit_B4DefaultMoeinGuid = value;
            }
        }


        #endregion

        /// <summary>
        /// Returns the JSON text produced by ToStringJson(false). Failures are logged and then
        /// rethrown, so a caller never gets a partial string.
        /// </summary>
        public override string ToString()
        {
            PerfMonitor monitor = new PerfMonitor(nameof(ToString));

            try
            {
                return this.ToStringJson(false);
            }
            catch (Exception ex)
            {
                ex.StartLog();
                throw;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Builds an instance from JSON text and the caller's fallback id. _DefaultMoeinId is
        /// assigned before SetForFirstTime, so any id stored as zero or below already has the right
        /// fallback. For example, JSON with no IsFirstTimeToSet key and DefaultMoeinId 7 yields the
        /// eight ids at 7, the flag false, and the B ids and Guids unchanged.
        /// </summary>
        public static CustGroupSettings FromString(string data,int DefaultMoeinId)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(FromString));

            try
            {
                var result = data.FromJson<CustGroupSettings>();
                // If FromJson yields null, a new instance with the declared initial values takes
                // its place, so the caller always gets an object back on success.
                if (result == null)
                    result = new CustGroupSettings();
                result._DefaultMoeinId = DefaultMoeinId;
                // The cleared flag lives only in the returned object. Stored JSON still holds true
                // until this object is serialized again, so loading the same text twice runs the
                // copy both times.
                if (result.IsFirstTimeToSet)
                    result.SetForFirstTime(DefaultMoeinId);
                return result;
            }
            catch (Exception ex)
            {
                // Parse and setup failures are logged and rethrown, unlike in SetForFirstTime,
                // which swallows them.
                ex.StartLog();
                throw;
            }
            finally
            {
                // Runs after both the return and the rethrow, so every call ends its monitor
                // exactly once.
                monitor.Dispose("");
            }
        }
    }


}
