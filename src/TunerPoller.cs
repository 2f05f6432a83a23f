/*
 * Runs two background threads that keep tuners polled. The first sends ID to each unit from 1 up
 * to below TunerManager.MAX_TUNERS every POLL_TIMEOUT milliseconds, and adds EF on every hundredth
 * cycle, starting with the first. The second wakes every Q_POLL_TIMEOUT milliseconds to have
 * TunerManager process its queues and refresh which tuners are online. Each loop logs an exception
 * and carries on, until Stop clears its flag.
 */
using System;
using System.Threading;

namespace ZalbeTra.TunerHelper {

    public class TunerPoller
    {
        // no tuner should have to wait this long to respond normally
        private const int POLL_TIMEOUT = 3000;
        private const int Q_POLL_TIMEOUT = 250;

        private bool _continue;
        private bool _qContinue;
        private Thread _thread;
        private Thread _qThread;
        private long _pollCount;

        public TunerPoller()
        {
        }

        public void Start()
        {
            _continue = true;
            _qContinue = true;

            _thread = new Thread(new ThreadStart(this.PollTuners));
            _qThread = new Thread(new ThreadStart(this.ProcessQueues));
            _thread.Start();
            _qThread.Start();
            _pollCount = 0;
        }

        /// <summary>
        /// Clears both flags first, then aborts and waits for each live thread, so a sleeping
        /// thread ends without finishing its wait.
        /// </summary>
        public void Stop()
        {
            _continue = false;
            _qContinue = false;

            if(_thread != null && _thread.IsAlive)
            {
                _thread.Abort();
                _thread.Join();
            }
            _thread = null;

            if(_qThread != null && _qThread.IsAlive)
            {
                _qThread.Abort();
                _qThread.Join();
            }
            _qThread = null;
        }

        private void PollTuners()
        {
            while(_continue)
            {
                try
                {
                    // _continue is checked for each unit, so Stop can end a cycle partway through.
                    for(int i=1; i<TunerManager.MAX_TUNERS && _continue; i++)
                    {
                        if(_pollCount % 100 == 0)
                        {
                            THForm.SendCmd(i, "EF");
                        }
                        THForm.SendCmd(i, "ID");
                    }
                }
                catch(Exception ex)
                {
                    THForm.Debug("TunerPoller.PollTuners() error:  " + ex.Message);
                }
                Thread.Sleep(POLL_TIMEOUT);
                // The counter restarts at zero instead of overflowing.
                if(_pollCount >= long.MaxValue)
                {
                    _pollCount = 0;
                }
                else
                {
                    _pollCount++;
                }
            }
        }

        
        private void ProcessQueues()
        {
            while(_qContinue)
            {
                Thread.Sleep(Q_POLL_TIMEOUT);
                
                try
                {
                    TunerManager.ProcessQueues();
                    TunerManager.UpdateTunersOnline();
                }
                catch(Exception ex)
                {
                    THForm.Debug("TunerPoller.ProcessQueues() error:  " + ex.Message);
                }
            }
        }
    }
}
