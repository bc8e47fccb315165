/*
 * Loads one language pack XML file into static lookup tables and applies its texts to Windows
 * Forms controls. Callers register form names with AddForm, then call Load, which replaces every
 * table, fills the Menu, Toolbar, Dialog and Others tables, and builds per-form tables only for
 * registered names. GetShonMsg reads messages from the Dialog table. RefreshLanguage then walks
 * one form's control tree and sets captions, menu and toolbar items, context menus and grid
 * headers from these tables. Until Load runs, every table is empty and RefreshLanguage leaves the
 * form unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace VALVAFEN.Comm
{
    /// <summary>
    /// 语言包：Load 把 langeuage\&lt;语言&gt;.xml 读进内存，GetShonMsg 取提示信息，RefreshLanguage 刷新窗体上的文字。
    /// The file is the one FrmLangeuage edits: root / section / Item[@id,@key,@value], where the
    /// Forms and GridColumn sections hold one element per form name around their items, and Menu,
    /// Toolbar, Dialog and Others hold their items directly. Dialog holds the messages.
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// 需要转换语言的窗体（AddForm 加入，Load 只读这些窗体的文字）
        /// </summary>
        private static List<string> formNames = new List<string>();

        /// <summary>
        /// Only Load assigns this field.
        /// </summary>
        private static string lang;
        /// <summary>
        /// 当前语言（lang-zh / lang-en），Load 之前为 null
        /// </summary>
        public static string Lang
        {
            get { return lang; }
        }

        public static Dictionary<string, string> Menu { get; private set; } = new Dictionary<string, string>();

        public static Dictionary<string, string> Toolbar { get; private set; } = new Dictionary<string, string>();

        public static Dictionary<string, Dictionary<string, string>> Forms { get; private set; } = new Dictionary<string, Dictionary<string, string>>();

        public static Dictionary<string, string> Dialog { get; private set; } = new Dictionary<string, string>();

        public static Dictionary<string, string> Others { get; private set; } = new Dictionary<string, string>();

        public static Dictionary<string, Dictionary<string, string>> GridColumn { get; private set; } = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 加入需要转换语言的窗体
        /// </summary>
        public static void AddForm(string formName)
        {
            // A name added twice is stored once, so Load reads each form section a single time.
            if (!formNames.Contains(formName))
            {
                formNames.Add(formName);
            }
        }

        /// <summary>
        /// 加载语言包
        /// </summary>
        /// <param name="language">lang-zh / lang-en，即语言包文件名</param>
        public static void Load(string language)
        {
            lang = language;
            // New dictionaries are created rather than cleared, so any caller still holding an old
            // table keeps the previous language's entries.
            Menu = new Dictionary<string, string>();
            Toolbar = new Dictionary<string, string>();
            Forms = new Dictionary<string, Dictionary<string, string>>();
            Dialog = new Dictionary<string, string>();
            Others = new Dictionary<string, string>();
            GridColumn = new Dictionary<string, Dictionary<string, string>>();

            // A language without a pack leaves every text as it is and shows message codes.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "langeuage", language + ".xml");
            if (!File.Exists(path))
            {
                return;
            }

            // A malformed file makes XDocument.Load throw, and Load does not catch it; by then the
            // tables are already empty.
            XElement root = XDocument.Load(path).Root;
            // A missing section gives a null element, which ReadItems turns into an empty table.
            Menu = ReadItems(root.Element("Menu"));
            Toolbar = ReadItems(root.Element("Toolbar"));
            Dialog = ReadItems(root.Element("Dialog"));
            Others = ReadItems(root.Element("Others"));
            XElement formsSection = root.Element("Forms");
            XElement gridSection = root.Element("GridColumn");
            foreach (string name in formNames)
            {
                // The "langform" setting may end with a comma, which gives an empty name.
                if (string.IsNullOrEmpty(name))
                {
                    continue;
                }
                // A registered form with no section of its own gets no entry, so RefreshLanguage
                // finds no texts for it.
                if (formsSection != null && formsSection.Element(name) != null)
                {
                    Forms[name] = ReadItems(formsSection.Element(name));
                }
                if (gridSection != null && gridSection.Element(name) != null)
                {
                    GridColumn[name] = ReadItems(gridSection.Element(name));
                }
            }
        }

        private static Dictionary<string, string> ReadItems(XElement parent)
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            if (parent != null)
            {
                foreach (XElement item in parent.Elements("Item"))
                {
                    // Assigning through the indexer means a later Item with the same key replaces
                    // an earlier one; a missing value attribute stores null.
                    items[(string)item.Attribute("key")] = (string)item.Attribute("value");
                }
            }
            return items;
        }

        /// <summary>
        /// 取提示信息，语言包中没有的编号返回编号本身
        /// </summary>
        /// <param name="code">信息编号</param>
        public static string GetShonMsg(string code)
        {
            string msg;
            // When a code is not in the pack, for example "E001", the method returns "E001"
            // itself, so the caller still gets a non-empty string.
            if (Dialog.TryGetValue(code, out msg))
            {
                return msg;
            }
            return code;
        }

        /// <summary>
        /// 按当前语言刷新窗体文字：窗体标题、控件（按控件名）、菜单和工具栏项、表格列头
        /// </summary>
        public static void RefreshLanguage(Form frm)
        {
            Dictionary<string, string> texts;
            // If the form has no entry, TryGetValue leaves texts null, and the null checks below
            // then skip all control captions.
            Forms.TryGetValue(frm.Name, out texts);
            Dictionary<string, string> columns;
            GridColumn.TryGetValue(frm.Name, out columns);

            string text;
            // The form's own caption is stored under the form name.
            if (texts != null && texts.TryGetValue(frm.Name, out text))
            {
                frm.Text = text;
            }
            // Control names and the form's own name share one table, so a control named like its
            // form would receive the same text.
            RefreshControls(frm.Controls, texts, columns);
        }

        private static void RefreshControls(Control.ControlCollection controls, Dictionary<string, string> texts, Dictionary<string, string> columns)
        {
            string text;
            foreach (Control ctl in controls)
            {
                if (texts != null && texts.TryGetValue(ctl.Name, out text))
                {
                    ctl.Text = text;
                }
                ToolStrip strip = ctl as ToolStrip;
                if (strip != null)
                {
                    // MenuStrip derives from ToolStrip, so menu bars read the Menu table and every
                    // other strip reads Toolbar.
                    RefreshItems(strip.Items, strip is MenuStrip ? Menu : Toolbar);
                }
                // Context menus are picked up from the control they are attached to at the time.
                if (ctl.ContextMenuStrip != null)
                {
                    // Context menu items are always looked up in the Menu table, never in Toolbar.
                    RefreshItems(ctl.ContextMenuStrip.Items, Menu);
                }
                DataGridView grid = ctl as DataGridView;
                // Headers are matched by the column's Name, not by its current HeaderText, so the
                // same key still matches after a language change.
                if (grid != null && columns != null)
                {
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        if (columns.TryGetValue(column.Name, out text))
                        {
                            column.HeaderText = text;
                        }
                    }
                }
                // The recursion reaches controls nested inside panels and group boxes, at any
                // depth.
                RefreshControls(ctl.Controls, texts, columns);
            }
        }

        private static void RefreshItems(ToolStripItemCollection items, Dictionary<string, string> texts)
        {
            string text;
            foreach (ToolStripItem item in items)
            {
                // Items created without a name are skipped, because the dictionary does not accept
                // a null key.
                if (item.Name != null && texts.TryGetValue(item.Name, out text))
                {
                    item.Text = text;
                }
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    // Recursing into drop-down items also translates submenus, using the same
                    // table as their parent strip.
                    RefreshItems(dropDown.DropDownItems, texts);
                }
            }
        }
    }
}
