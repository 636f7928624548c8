/*
 * Keeps lists of messages grouped by DescSection. Data is excluded from XML serialization. Add
 * creates the dictionary when first needed and appends through Get. Both methods log any exception
 * and swallow it.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PacketParser.Settings.Accounting
{
    public class Desc
    {
        [XmlIgnore]
        public Dictionary<DescSection, List<string>> Data { get; set; }

        public void Add(DescSection section, string Message)
        {
            using (new JaegerMonitor())
                try
                {
                    if (Data == null)
                        Data = new Dictionary<DescSection, List<string>>();
                    if (Data.ContainsKey(section))
                    {
                        // Get returns the stored list itself, not a copy, so this append lands
                        // directly in Data.
                        Get(section).Add(Message.FixString());
                    }
                    else
                    {
                        // The first message for a section starts that section's list.
                        Data.Add(section, new List<string> { Message.FixString() });
                    }
                }
                catch (Exception e)
                {
                    e.StartLog();
                }
        }

        /// <summary>
        /// Returns null when nothing was ever added or the section has no entry. Otherwise it
        /// returns the live list, so changes a caller makes to it change Data.
        /// </summary>
        public List<string> Get(DescSection section)
        {
            using (new JaegerMonitor())
                try
                {
                    if (Data == null)
                        return null;
                    Data.TryGetValue(section, out List<string> result);
                    return result;
                }
                catch (Exception e)
                {
                    e.StartLog();
                    return null;
                }
        }
    }
}
