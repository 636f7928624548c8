/*
 * Describes an error workflow state: its name, status, optional icon and the ids of states it may
 * move to.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebErrorState
    { 
        #region Properties
        public short Id { get; set; }
        public string Name { get; set; }           
        public string Description { get; set; }
        public bool Status { get; set; }
        public short? IconIndex { get; set; }
        private List<short> listNextStates = new List<short>();
        /// <summary>
        /// The getter returns a copy, so editing the result leaves the stored list unchanged; a
        /// null stored list returns null.
        /// </summary>
        public List<short> NextStates { get => listNextStates?.ToList(); set => listNextStates = value; }
        #endregion region
    }
}
