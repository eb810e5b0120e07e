/*
 * Waits a set number of minutes, then raises OnSyn, and repeats until Statics.IsExit is set; Run
 * blocks its calling thread the whole time.
 */
using System;
using System.Threading;
using PIS.BLL;
using PIS.Utils;
using KernelUtils;

namespace DrabeVia
{
    public class SynHelper
    {
        public event EventHandler OnSyn;
        private void DoSyn()
        {
            if (OnSyn != null)
            {
                OnSyn(this, null);
            }
        }
        public void Run()
        {
            while (!Statics.IsExit)
            {
                try
                {
                    // SynIntervalTime is in minutes: 5 gives 300 one-second sleeps before OnSyn
                    // fires.
                    for (int i = 0; i < Statics.SynIntervalTime * 60; i++)
                    {
                        Thread.Sleep(1000);
                    }
                    DoSyn();
                }
                catch
                {
                }
            }
        }
    }
}
