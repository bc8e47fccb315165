/*
 * Event data holding one boolean checked state, set once in the constructor and readable only
 * through the getter.
 */
using System;
namespace VALVAFEN.Comm
{
    public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
    {
        private bool _bChecked;

        public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
        {
            this._bChecked = bChecked;
        }

        /// <summary>
        /// Having no setter means handlers cannot change the value they receive.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this._bChecked;
            }
        }
    }   
}
