/*
 * EventArgs subclass carrying a CommunicationType, passed to the constructor and exposed as
 * CommType.
 */
using System;

namespace Beldazo.Helpers
{
    public class CommunicationEventArgs : EventArgs
    {
        public CommunicationType CommType { get; set; }
        public CommunicationEventArgs(CommunicationType spezType)
        {
            CommType = spezType;
        }
    }
}
