/*
 * Event data that carries one datalogger table entry, set once by the constructor and exposed only
 * through a read-only property.
 */
using System;
using Beldazo.Datalogger;

namespace BD_DAQ.GUI
{
    public class EntryLoadedEventArgs : EventArgs 
    {

        #region Constructor

        private Beldazo.Datalogger.DataloggerTableEntry entry;

        public EntryLoadedEventArgs(Beldazo.Datalogger.DataloggerTableEntry spezEntry)
        {
            entry = spezEntry;
        } 
        #endregion
        #region Properties ------------------------------------

        /// <summary>
        /// Has no setter, so handlers get the reference passed to the constructor, which is not
        /// null-checked.
        /// </summary>
        public DataloggerTableEntry Entry
        {
            get { return entry; }
        } 
        #endregion
    }
}
