/*
 * Event arguments carrying one flag, set at construction and read-only afterwards, that tells
 * handlers whether loading is active.
 */
using System;

namespace BD_DAQ.GUI
{
    public class LoadingStateChangedEventArgs : EventArgs
    {
        private bool loadingActive;

        public bool LoadingActive
        {
            get { return loadingActive; }
        }


        public LoadingStateChangedEventArgs(bool spezIsActive)
        {
            loadingActive = spezIsActive;
        }
    }
}
