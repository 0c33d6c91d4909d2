/*
 * Holds one unit's polling result: its ID, a breakdown flag, and error and success counters.
 * Equality and hashing depend only on ID, so two objects for the same unit compare equal whatever
 * their counters say.
 */
using System;

namespace Code.DataInfo
{
    public class BackSendObj
    {
        private int id;

        private bool isBreakDown;

        private int errCount;

        private int succCount;

        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public bool IsBreakDown
        {
            get
            {
                return isBreakDown;
            }
            set
            {
                isBreakDown = value;
            }
        }

        public int ErrorCount
        {
            get
            {
                return errCount;
            }
            set
            {
                errCount = value;
            }
        }

        public int SuccCount
        {
            get
            {
                return succCount;
            }
            set
            {
                succCount = value;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Requires the exact same runtime type, so a subclass instance never equals a base
            // instance even when the IDs match. A null argument gives false.
            if (!obj.GetType().Equals(GetType()))
            {
                return false;
            }
            BackSendObj backSendObj = obj as BackSendObj;
            if (backSendObj == null)
                return false;
            if (backSendObj.ID == ID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The hash looks only at ID, matching Equals, so equal objects hash alike and
        /// count updates do not change the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    }
}
