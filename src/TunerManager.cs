/*
 * Keeps up to ten tuner objects in a fixed table indexed by unit id, with slot 0 reserved for the
 * tuner loaded from a settings file. Callers enqueue raw response strings and set commands, and
 * ProcessQueues drains the set commands first, then parses each response into the tuner in the
 * slot named by its second character, creating that tuner on first sight. The first "ID" response
 * since the last forced reset makes that tuner active and sends it status queries, while later
 * status responses raise static events only for the active tuner so forms can refresh.
 * UpdateTunersOnline drops tuners that have gone silent and resets the table when the active tuner
 * is lost. Saving and loading settings files go through slot 0, and a save can first wait on a
 * pool thread for labels or presets.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Windows.Forms;



namespace ZalbeTra.TunerHelper
{
    /// <summary>
    /// Commands routed by ProcessSetCmd; PRESET has no case there and is dropped when dequeued.
    /// </summary>
    enum ThSetCmd {ACTIVE_TUNER, LABEL, CLEAR_LABELS, CHANNEL_TUNE_RING, 
                    HAS_TUNE_RING, HAS_LABELS, PRESET};

    /// <summary>
    /// One queued set command: the unit it targets, the command, and an optional argument string
    /// whose format depends on the command.
    /// </summary>
    class ThSetInfo
    {
        private int _unit;
        private ThSetCmd _cmd;
        private string _args;

        public int Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public ThSetCmd Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public string Args
        {
            get { return _args; }
            set { _args = value; }
        }

        public ThSetInfo(int unit, ThSetCmd cmd, string args)
        {
            _unit = unit;
            _cmd = cmd;
            _args = args;
        }
    }

    static class TunerManager
    {

        /// <summary>
        /// Unit ids run 0..9; slot 0 is the file tuner and slots 1..9 hold tuners that have
        /// answered.
        /// </summary>
        public const int MAX_TUNERS = 10;
        public const int FILE_TUNER_ID = 0;

        /// <summary>
        /// A tuner's index always equals its unit id, so lookups by unit go straight to the slot.
        /// </summary>
        private static Tuner[] _tunerArray = new Tuner[MAX_TUNERS];
        /// <summary>
        /// Raw response strings waiting for ProcessQueues; they are only parsed there.
        /// </summary>
        private static Queue _responseQ = new Queue();
        /// <summary>
        /// Pending ThSetInfo commands; ProcessQueues applies all of them before any queued
        /// response.
        /// </summary>
        private static Queue _thSetCmdQ = new Queue();


        //delegates for update events
        public delegate void TunerUpdateDelegate(Tuner tuner);
        public static event TunerUpdateDelegate UpdateTuners;    //online tuners
        public static event TunerUpdateDelegate UpdateTStatus;
        public static event TunerUpdateDelegate UpdateVStatus;
        public static event TunerUpdateDelegate UpdateSStatus;
        public static event TunerUpdateDelegate UpdateQStatus;
        public static event TunerUpdateDelegate UpdateActiveTuner;
        public static event TunerUpdateDelegate UpdateLabelList;


        /// <summary>
        /// False until the first ID response (or CreateFileTuner) runs the setup branch of
        /// ProcessResponse; Reset(true) sets it false again so the next ID response repeats that
        /// setup.
        /// </summary>
        private static bool _initialized = false;


        /// <summary>
        /// Slot 0 survives the clear, so a loaded file tuner is kept. Both queues are emptied, so
        /// pending responses and set commands are lost.
        /// </summary>
        public static void Reset(bool forceInitialization)
        {
            for (int i = 1; i < MAX_TUNERS; i++)
            {
                _tunerArray[i] = null;
            }
            if (forceInitialization)
            {
                _initialized = false;
            }
            _responseQ.Clear();
            _thSetCmdQ.Clear();
        }


        /// <summary>
        /// Only stores the string; parsing waits for the next ProcessQueues call.
        /// </summary>
        public static void AddResponse(string response)
        {
            try
            {
                _responseQ.Enqueue(response);
            }
            catch (Exception ex)
            {
                THForm.Debug("TunerManager.AddResponse() error: " + ex.Message);
            }
        }

        public static void Set(ThSetCmd cmd, int unit)
        {
            Set(cmd, unit, null);
        }

        /// <summary>
        /// args may be null; each handler checks for that and ignores the command.
        /// </summary>
        public static void Set(ThSetCmd cmd, int unit, string args)
        {
            try
            {
                ThSetInfo info = new ThSetInfo(unit, cmd, args);
                _thSetCmdQ.Enqueue(info);
            }
            catch (Exception ex)
            {
                THForm.Debug("TunerManager.Set() error: " + ex.Message);
            }
        }

        /// <summary>
        /// Set commands run before responses, so a change such as a new active tuner is in place
        /// before the responses of this pass raise their events.
        /// </summary>
        public static void ProcessQueues()
        {
            try
            {
                //clear setcmd queue
                while (_thSetCmdQ.Count > 0)
                {
                    ThSetInfo info = (ThSetInfo)_thSetCmdQ.Dequeue();
                    // Null entries and units outside 0..9 are discarded without logging.
                    if (info != null && info.Unit >= 0 && info.Unit < MAX_TUNERS)
                    {
                        ProcessSetCmd(info);
                    }
                }

                //clear response queue
                ResponseParser rp = new ResponseParser();
                while (_responseQ.Count > 0)
                {
                    string response = (string)_responseQ.Dequeue();
                    // Empty strings and lines beginning with '>' are skipped.
                    if (response.Length > 0 && response[0] != '>')
                    {
                        //extract tuner id
                        int id = (response.Length > 2) ? Utilities.ToNumber(response[1].ToString()) : -1;

                        if(id >= 0 && id < MAX_TUNERS)
                        {
                            Tuner tuner = _tunerArray[id];
                            if(tuner == null) //new tuner
                            {
                                //tuner lives in slot that corresponds to unit id
                                tuner = new Tuner(id);
                                _tunerArray[id] = tuner;
                            }

                            // The parser updates the tuner and returns the command it recognised,
                            // which decides which events ProcessResponse raises.
                            string returnCmd = rp.Parse(response, tuner);
                            ProcessResponse(tuner, returnCmd);

                        }
                    }

                    
                }


            }
            catch (Exception ex)
            {
                // One exception ends the whole pass, leaving the rest of the queued responses for
                // the next call.
                THForm.Debug("TunerManager.ProcessQueues() error: " + ex.Message);
            }

        }



        //keep queue separate for intercepting set cmds
        public static void ProcessSetCmd(ThSetInfo info)
        {
            // Each handler checks the unit range and null slot itself, because this method is
            // public and may be called without the checks in ProcessQueues.
            switch (info.Cmd)
            {
                case ThSetCmd.ACTIVE_TUNER:
                    SetActiveTuner(info);
                    break;
                case ThSetCmd.LABEL:
                    SetLabel(info);
                    break;
                case ThSetCmd.CHANNEL_TUNE_RING:
                    SetChannelTuneRing(info);
                    break;
                case ThSetCmd.CLEAR_LABELS:
                    ClearLabels(info);
                    break;
                case ThSetCmd.HAS_TUNE_RING:
                    SetHasTuneRing(info);
                    break;
                case ThSetCmd.HAS_LABELS:
                    SetHasLabels(info);
                    break;
                default:
                    break;
            }

        }







        /// <summary>
        /// Reads the active unit before any ID handling, so a tuner made active by this same ID
        /// response is not seen as active in the status branch until the next response.
        /// </summary>
        public static void ProcessResponse(Tuner tuner, string returnCmd)
        {
            int activeUnit = GetActiveTuner();

            if (string.Compare(returnCmd, "ID") == 0)
            {
                //initialize after first id response
                if (!_initialized)
                {
                    SetActiveFlags(tuner.Unit);

                    //set up active tuner form
                    if (UpdateActiveTuner != null)
                    {
                        UpdateActiveTuner(tuner);
                    }

                    //send query cmds
                    THForm.SendCmd(tuner.Unit, "ST");
                    THForm.SendCmd(tuner.Unit, "SV");
                    THForm.SendCmd(tuner.Unit, "SS");
                    THForm.SendCmd(tuner.Unit, "SQ");

                    // Non-ATSC tuners without a tune ring get "$R" after a 150 ms pause; the sleep
                    // blocks the thread running ProcessQueues.
                    if (!Tuner.IsAtsc(tuner.Type) && !tuner.HasTuneRing)
                    {
                        Thread.Sleep(150);
                        THForm.SendCmd(tuner.Unit, "$R");
                    }

                    _initialized = true;
                }

                //send update
                if (UpdateTuners != null)
                {
                    // Raised on every ID response, not only the first, with null since it concerns
                    // the whole set of online tuners.
                    UpdateTuners(null);
                }

            }
            else if (tuner.Unit == activeUnit) //active tuner handling
            {
                //send update..

                if (string.Compare(returnCmd, "ST") == 0)
                {
                    if (UpdateTStatus != null)
                    {
                        UpdateTStatus(tuner);
                    }
                }
                else if(string.Compare(returnCmd,"SV") == 0)
                {
                    if (UpdateVStatus != null)
                    {
                        UpdateVStatus(tuner);
                    }
                }
                else if (string.Compare(returnCmd, "SS") == 0)
                {
                    if (UpdateSStatus != null)
                    {
                        UpdateSStatus(tuner);
                    }
                }
                else if (string.Compare(returnCmd, "SQ") == 0)
                {
                    if (UpdateQStatus != null)
                    {
                        UpdateQStatus(tuner);
                    }
                }

            }

        }



        //file tuner  -----------------------------

        //create file tuner
        public static Tuner CreateFileTuner()
        {
            // Marks initialization done, so a hardware ID response arriving later does not take
            // over as active tuner.
            _initialized = true;
            // Any earlier file tuner in slot 0 is replaced by a fresh one.
            _tunerArray[FILE_TUNER_ID] = new Tuner(FILE_TUNER_ID);
            return _tunerArray[FILE_TUNER_ID];
        }

        //get file tuner
        public static Tuner GetFileTuner()
        {
            return _tunerArray[FILE_TUNER_ID];
        }




        // $G or $N
        public static void SendMultipleCmds(string cmd, int unit)
        {
            // Unit 0 is rejected, so these commands only go to hardware tuners.
            if (unit < 1 || unit >= MAX_TUNERS)
            {
                return;
            }

            Tuner tuner = GetTuner(unit);

            if(tuner == null)
            {
                return;
            }


            //check for clear grids
            if (tuner.Type == TunerType.STSi6 && tuner.LastChannel() == -1 && cmd == "$G")
            {
                DisplayLabels(tuner.Unit);
                return;
            }


            WaitCallback callbackDelegate = null;
            // Only "$G" fetches presets; any other cmd, "$N" included, fetches labels.
            if (cmd == "$G")
            {
                callbackDelegate = new WaitCallback(tuner.SendForPresets);
            }
            else
            {
                callbackDelegate = new WaitCallback(tuner.SendForLabels);
            }

            // The fetch runs on a pool thread so the caller is not held while the tuner answers.
            ThreadPool.QueueUserWorkItem(callbackDelegate, null);
        }


        /// <summary>
        /// Meant to be called repeatedly; decides from each tuner's last ID response time whether
        /// it is still online.
        /// </summary>
        public static void UpdateTunersOnline()
        {
            DateTime now = System.DateTime.Now;
            bool changed = false;

            bool foundActive = false;
            bool foundTuner = false;


            //clear out offline tuners that are not file tuners 
            //(0 should never go offline)
            for (int i = 1; i < MAX_TUNERS; i++)
            {
                Tuner tuner = _tunerArray[i];
                if (tuner != null)
                {
                    //time since last response
                    TimeSpan diff = now - tuner.IdResponse;

                    // A tuner is dropped once more than 5 seconds have passed since its last ID
                    // response, e.g. 6 seconds of silence removes it, unless it is still fetching
                    // labels.
                    if (diff.TotalSeconds > 5 && !tuner.GettingLabels)
                    {
                        _tunerArray[i] = null;
                        changed = true;
                        THForm.Debug("TunerManager.UpdateTunersOnline(): Tuner " + i + " has gone offline.");
                    }
                    else
                    {
                        if (tuner.IsActive)
                        {
                            foundActive = true;
                        }
                        if (tuner.Online)
                        {
                            foundTuner = true;
                        }
                    }
                }
            }

            // Read after the removals, so a dropped active tuner no longer counts; the result is
            // 0, -1, or the unit of a remaining active tuner.
            int unit = GetActiveTuner();

            // No remaining hardware tuner is active and slot 0 is not active either (unit is -1):
            // slots 1..9 and both queues are cleared and the next ID response sets up a new active
            // tuner.
            if (!foundActive && unit != 0)
            {
                Reset(true);
            }
            else if (!foundTuner && unit == 0)
            {
                Reset(false);
            }


            if (changed && UpdateTuners != null)
            {
                UpdateTuners(null);
            }
        }










        /// <summary>
        /// Copies the file tuner's status, channels and labels onto a hardware tuner; nothing
        /// happens unless both slot 0 and the target slot hold tuners.
        /// </summary>
        public static void SendTnrFileSettings(int toUnit)
        {
            if (toUnit < 1 || toUnit >= MAX_TUNERS)
            {
                return;
            }

            Tuner file = _tunerArray[FILE_TUNER_ID];
            Tuner tuner = GetTuner(toUnit);

            if (file != null && tuner != null)
            {
                file.SendStatus(toUnit);
                file.SendChannelsAndLabels(tuner);

                // Non-ATSC tuners are sent "$R" after the copy.
                if (!Tuner.IsAtsc(tuner.Type))
                {
                    THForm.SendCmd(tuner.Unit, "$R");
                }
            }

            
        }




        /// <summary>
        /// This and the similar queries below return false for both an out-of-range unit and an
        /// empty slot, since GetTuner gives null for each.
        /// </summary>
        public static bool TunerIsOnline(int unit)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? false : tuner.Online;
        }

        public static bool TunerHasLabels(int unit)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? false : tuner.HasLabels;
        }

        public static bool TunerGettingLabels(int unit)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? false : tuner.GettingLabels;
        }


        public static bool TunerHasPresets(int unit)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? false : tuner.HasPresets;
        }

        public static bool TunerGettingPresets(int unit)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? false : tuner.GettingPresets;
        }

        public static bool TunerHasTuneRing(int unit)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? false : tuner.HasTuneRing;
        }


        /// <summary>
        /// Scans from slot 0 and returns the lowest active unit, or -1 when no tuner is active.
        /// </summary>
        public static int GetActiveTuner()
        {
            for (int i = 0; i < MAX_TUNERS; i++)
            {
                Tuner t = _tunerArray[i];
                if (t != null)
                {
                    if (t.IsActive)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }







        public static TunerType GetTunerType(int unit)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? TunerType.NONE : tuner.Type;
        }

        public static string GetIdString(int unit)
        {
            Tuner tuner = GetTuner(unit);
            // Leading '<' characters are trimmed from the stored id string.
            return (tuner == null) ? string.Empty : tuner.IdString.TrimStart('<');
        }


        public static string GetPreviousChannel(int unit)
        {
            Tuner tuner = GetTuner(unit);
            if (tuner == null)
            {
                return string.Empty;
            }

            string prevChan = tuner.PreviousChannel;
            // An empty value and "126" are handled alike: the first tune-ring channel after 0 is
            // returned instead, and if NextInTuneRing gives -1 the stored value is returned
            // unchanged.
            if (prevChan == string.Empty || prevChan == "126")
            {
                //get next in tune ring chan
                int nextChan = tuner.NextInTuneRing(0);
                if (nextChan != -1)
                {
                    prevChan = nextChan.ToString();
                }

            }

            return prevChan;
        }



        public static bool ChannelInTuneRing(int unit, string channel)
        {
            Tuner tuner = GetTuner(unit);
            return (tuner == null) ? false : tuner.InTuneRing(channel);
        }


        public static bool TunerPoweredOn(int unit)
        {
            Tuner tuner = GetTuner(unit);
            // True only when the tuner exists and its power status value equals "U".
            return (tuner != null && tuner.TStatus.Power.Value == "U");
        }



        /// <summary>
        /// Shows labels only for the active unit; calls for any other unit are ignored.
        /// </summary>
        public static void DisplayLabels(int unit)
        {
            int activeUnit = GetActiveTuner();
            if (activeUnit != unit)
            {
                return;
            }

            Tuner tuner = _tunerArray[unit];
            UpdateLabelList(tuner);
        }





        /// <summary>
        /// Leaves exactly the tuner in slot unit active; if that slot is empty, every existing
        /// tuner ends up inactive.
        /// </summary>
        private static void SetActiveFlags(int unit)
        {
            for (int i = 0; i < MAX_TUNERS; i++)
            {
                Tuner tuner = _tunerArray[i];
                if (tuner != null)
                {
                    tuner.IsActive = (i == unit);
                }
            }
        }


    
        private static void SetActiveTuner(ThSetInfo info)
        {
            SetActiveTuner(info.Unit);
        }



        /// <summary>
        /// The tuner passed to the events may be null when the slot is empty.
        /// </summary>
        private static void SetActiveTuner(int unit)
        {
            if (unit < 0 || unit >= MAX_TUNERS)
            {
                return;
            }

            SetActiveFlags(unit);

            Tuner tuner = _tunerArray[unit];

            if (UpdateActiveTuner != null)
            {
                UpdateActiveTuner(tuner);
            }

            //always update file tuner
            if (unit == FILE_TUNER_ID)
            {
                if (UpdateTStatus != null)
                {
                    UpdateTStatus(tuner);
                }
                if (UpdateVStatus != null)
                {
                    UpdateVStatus(tuner);
                }
                if (UpdateSStatus != null)
                {
                    UpdateSStatus(tuner);
                }
                if (UpdateQStatus != null)
                {
                    UpdateQStatus(tuner);
                }
            }
        }




        private static void SetLabel(ThSetInfo info)
        {
            if (info.Unit < 0 || info.Unit >= MAX_TUNERS)
            {
                return;
            }

            Tuner tuner = _tunerArray[info.Unit];
            if (tuner == null || info.Args == null)
            {
                return;
            }

            //<channel>|<label>
            string[] cmdOpts = info.Args.Split('|');
            if (cmdOpts.Length != 2)
            {
                return;
            }

            int chan = Utilities.ToNumber(cmdOpts[0]);
            // Only channels 1..127 are accepted; -1 means the number did not parse.
            if (chan != -1 && chan > 0 && chan <= Tuner.MAX_CHANNELS)
            {
                // Channels that do not exist in the tuner's table are ignored.
                Channel channel = tuner.Channels[chan];
                if (channel != null)
                {
                    channel.Label = cmdOpts[1];
                }
            }
        }


        private static void SetChannelTuneRing(ThSetInfo info)
        {
            //<channel>|<true/false>
            if (info.Unit < 0 || info.Unit >= MAX_TUNERS)
            {
                return;
            }

            Tuner tuner = _tunerArray[info.Unit];
            if (tuner == null || info.Args == null)
            {
                return;
            }

            // For example "12|true" adds channel 12 to the tune ring; bool.Parse accepts "true" or
            // "false" in any letter case.
            string[] cmdOpts = info.Args.Split('|');
            if (cmdOpts.Length != 2)
            {
                return;
            }

            int chan = Utilities.ToNumber(cmdOpts[0]);
            if (chan != -1 && chan > 0 && chan <= Tuner.MAX_CHANNELS)
            {
                Channel channel = tuner.Channels[chan];
                // A missing channel object or an unparsable flag both throw here and are only
                // logged.
                try
                {
                    channel.InTuneRing = bool.Parse(cmdOpts[1]);
                }
                catch (Exception ex)
                {
                    THForm.Debug("TunerManager.SetChannelTuneRing() error: " + ex.Message);
                }
            }
        }


        private static void ClearLabels(ThSetInfo info)
        {
            // A null Args passes this check and reaches bool.Parse, whose exception is caught and
            // logged below.
            if (info.Unit < 0 || info.Unit >= MAX_TUNERS || info.Args == string.Empty)
            {
                return;
            }

            Tuner tuner = _tunerArray[info.Unit];
            if (tuner != null)
            {
                try
                {
                    tuner.ClearLabels(bool.Parse(info.Args));
                }
                catch (Exception)
                {
                    THForm.Debug("TunerManager.ClearLabels() error: Wrongs args " + info.Args);
                }
            }
        }


        private static void SetHasTuneRing(ThSetInfo info)
        {
            if (info.Unit < 0 || info.Unit >= MAX_TUNERS)
            {
                return;
            }

            Tuner tuner = _tunerArray[info.Unit];
            if (tuner == null || info.Args == null)
            {
                return;
            }

            try
            {
                // Args must be "true" or "false" in any case; anything else is logged and the flag
                // is left unchanged.
                tuner.HasTuneRing = bool.Parse(info.Args);
            }
            catch (Exception)
            {
                THForm.Debug("TunerManager.SetHasTuneRing() error: invalid args " + info.Args);
            }
        }


        private static void SetHasLabels(ThSetInfo info)
        {
            if (info.Unit < 0 || info.Unit >= MAX_TUNERS)
            {
                return;
            }

            Tuner tuner = _tunerArray[info.Unit];
            if (tuner == null || info.Args == null)
            {
                return;
            }

            try
            {
                // Same parsing rule as SetHasTuneRing: only "true" or "false" text changes the
                // flag.
                tuner.HasLabels = bool.Parse(info.Args);
            }
            catch (Exception)
            {
                THForm.Debug("TunerManager.SetHasLabels() error: invalid args " + info.Args);
            }
        }




        /// <summary>
        /// On a successful read, slot 0 becomes active and its four status events are raised; on
        /// failure nothing changes and false is returned.
        /// </summary>
        public static bool ReadTnrFile(string filePath)
        {
            TnrFile tnrFile = new TnrFile();
            if (tnrFile.Read(filePath))
            {
                SetActiveTuner(FILE_TUNER_ID);
                return true;
            }

            return false;
        }



        public static void WriteTnrFile(int unit, string filePath)
        {
            //file tuner is unit 0, open unit is new tuner
            if (unit < 0 || unit > MAX_TUNERS)
            {
                return;
            }

            Tuner tuner = GetTuner(unit);
            if (tuner == null || filePath == null || filePath == string.Empty)
            {
                THForm.Debug("TunerManager.WriteTnrFile() error: unit = " + unit + "; tuner = " + ((tuner == null) ? "null" : tuner.ToString()));
                return;
            }

            // Stored on the tuner because the pool-thread writers below read the path from it.
            tuner.FilePath = filePath;

            //make sure tuner is not in tune ring mode
            if (tuner.Unit != FILE_TUNER_ID && !Tuner.IsAtsc(tuner.Type) && !tuner.HasTuneRing)
            {
                THForm.SendCmd(unit, "$R");
                Thread.Sleep(150);
            }

            // STSi6 tuners are checked first, so one lacking presets waits for presets and never
            // for labels.
            if (tuner.Unit != FILE_TUNER_ID && tuner.Type == TunerType.STSi6 && !tuner.HasPresets)
            {
                WaitCallback get = new WaitCallback(GetPresetsThenWrite);
                ThreadPool.QueueUserWorkItem(get, tuner);
            }
            else if (tuner.Unit != FILE_TUNER_ID && !Tuner.IsAtsc(tuner.Type) && !tuner.HasLabels)
            {
                WaitCallback get = new WaitCallback(GetLabelsThenWrite);
                ThreadPool.QueueUserWorkItem(get, tuner);
            }
            else
            {
                // Written at once when the file tuner is saved, an ATSC tuner, or a tuner that
                // already has its presets or labels.
                TnrFile tnrFile = new TnrFile();
                if (!tnrFile.Write(tuner, filePath))
                {
                    MessageBox.Show("Problem encountered trying to save tuner settings to " + filePath, "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Reading back a hardware tuner's file loads it into slot 0 and makes the file
                // tuner active.
                if (tuner.Unit != FILE_TUNER_ID)
                {
                    ReadTnrFile(tuner.FilePath);
                }

                MessageBox.Show("Tuner settings have been saved to " + filePath, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Polls every 100 ms for up to 71 tries, about 7.1 seconds, until HasLabels becomes true.
        /// If it never does, a warning is shown and nothing is written; so it is if the write fails.
        /// </summary>
        private static void GetLabelsThenWrite(object tunerObj)
        {
            Tuner tuner = (Tuner)tunerObj;
            tuner.SendForLabels(null);

            int count = 0;
            bool haveLabels = false;
            while (count <= 70 && !haveLabels)
            {
                Thread.Sleep(100);
                count++;
                if (tuner.HasLabels)
                {
                    haveLabels = true;
                }
            }

            TnrFile tnrFile = new TnrFile();
            if (haveLabels && tnrFile.Write(tuner, tuner.FilePath))
            {
                // The saved file is read back, making slot 0 the active tuner as in WriteTnrFile.
                ReadTnrFile(tuner.FilePath);

                MessageBox.Show("Tuner settings have been saved to " + tuner.FilePath, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Problem encountered trying to save tuner settings to " + tuner.FilePath, "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        //i6
        private static void GetPresetsThenWrite(object tunerObj)
        {
            Tuner tuner = (Tuner)tunerObj;
            tuner.SendForPresets(null);

            int count = 0;
            bool havePresets = false;
            while (count <= 70 && !havePresets)
            {
                Thread.Sleep(100);
                count++;
                if (tuner.HasPresets)
                {
                    havePresets = true;
                }
            }

            TnrFile tnrFile = new TnrFile();
            if (havePresets && tnrFile.Write(tuner, tuner.FilePath))
            {
                // The saved file is read back, which makes the file tuner active.
                ReadTnrFile(tuner.FilePath);

                MessageBox.Show("Tuner settings have been saved to " + tuner.FilePath, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Problem encountered trying to save tuner settings to " + tuner.FilePath, "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Returns null both for units outside 0..9 and for empty slots, which the public queries
        /// above turn into false, TunerType.NONE or an empty string.
        /// </summary>
        private static Tuner GetTuner(int unit)
        {
            if (unit < 0 || unit >= MAX_TUNERS)
            {
                return null;
            }

            return _tunerArray[unit];
        }
    }
}
