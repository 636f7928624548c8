/*
 * Collects dialed digits for each device and line until a number is complete, then removes the
 * entry. Dialed appends each new fragment to the entry for its device and line, or creates one,
 * and pops it at once when WebTafsilNumbers reports a valid number. Every change to an entry's
 * DialedNumber restarts a ten-second wait; when the wait runs out, the entry raises OnNumber,
 * which this class handles by calling Pop. CheckStatus pops entries by age and EndDialed pops by
 * device and line, and both then drop inactive entries from the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.CRM.Number
{
    public class ClsNumberDialed : Serializable<ClsNumberDialed>
    {
        /// <summary>
        /// Holds at most one entry per device and line, since Dialed adds an entry only when none
        /// matches. ClearNotActive replaces this list with a new one.
        /// </summary>
        public  List<ClsNumberDialedDet> LstDial = new List<ClsNumberDialedDet>();

        public Thread Thread;

        public void Load()
        {
            try
            {
                LstDial.Clear();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void Dialed(string pdialed)
        {
            try
            {
                // Fields from CalcNumber: 0 is the device, 1 the line and 2 the digits. Index 2 is
                // read without a count check, so a short list is logged as an exception.
                List<string> clsS_SelectSubSystem = RegexInfo.CalcNumber(pdialed, RegexInfo.RegexDialed);

                short d1 = 0, l1 = 0;
                if (clsS_SelectSubSystem.Count > 0)
                    d1 = clsS_SelectSubSystem[0].ParseToShort();

                if (clsS_SelectSubSystem.Count > 1)
                    l1 = clsS_SelectSubSystem[1].ParseToShort();

                clsS_SelectSubSystem[2] = clsS_SelectSubSystem[2].RemoveNoNumbers();
                
                // SingleOrDefault throws if two entries share a device and line; the error is
                // logged and the fragment is lost.
                ClsNumberDialedDet cls = LstDial
                    .Where(q => q.DeviceNumber == d1 && q.LineNumber == l1)
                    .ToList()
                    .SingleOrDefault();
                
                if (cls == null)
                {
                    cls = new ClsNumberDialedDet();
                    cls.DeviceNumber = d1;
                    cls.LineNumber = l1;
                    // Setting DialedNumber starts the ten-second wait before OnNumber is
                    // subscribed below. The subscription is in place long before that wait can
                    // end.
                    cls.DialedNumber = clsS_SelectSubSystem[2];
                    cls.DateM = DateTime.Now;
                    cls.swIsActive = true;

                    cls.OnNumber += BufferedNumberDialed_OnNumber;
                    LstDial.Add(cls);
                }
                else
                {
                    // Appending also restarts the wait and refreshes DateM. For example, buffered
                    // "12" plus fragment "34" gives "1234" with a new ten-second window.
                    cls.DialedNumber = cls.DialedNumber + clsS_SelectSubSystem[2];
                    cls.DateM = DateTime.Now;
                }
              

                WebTafsilNumbers WebTafsilNumbers = new WebTafsilNumbers(cls.DialedNumber);
                if (WebTafsilNumbers.IsValid)
                    Pop(this, cls.DeviceNumber, cls.LineNumber);
            }

            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async Task BufferedNumberDialed_OnNumber(object sender, ClsNumberDialedDet e)
        {
            Pop(e, e.DeviceNumber, e.LineNumber);
        }

        /// <summary>
        /// Removes the entry for this device and line and unsubscribes from it, so a wait that
        /// later ends raises OnNumber with no handler here. The sender argument is not read.
        /// </summary>
        public void Pop(object sender,
            short deviceNumber,
            short lineNumber)
        {

            try
            {

                ClsNumberDialedDet cls = LstDial
                    .Where(q => q.DeviceNumber == deviceNumber && q.LineNumber == lineNumber)
                    .ToList()
                    .SingleOrDefault();
              

                if (cls != null)
                {
                    LstDial.Remove(cls);
                    cls.OnNumber -= BufferedNumberDialed_OnNumber;
                    if (cls.DialedNumber.Length >= 3)
                    {

                        #region new_Event

                        DialedEventArgumen ex = new DialedEventArgumen(Guid.Empty,
                            deviceNumber, lineNumber,
                            cls.DialedNumber,
                            cls.DateM, DateTime.Now);
                        String info = $"D{deviceNumber}:L{lineNumber}:Duration={ex.Duration}:DialedFromServer={ex.Number}.";


                        #endregion

                    }

                    cls.swIsActive = false;
                  
    
                }


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void SetEndDialed(object sender,
             short deviceNumber,
             short lineNumber)
        {
            try
            {
                if (LstDial
                    .Where(q => q.DeviceNumber == deviceNumber && q.LineNumber == lineNumber)
                    .Any())
                {
                   
                    Pop(sender, deviceNumber, lineNumber);
                }


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void CheckStatus(object sender, System.EventArgs e)
        {
            try
            {
                // The loop walks a copy because Pop removes items from LstDial. An entry last
                // updated at t=0s is popped by any call at t=10s or later; the EventHandler
                // signature lets a timer tick drive this.
                foreach (ClsNumberDialedDet cls in LstDial.ToList())
                {
                        TimeSpan ts = DateTime.Now.Subtract(cls.DateM);

                        if (ts.TotalSeconds >= 10)
                        {

                            SetEndDialed(this,
                                cls.DeviceNumber,
                                cls.LineNumber);
                        }
                }

                ClearNotActive();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void EndDialed(object sender,
            short d1,
            short l1)
        {
            try
            {
                SetEndDialed(sender, d1, l1);

                ClearNotActive();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void ClearNotActive()
        {
            try
            {
                LstDial = LstDial.Where(q => q.swIsActive).ToList();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }

    public class ClsNumberDialedDet : Serializable<ClsNumberDialedDet>
    {
        public event Func<object, ClsNumberDialedDet, Task> OnNumber;

        public short LineNumber { get; set; }
        public short DeviceNumber { get; set; }

        CancellationTokenSource _token = new CancellationTokenSource();
        /// <summary>
        /// Waits the given number of milliseconds, then raises OnNumber with this entry as both
        /// sender and argument. A cancelled wait ends silently.
        /// </summary>
        private async Task WaitForNumberTimeOut(
int delay,
 CancellationToken token)
        {
            try
            {

                await Task.Delay(delay, token);
                OnNumber?.Invoke(this, this);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private string _dialedNumber;

        public string DialedNumber
        {
            get => _dialedNumber;
            set
            {
                _dialedNumber = value;
                // Each assignment cancels the previous wait and starts a new 10,000 ms wait that
                // runs without being awaited. Only the last change in a quiet ten-second span
                // reaches OnNumber.
                _token.Cancel();
                _token = new CancellationTokenSource();
                WaitForNumberTimeOut(10*1000,_token.Token);
            }
        }

        public DateTime DateM { get; set; } = DateTime.Now;
        /// <summary>
        /// Cleared by Pop; ClearNotActive drops entries where this is false.
        /// </summary>
        public bool swIsActive { get; set; }
    }
}
