/*
 * Builds a Simple MAPI message and passes it to MAPISendMail with no session and no flags.
 * AddRecipientTo collects addresses first. SendMailDirect then marshals them into one unmanaged
 * block of MapiRecipDesc records, one per address, each with "SMTP:" prefixed. The list is not
 * cleared after sending, so a later send reaches the same addresses plus any added since. A
 * nonzero MAPI result or any exception is logged, not thrown, and the block is freed in every
 * case.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NLog;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Sends a mail through the system's Simple MAPI mail client. It is used while an error is
    /// being reported, so a send that fails is logged and never thrown.
    /// </summary>
    public class ClassMapiHandler
    {
        #region Simple MAPI
        /// <summary>
        /// Field order must match the native MapiMessage structure. Sequential layout and Ansi
        /// marshal the strings as char pointers. Because this is a class, passing it by value hands
        /// MAPI a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        /// <summary>
        /// MAPI_TO marks each recipient as a primary (To) recipient.
        /// </summary>
        private const int MAPI_TO = 1;
        private const int SUCCESS_SUCCESS = 0;

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr spezSession, IntPtr spezUiParam, MapiMessage spezMessage, int spezFlags, int spezReserved);
        #endregion

        private readonly Logger clLog = LogManager.GetCurrentClassLogger();
        private readonly List<string> recipientsTo = new List<string>();

        public void AddRecipientTo(string spezAddress)
        {
            recipientsTo.Add(spezAddress);
        }

        /// <summary>
        /// Sends the mail to the recipients without showing the mail client's dialog.
        /// </summary>
        public void SendMailDirect(string spezSubject, string spezBody)
        {
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            IntPtr recips = Marshal.AllocHGlobal(size * recipientsTo.Count);
            try
            {
                for (int i = 0; i < recipientsTo.Count; i++)
                {
                    var recip = new MapiRecipDesc { recipClass = MAPI_TO, name = recipientsTo[i], address = "SMTP:" + recipientsTo[i] };
                    // Record i starts at i times the record size, so the records lie back to back
                    // as MAPI expects. fDeleteOld is false because the block is freshly allocated.
                    Marshal.StructureToPtr(recip, recips + i * size, false);
                }
                var message = new MapiMessage { subject = spezSubject, noteText = spezBody, recipCount = recipientsTo.Count, recips = recips };
                // A flags value of 0 asks for no logon UI and no send dialog.
                int result = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, 0, 0);
                if (result != SUCCESS_SUCCESS)
                {
                    clLog.Error("Mail [{0}] not sent, MAPI error {1}", spezSubject, result);
                }
            }
            catch (Exception ex)
            {
                clLog.Error(ex, "Mail [{0}] not sent", spezSubject);
            }
            finally
            {
                Marshal.FreeHGlobal(recips);
            }
        }
    }
}
