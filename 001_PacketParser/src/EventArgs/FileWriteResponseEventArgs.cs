/*
 * Reply payload with lists of part names, success flags and messages, serialized by ToString.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class FileWriteResponseEventArgs : BaseEventArgs
    {
        public List<string> PartNames { get; set; }
        public List<bool> Successes { get; set; }
        /// <summary>
        /// Hides the inherited Messages of type ReturnedSaveFuncInfo, so code holding a
        /// BaseEventArgs reference sees the base property instead.
        /// </summary>
        public List<string> Messages { get; set; }
		
		public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}
