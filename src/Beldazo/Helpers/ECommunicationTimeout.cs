/*
 * Exception raised when an expected device answer does not arrive in time; its constructors only
 * pass the message and inner exception to Exception.
 */
using System;

namespace Beldazo.Helpers
{
    public class ECommunicationTimeout : Exception
    {
        public ECommunicationTimeout()
            : base()
        { 
        
        }

        public ECommunicationTimeout(string spezMsg)
            : base(spezMsg)
        {

        }

        public ECommunicationTimeout(string spezMsg, Exception spezInner)
            : base( spezMsg, spezInner)
        { 
        }
    }
}
