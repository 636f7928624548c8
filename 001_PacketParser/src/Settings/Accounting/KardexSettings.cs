/*
 * Holds eight ledger GUIDs for kosorat and ezafat entries: a debit and a credit for each, at both
 * the Tafsil and the Moein level. The four Tafsil properties store and return their field as
 * given, so they stay Guid.Empty until assigned. The four Moein properties fill an empty field
 * from ParentDefaults.HesabDefault on the first read and keep that value. Later changes to the
 * defaults are therefore not seen until the field is set back to Guid.Empty.
 */
using Newtonsoft.Json;
using PacketParser.DefaultsCoding;
using PacketParser.Entities;
using System;
using System.Resources;

namespace PacketParser.Settings.Accounting
{
    public class KardexSettings
    {
        /// <summary>
        /// Guid.Empty here means unset, and unlike the Moein fields nothing is copied in on read,
        /// so an unassigned value comes back as Guid.Empty.
        /// </summary>
        private Guid _kosoratDebitTafsilGuid = Guid.Empty;
        public Guid KosoratDebitTafsilGuid
        {
            get
            {
                try
                {
                    return _kosoratDebitTafsilGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.KosoratDebitTafsilGuid; }
            }
            set
            {
                _kosoratDebitTafsilGuid = value;
            }
        }

        private Guid _kosoratCreditTafsilGuid = Guid.Empty;
        public Guid KosoratCreditTafsilGuid
        {
            get
            {
                try
                {
                    return _kosoratCreditTafsilGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.kosoratCreditTafsilGuid; }
            }
            set
            {
                _kosoratCreditTafsilGuid = value;
            }
        }

        private Guid _ezafatDebitTafsilGuid = Guid.Empty;
        public Guid EzafatDebitTafsilGuid
        {
            get
            {
                try
                {
                    return _ezafatDebitTafsilGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.EzafatDebitTafsilGuid; }
            }
            set
            {
                _ezafatDebitTafsilGuid = value;
            }
        }

        private Guid _ezafatCreditTafsilGuid = Guid.Empty;
        public Guid EzafatCreditTafsilGuid
        {
            get
            {
                try
                {
                    return _ezafatCreditTafsilGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.EzafatCreditTafsilGuid; }
            }
            set
            {
                _ezafatCreditTafsilGuid = value;
            }
        }

        private Guid _kosoratDebitMoeinGuid = Guid.Empty;
        /// <summary>
        /// Lazily defaulted: the first read of an empty field copies the current HesabDefault value
        /// into it.
        /// </summary>
        public Guid KosoratDebitMoeinGuid
        {
            get
            {
                // If reading the defaults throws, the error is logged and the default is read
                // again directly, without being stored in the field.
                try
                {
                    // Caching the default means the object now holds a real value, which is
                    // written out if the settings are serialized after this read. Example: field
                    // empty and default D; the first read stores and returns D, and assigning
                    // Guid.Empty later makes the next read fetch the default again.
                    if (_kosoratDebitMoeinGuid == Guid.Empty) { _kosoratDebitMoeinGuid = ParentDefaults.HesabDefault.KosoratDebitMoeinGuid; }
                    return _kosoratDebitMoeinGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.KosoratDebitMoeinGuid; }
            }
            set
            {
                _kosoratDebitMoeinGuid = value;
            }
        }

        private Guid _kosoratCreditMoeinGuid = Guid.Empty;
        /// <summary>
        /// Same lazy pattern as KosoratDebitMoeinGuid, taking the credit value from HesabDefault's
        /// kosoratCreditMoeinGuid member.
        /// </summary>
        public Guid KosoratCreditMoeinGuid
        {
            get
            {
                try
                {
                    if (_kosoratCreditMoeinGuid == Guid.Empty) { _kosoratCreditMoeinGuid = ParentDefaults.HesabDefault.kosoratCreditMoeinGuid; }
                    return _kosoratCreditMoeinGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.kosoratCreditMoeinGuid; }
            }
            set
            {
                _kosoratCreditMoeinGuid = value;
            }
        }

        private Guid _ezafatDebitMoeinGuid = Guid.Empty;
        /// <summary>
        /// Same lazy default as the other Moein properties, taken from
        /// HesabDefault.EzafatDebitMoeinGuid.
        /// </summary>
        public Guid EzafatDebitMoeinGuid
        {
            get
            {
                try
                {
                    if (_ezafatDebitMoeinGuid == Guid.Empty) { _ezafatDebitMoeinGuid = ParentDefaults.HesabDefault.EzafatDebitMoeinGuid; }
                    return _ezafatDebitMoeinGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.EzafatDebitMoeinGuid; }
            }
            set
            {
                _ezafatDebitMoeinGuid = value;
            }
        }

        private Guid _ezafatCreditMoeinGuid = Guid.Empty;
        /// <summary>
        /// Same lazy default, taken from HesabDefault.EzafatCreditMoeinGuid; the setter stores the
        /// value as given, including Guid.Empty.
        /// </summary>
        public Guid EzafatCreditMoeinGuid
        {
            get
            {
                try
                {
                    if (_ezafatCreditMoeinGuid == Guid.Empty) { _ezafatCreditMoeinGuid = ParentDefaults.HesabDefault.EzafatCreditMoeinGuid; }
                    return _ezafatCreditMoeinGuid;
                }
                catch (Exception ex) { ex.StartErrorLog(); return ParentDefaults.HesabDefault.EzafatCreditMoeinGuid; }
            }
            set
            {
                _ezafatCreditMoeinGuid = value;
            }
        }
    }
}
