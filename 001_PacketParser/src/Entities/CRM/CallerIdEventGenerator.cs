/*
 * Turns one raw text message from a caller-ID connection into at most one typed telephony event.
 * The text is checked in a fixed order through RegexInfo patterns: dialed digits,
 * dialed-from-server, ring, caller number, hook on, hook off, device connect, device disconnect,
 * missed call and answer. Every section after the first packs the captured fields into an info
 * object and stores it as compact JSON in a data wrapper. It then builds an event argument from
 * that wrapper and raises it, and the first event raised ends the call. Dialed digits instead go
 * to a ClsNumberDialed buffer and are cut out of the text before the later patterns run.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser.Entities.CRM.Answer;
using PacketParser.Entities.CRM.CallerId;
using PacketParser.Entities.CRM.Dialed;
using PacketParser.Entities.CRM.HookOff;
using PacketParser.Entities.CRM.HookOn;
using PacketParser.Entities.CRM.MissedCall;
using PacketParser.Entities.CRM.Number;
using PacketParser.Entities.CRM.OtherEvent;
using PacketParser.Entities.CRM.Ring;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities.CRM
{
    public class CallerIdEventGenerator
    {
        /// <summary>
        /// Entry point for a single received message. ConnectionUniqueId becomes the Guid of every
        /// info object built here, IsTcpEvent is passed to each event argument, sender is forwarded
        /// to the raise call, and path and content are only handed on to RegexInfo.Calc. Nothing is
        /// returned; the outcome is whichever event, if any, gets raised.
        /// </summary>
        public void DataReceived(string data, Guid ConnectionUniqueId,bool IsTcpEvent, object sender = null
            , string path = null
            , string content = null)
        {
            // Progress marker reported as "Line:" plus its value when an exception is logged. The
            // values 41 to 47 and 54 to 59 are each set in two sections, so on their own those
            // logged values do not show which of the two sections was running.
            int i = 0;
            try
            {
                i = 1;
                if (data == null)
                    return;
              
                i = 2;
                // Blank or whitespace-only messages are dropped as well.
                if (string.IsNullOrEmpty(data?.Trim()))
                    return;
             
                i = 4;
                // This is a substring check on the lowercased text, so a message containing these
                // letters anywhere, for example "Contest", is discarded without any event.
                if (data.ToLower().Contains("test"))
                    return;
                
                i = 5;
                // Messages containing "novinp" in any letter case are discarded the same way.
                if (data.ToLower().Contains("novinp"))
                    return;

                #region NumberDialed

                // پیدا کردن ریجکس
                i = 10;
                // A new buffer is made on every call, so its list starts empty and holds only
                // digits from this message.
                ClsNumberDialed ClsNumberDialed = new ClsNumberDialed();
                // A null result and an empty result both mean the dialed pattern did not match.
                List<string> dialed = RegexInfo.Calc(data, RegexInfo.RegexDialed, path, content);
                // در صورت وجود
                i = 11;
                if (dialed != null && dialed.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    i = 12;
                    // The whole text is lowercased at this step and each match is removed from it,
                    // so when at least one dialed match exists, the later sections search
                    // lowercased text without the dialed fragments. This section never returns, so
                    // the same message can still raise one of the later events.
                    foreach (string sms in dialed)
                    {

                        // بروزرسایی اصل عبارت
                        data = data.ToLower().Replace(sms.ToLower(), "");
                        // در اینجا جمع شماره ها توسط پدر انجام میگیرد
                        i = 13;
                        // Dialed appends the digits to the entry for their device and line, and
                        // may emit them at once if WebTafsilNumbers accepts the number.
                        ClsNumberDialed.Dialed(sms);
                        i = 14;

                    }
                }

                else
                {
                    // With no dialed match, the same pattern is run through CalcOtherEvent to read
                    // just the device and line fields.
                    i = 15;
                    List<string> dialedOtherEvent = RegexInfo.CalcOtherEvent( data, RegexInfo.RegexDialed);
                    i = 16;
                    // Ending the dialing needs at least two fields, the device and the line. With
                    // fewer fields the buffer is left as it is.
                    if (dialedOtherEvent.Count >= 2)
                    {
                        i = 17;
                        // EndDialed pops any digits buffered for that device and line. The raw
                        // text is passed as the sender.
                        ClsNumberDialed.EndDialed(data, dialedOtherEvent[0].ParseToShort(), dialedOtherEvent[1].ParseToShort());

                    }

                }

                #endregion

                #region NumberDialedFromServer

                // پیدا کردن ریجکس
                i = 118;
                List<string> dialedFromServer = RegexInfo.Calc(data, RegexInfo.RegexDialedFromServer, path, content);
                // در صورت وجود
                i = 119;
                if (dialedFromServer != null && dialedFromServer.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    i = 120;
                    foreach (string sms in dialedFromServer)
                    {
                        DialedData ret = new DialedData();
                        DialedInfo info = new DialedInfo();
                        // Field layout read below: 0 is the device, 1 the line, 2 the duration and
                        // 3 the number.
                        List<string> dialedLst = RegexInfo.CalcDialFromServer(sms);

                        info.Guid = ConnectionUniqueId;

                        if (dialedLst.Count > 0) info.DeviceNumber = dialedLst[0].ParseToShort();

                        if (dialedLst.Count > 1) info.LineNumber = dialedLst[1].ParseToShort();

                        // Indexes 2 and 3 are read without a count check, and Convert.ToInt16
                        // throws on non-numeric text or on values above 32767. Either failure goes
                        // to the catch block with marker 120, and no event is raised.
                        info.Duration = Convert.ToInt16(dialedLst[2]);

                        info.Number = dialedLst[3];

                        // The event argument is built from this compact JSON held by ret, not from
                        // info itself.
                        ret.DialedDataa = info.ToString(Formatting.None);

                        i = 121;
                        DialedEventArgumen ret2 = new DialedEventArgumen(ret, IsTcpEvent);
                        i = 122;
                        // A number that is blank or shorter than three characters, such as "12",
                        // is skipped and the loop tries the next match. If no match qualifies,
                        // processing falls through to the ring section.
                        if (ret2.Number.Trim() != "" && ret2.Number.Length >= 3)
                        {
                            i = 123;
                            ret2.New_DialedEvent(sender, ret2);
                            i = 124;
                            // The first qualifying match wins; the remaining matches and all later
                            // sections are ignored.
                            return;
                        }
                        i = 125;

                    }
                    i = 126;
                }

                #endregion

                #region Ring 
                // پیدا کردن ریجکس
                i = 48;
                List<string> ring = RegexInfo.Calc(data, RegexInfo.RegexRing, path, content);
                // در صورت وجود
                i = 49;
                if (ring != null && ring.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    foreach (string sms in ring)
                    {
                        RingData ret = new RingData();
                        RingInfo info = new RingInfo();
                        // Each ring match is split again: field 0 is the device, 1 the line and 3
                        // the ring count, while field 2 is not read.
                        List<string> ringLst = RegexInfo.CalcOtherEvent(sms, RegexInfo.RegexRing);

                        info.Guid = ConnectionUniqueId;

                        if (ringLst.Count > 0) info.DeviceNumber = ringLst[0].ParseToShort();

                        if (ringLst.Count > 1) info.LineNumber = ringLst[1].ParseToShort();

                        // RingNo stays 0 unless at least four fields were captured.
                        if (ringLst.Count > 3) info.RingNo = ringLst[3].ParseToShort();

                        ret.RingDataa = info.ToString(Formatting.None);

                        i = 50;
                        RingEventArgument ret2 = new RingEventArgument(ret, IsTcpEvent);
                        i = 51;
                        // A line that does not come out positive raises nothing for this match.
                        // The next match is tried, then the caller-number section.
                        if (ret2.LineNumber > 0)
                        {
                            i = 52;
                            ret2.New_Ring(sender, ret2);
                            i = 53;
                            return;

                        }
                    }
                }

                #endregion

                #region CallerIdNumber
                // پیدا کردن ریجکس
                i = 18;
                List<string> CallerIdNumber = RegexInfo.Calc(data, RegexInfo.RegexCallerIdNumber, path, content);
                // در صورت وجود
                i = 19;
                if (CallerIdNumber != null && CallerIdNumber.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    i = 20;
                    foreach (string sms in CallerIdNumber)
                    {
                        NumberData ret = new NumberData();
                        NumberInfo info = new NumberInfo();
                        // Field 0 is the device, 1 the line and 2 the raw caller number. Index 2
                        // is read without a count check, so a short list ends in the catch block.
                        List<string> numberLst = RegexInfo.CalcNumber( sms, RegexInfo.RegexCallerIdNumber);

                        info.Guid = ConnectionUniqueId;

                        if (numberLst.Count > 0) info.DeviceNumber = numberLst[0].ParseToShort();

                        if (numberLst.Count > 1) info.LineNumber = numberLst[1].ParseToShort();

                        info.Temp = numberLst[2].RemoveNoNumbers("");

                        // Numbers longer than ten characters keep only their last ten, prefixed
                        // with 0: "12345678901234" becomes "05678901234". Numbers of ten
                        // characters or fewer are kept unchanged.
                        if (info.Temp.Length > 10)
                            info.CalleIdNumber = "0" + info.Temp.Substring(info.Temp.Length - 10, 10);
                        else
                            info.CalleIdNumber = info.Temp;

                        // WebTafsilNumbers is given the normalized number, and its Prefix, Mobile
                        // and Number2 fill the split fields of the info.
                        WebTafsilNumbers WebTafsilNumbers = new WebTafsilNumbers(info.CalleIdNumber);
                        info.Prefix = WebTafsilNumbers.Prefix.ToString();
                        info.Mobile = WebTafsilNumbers.Mobile;
                        info.Number = WebTafsilNumbers.Number2.ToString();

                        ret.NumberDataa = info.ToString(Formatting.None);

                        i = 21;
                        NumberEventArgument ret2 = new NumberEventArgument(ret, IsTcpEvent);
                        i = 22;
                        // Same rule as the server-dialed section: a blank number or one under
                        // three characters skips this match.
                        if (ret2.Number.Trim() != "" && ret2.Number.Length >= 3)
                        {

                            i = 23;
                            ret2.New_NumberEvent(sender, ret2);
                            i = 24;
                            return;
                        }
                        i = 25;

                    }
                    i = 26;
                }

                #endregion

                #region HookOn  

                // پیدا کردن ریجکس
                i = 27;
                List<string> hookOn = RegexInfo.Calc(data, RegexInfo.RegexHookOn, path, content);
                // در صورت وجود
                i = 28;
                if (hookOn != null && hookOn.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    i = 29;
                    foreach (string sms in hookOn)
                    {
                        HookOnData ret = new HookOnData();
                        HookOnInfo info = new HookOnInfo();
                        List<string> HookOnLst = RegexInfo.CalcOtherEvent(sms, RegexInfo.RegexHookOn);

                        info.Guid = ConnectionUniqueId;

                        if (HookOnLst.Count > 0) info.DeviceNumber = HookOnLst[0].ParseToShort();

                        if (HookOnLst.Count > 1) info.LineNumber = HookOnLst[1].ParseToShort();

                        ret.HookOnDataa = info.ToString(Formatting.None);

                        i = 30;
                        HookOnEventArgument ret2 = new HookOnEventArgument(ret, IsTcpEvent);
                        i = 31;
                        i = 32;
                        // Raised without any check, so only the first hook-on match is ever
                        // handled.
                        ret2.New_HookOn(sender, ret2);
                        i = 33;
                        return;

                    }
                }
                #endregion

                #region Hook  Off

                // پیدا کردن ریجکس
                i = 34;
                List<string> hookOff = RegexInfo.Calc(data, RegexInfo.RegexHookOff, path, content);
                // در صورت وجود
                i = 35;
                if (hookOff != null && hookOff.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    i = 36;
                    foreach (string sms in hookOff)
                    {
                        HookOffData ret = new HookOffData();
                        HookOffInfo info = new HookOffInfo();
                        List<string> HookOffLst = RegexInfo.CalcOtherEvent(sms, RegexInfo.RegexHookOff);

                        info.Guid = ConnectionUniqueId;

                        if (HookOffLst.Count > 0) info.DeviceNumber = HookOffLst[0].ParseToShort();

                        if (HookOffLst.Count > 1) info.LineNumber = HookOffLst[1].ParseToShort();

                        ret.HookOffDataa = info.ToString(Formatting.None);

                        i = 37;
                        HookOffEventArgument ret2 = new HookOffEventArgument(ret, IsTcpEvent);
                        i = 38;
                        i = 39;
                        // Hook off follows the hook-on rules: the first match is raised
                        // unconditionally and ends the call.
                        ret2.New_HookOff(sender, ret2);
                        i = 40;
                        return;

                    }
                }
                #endregion

                #region DeviceConnect
                // پیدا کردن ریجکس
                i = 41;
                List<string> deviceConnect = RegexInfo.Calc(data, RegexInfo.RegexDeviceConnect, path, content);
                // در صورت وجود
                i = 42;
                if (deviceConnect != null && deviceConnect.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    i = 43;
                    foreach (string sms in deviceConnect)
                    {
                        i = 44;
                        OtherEventData ret = new OtherEventData();
                        OtherEventInfo info = new OtherEventInfo();
                        // Field 2 is the action and field 3 the message. Both are copied only when
                        // more than three fields exist; otherwise they keep their empty defaults.
                        List<string> deviceConnectLst = RegexInfo.CalcOtherEvent(sms, RegexInfo.RegexDeviceConnect);

                        info.Guid = ConnectionUniqueId;

                        if (deviceConnectLst.Count > 0) info.DeviceNumber = deviceConnectLst[0].ParseToShort();

                        if (deviceConnectLst.Count > 1) info.LineNumber = deviceConnectLst[1].ParseToShort();

                        if (deviceConnectLst.Count > 3) info.Action = deviceConnectLst[2];

                        if (deviceConnectLst.Count > 3) info.Msg = deviceConnectLst[3];


                        ret.ConnectData = info.ToString(Formatting.None);

                        // The constructor reads the fields back from the JSON in ret. If that
                        // fails, it logs the error and leaves Action null.
                        OtherEvent.OtherEvent ret2 = new OtherEvent.OtherEvent(ret, IsTcpEvent);
                        i = 45;
                        // Only a null Action blocks the event; an empty action string still raises
                        // it.
                        if (ret2.Action != null)
                        {

                            i = 46;
                            ret2.New_OtherEvent(sender, ret2);
                            i = 47;
                            return;
                        }
                    }
                }
                #endregion

                #region DeviceDisconnect  
                // پیدا کردن ریجکس
                i = 41;
                List<string> DeviceDisconnect = RegexInfo.Calc(data,RegexInfo.RegexDeviceDisconnect, path, content);
                // در صورت وجود
                i = 42;
                if (DeviceDisconnect != null && DeviceDisconnect.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    i = 43;
                    foreach (string sms in DeviceDisconnect)
                    {
                        i = 44;
                        OtherEventData ret = new OtherEventData();
                        OtherEventInfo info = new OtherEventInfo();
                        // Disconnect uses the same field layout and the same OtherEvent type as
                        // connect, so both reach the ConnectEvent listeners with no separate flag.
                        List<string> deviceConnectLst = RegexInfo.CalcOtherEvent(sms, RegexInfo.RegexDeviceDisconnect);

                        info.Guid = ConnectionUniqueId;

                        if (deviceConnectLst.Count > 0) info.DeviceNumber = deviceConnectLst[0].ParseToShort();

                        if (deviceConnectLst.Count > 1) info.LineNumber = deviceConnectLst[1].ParseToShort();

                        if (deviceConnectLst.Count > 3) info.Action = deviceConnectLst[2];

                        if (deviceConnectLst.Count > 3) info.Msg = deviceConnectLst[3];


                        ret.ConnectData = info.ToString(Formatting.None);

                        OtherEvent.OtherEvent ret2 = new OtherEvent.OtherEvent(ret, IsTcpEvent);
                        i = 45;
                        if (ret2.Action != null)
                        {

                            i = 46;
                            ret2.New_OtherEvent(sender, ret2);
                            i = 47;
                            return;
                        }
                    }
                }
                #endregion

                #region MissCall

                // پیدا کردن ریجکس
                i = 54;
                List<string> missCall = RegexInfo.Calc(data, RegexInfo.RegexMissCall, path, content);
                // در صورت وجود
                i = 55;
                if (missCall != null && missCall.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    foreach (string sms in missCall)
                    {
                        MissedCallData ret = new MissedCallData();
                        MissedCallInfo info = new MissedCallInfo();
                        // Field 2 is copied as the action only when more than three fields exist.
                        List<string> missCallLst = RegexInfo.CalcOtherEvent(sms, RegexInfo.RegexMissCall);

                        info.Guid = ConnectionUniqueId;

                        if (missCallLst.Count > 0) info.DeviceNumber = missCallLst[0].ParseToShort();

                        if (missCallLst.Count > 1) info.LineNumber = missCallLst[1].ParseToShort();

                        if (missCallLst.Count > 3) info.Action = missCallLst[2];

                        ret.MissedCallDataa = info.ToString(Formatting.None);

                        i = 56;
                        MissedCallEventArgument ret2 = new MissedCallEventArgument(ret, IsTcpEvent);
                        i = 57;
                        i = 58;
                        // Raised for the first missed-call match without any check, which ends the
                        // call.
                        ret2.New_MissedCallEvent(sender, ret2);
                        i = 59;
                        return;

                    }
                }

                #endregion

                #region Answer
                // پیدا کردن ریجکس
                i = 54;
                List<string> answer = RegexInfo.Calc(data,RegexInfo.RegexAnswer, path, content);
                // در صورت وجود
                i = 55;
                if (answer != null && answer.Count > 0)
                {
                    // به تک افرادی که پیدا شده اند
                    foreach (string sms in answer)
                    {
                        AnswerData ret = new AnswerData();
                        AnswerInfo info = new AnswerInfo();
                        List<string> answerLst = RegexInfo.CalcOtherEvent(sms,RegexInfo.RegexAnswer);

                        info.Guid = ConnectionUniqueId;

                        if (answerLst.Count > 0) info.DeviceNumber = answerLst[0].ParseToShort();

                        if (answerLst.Count > 1) info.LineNumber = answerLst[1].ParseToShort();

                        ret.AnswerDataa = info.ToString(Formatting.None);

                        i = 56;
                        AnswerEventArgument ret2 = new AnswerEventArgument(ret, IsTcpEvent);
                        i = 57;
                        i = 58;
                        // Raised unconditionally for the first answer match. This is the last
                        // section, so a message that matches nothing raises no event.
                        ret2.New_AnswerEvent(sender, ret2);
                        i = 59;
                        return;

                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Errors are logged with the progress marker and not rethrown. The caller never
                // learns that parsing stopped, and no later section runs.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "Line:" + i);
            }
        }
    }
}
