/*
 * Declares nested types of the add-in server: a public InventorTheme enum (Hell, Dunkel), a
 * private two-pointer PairPredicate delegate, and a private uint-backed Phase enum.
 */
using System;
using Inventor;


namespace InventorTools
{
    public partial class StandardAddInServer : ApplicationAddInServer
    {
        public enum InventorTheme { Hell = 0, Dunkel = 1 };

        private delegate bool PairPredicate(IntPtr first, IntPtr second);

        private enum Phase : uint
        {
            Idle = 0,
            Start = 1,
            Read = 2,
            Write = 3,
            Commit = 4,
            Finish = 5,
            Abort = 6
        }
    }
}
