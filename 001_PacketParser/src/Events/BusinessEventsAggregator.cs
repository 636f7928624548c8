/*
 * Builds one set of event hubs chosen by the cache configs it is given. The Global config creates
 * the business hubs, and the Attendance config creates the leave hub. Any hub not created stays
 * null, so callers must check before subscribing. Publishers and subscribers holding the same
 * instance share the same hubs.
 */
using System.Linq;
namespace PacketParser.Events
{
    using System.Collections.Generic;
    using Entities;

    public class BusinessEventsAggregator
    {
        public TafsilEventAggregator Tafsil { get; private set; }
        public CusCompactEventAggregator CusCompact { get; private set; }
        public ChequeMEventAggregator ChequM { get; private set; }
        /// <summary>
        /// Unlike its neighbours, ChequeSh has a public setter, so outside code can replace this
        /// hub after construction.
        /// </summary>
        public ChequeShEventAggregator ChequeSh { get; set; }
        public OrderEventAggregator Order { get; private set; }
        public NoteEventAggregator Note { get; private set; }
        public AghsatMEventAggregator AghsatM { get; private set; }
        public AghsatShEventAggregator AghsatSh { get; private set; }
        public SanadEventAggregator Sanad { get; private set; }
        public MoeinEventAggregator Moein { get; private set; }


        public AttPersonLeaveEventAggregator PersonLeave { get; private set; }


        /// <summary>
        /// configs must not be null, since Any throws on a null source. It is enumerated once per
        /// check, and duplicate entries change nothing.
        /// </summary>
        public BusinessEventsAggregator(IEnumerable<EnCacheConfig> configs)
        {
            // Example: passing only Attendance leaves every hub in this block null and sets just
            // PersonLeave.
            if (configs.Any(x => x == EnCacheConfig.Global))
            {
                Tafsil = new TafsilEventAggregator();
                CusCompact = new CusCompactEventAggregator();
                ChequM = new ChequeMEventAggregator();
                ChequeSh = new ChequeShEventAggregator();
                Order = new OrderEventAggregator();
                Note = new NoteEventAggregator();
                AghsatM = new AghsatMEventAggregator();
                AghsatSh = new AghsatShEventAggregator();
                Sanad = new SanadEventAggregator();
                Moein = new MoeinEventAggregator();
            }

            if (configs.Any(x => x == EnCacheConfig.Attendance))
            {
                PersonLeave = new AttPersonLeaveEventAggregator();
            }
            
            
            
        }
    }
}
