/*
 * Serializable holder for a set of localized UI strings. Forms and GridColumn map a key to its own
 * key-to-text dictionary, while Menu, ContextMenuStrip, Toolbar, Dialog and Others are flat
 * key-to-text dictionaries, kept next to a registration flag. Every dictionary starts empty, so a
 * fresh instance can be read without null checks. Each setter stores the given reference as is, so
 * the object shares whatever dictionaries it is handed. LoadFacade fills one from Localization
 * before writing it to a file, and returns one read back from that file.
 */
using System;
using System.Collections.Generic;

namespace VALVAFEN.Comm
{
    [Serializable]
    public class LocalizationDir
    {
        /// <summary>
        /// False until set; LoadFacade copies LocalSetting.IsRegister here before saving.
        /// </summary>
        private bool isregister = false;
        public bool IsRegister
        {
            set { isregister = value; }
            get { return isregister; }
        }

        private Dictionary<string, Dictionary<string, string>> forms = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, Dictionary<string, string>> Forms
        {
            set { forms = value; }
            get { return forms; }
        }

        private Dictionary<string, Dictionary<string, string>> gridcolumn = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, Dictionary<string, string>> GridColumn
        {
            set { gridcolumn = value; }
            get { return gridcolumn; }
        }

        private Dictionary<string, string> menu = new Dictionary<string, string>();
        public Dictionary<string, string> Menu
        {
            set { menu = value; }
            get { return menu; }
        }

        private Dictionary<string, string> contextmenustrip = new Dictionary<string, string>();
        public Dictionary<string, string> ContextMenuStrip
        {
            set { contextmenustrip = value; }
            get { return contextmenustrip; }
        }

        private Dictionary<string, string> toolbar = new Dictionary<string, string>();
        public Dictionary<string, string> Toolbar
        {
            set { toolbar = value; }
            get { return toolbar; }
        }

        private Dictionary<string, string> dialog = new Dictionary<string, string>();
        public Dictionary<string, string> Dialog
        {
            set { dialog = value; }
            get { return dialog; }
        }

        private Dictionary<string, string> others = new Dictionary<string, string>();
        public Dictionary<string, string> Others
        {
            set { others = value; }
            get { return others; }
        }
    }
}
