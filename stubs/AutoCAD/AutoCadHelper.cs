// Stand-in for AutoCAD (a host program that can't be had here) and for the maker's AutoCadHelper
// that drives it through Autodesk.AutoCAD.Interop. It has only the members OutPutDWG calls. Instead of
// drawing into a running AutoCAD it writes every entity it is asked to draw, one line each, to the
// text file DrawingFile, so the CAD export can be followed. Block definitions come from the files
// GetBlocksFromDwg names: this stand-in reads them as plain text, a line "BLOCK <name>" followed by
// lines "ATTRIB <tag>" for the attributes of that block.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Interop.Common;

namespace VALVAFEN.CAD
{
    public class AutoCadHelper
    {
        /// <summary>
        /// 输出的图形文本文件
        /// </summary>
        public static string DrawingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", "drawing.dwg.txt");

        private static readonly Dictionary<string, List<string>> blocks = new Dictionary<string, List<string>>();
        private int handle;

        public AutoCadHelper()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DrawingFile));
            File.WriteAllText(DrawingFile, "");
        }

        internal void Write(string line)
        {
            File.AppendAllText(DrawingFile, line + Environment.NewLine);
        }

        public void LoadLine()
        {
            Write("LINETYPE HIDDEN");
        }

        public void GetBlocksFromDwg(string dwgPath, int mode)
        {
            if (!File.Exists(dwgPath))
                return;
            List<string> tags = null;
            foreach (string line in File.ReadAllLines(dwgPath).Select(l => l.Trim()))
            {
                if (line.StartsWith("BLOCK "))
                    blocks[line.Substring(6)] = tags = new List<string>();
                else if (line.StartsWith("ATTRIB ") && tags != null)
                    tags.Add(line.Substring(7));
            }
        }

        public object InsertBlock(double x, double y, string blockName, double xs, double ys, double zs, double rotation)
        {
            List<string> tags;
            if (!blocks.TryGetValue(blockName, out tags))
                return null;
            int h = ++handle;
            Write(string.Format("INSERT {0} {1} {2},{3} {4},{5},{6} {7}", h, blockName, x, y, xs, ys, zs, rotation));
            return new AcadBlockReference(this, h, tags);
        }

        public void SetEntityColor(object entity, int aciColor)
        {
            Write(string.Format("COLOR {0} {1}", Handle(entity), aciColor));
        }

        public void AddText(double x, double y, double height, string text)
        {
            Write(string.Format("TEXT {0} {1},{2} {3} {4}", ++handle, x, y, height, text));
        }

        public object AddLine2(double x1, double y1, double x2, double y2)
        {
            int h = ++handle;
            Write(string.Format("LINE {0} {1},{2} {3},{4}", h, x1, y1, x2, y2));
            return new AcadEntity(h);
        }

        public object AddOneHidenLine(double x1, double y1, double x2, double y2)
        {
            int h = ++handle;
            Write(string.Format("LINE {0} {1},{2} {3},{4} HIDDEN", h, x1, y1, x2, y2));
            return new AcadEntity(h);
        }

        public object AddTable(double x, double y, int rows, int cols, double rowH, double colW, bool title)
        {
            int h = ++handle;
            Write(string.Format("TABLE {0} {1},{2} {3}x{4}", h, x, y, rows, cols));
            return new AcadEntity(h);
        }

        public void TableCellsText(object table, int row, int col, double textHeight, string text)
        {
            Write(string.Format("CELL {0} {1},{2} {3}", Handle(table), row, col, text));
        }

        private static int Handle(object entity)
        {
            AcadEntity e = entity as AcadEntity;
            return e == null ? 0 : e.Handle;
        }
    }
}

namespace Autodesk.AutoCAD.Interop.Common
{
    /// <summary>
    /// In this stub AcadEntity is a class whose Handle is an int counted up from 1 by each
    /// AutoCadHelper, unlike the AutoCAD interop library, where AcadEntity is a COM interface and
    /// Handle is a hexadecimal string.
    /// </summary>
    public class AcadEntity
    {
        public AcadEntity(int handle) { Handle = handle; }
        public int Handle { get; private set; }
    }

    public class AcadBlockReference : AcadEntity
    {
        private readonly object[] attributes;

        public AcadBlockReference(VALVAFEN.CAD.AutoCadHelper owner, int handle, List<string> tags) : base(handle)
        {
            attributes = tags.Select(t => (object)new AcadAttributeReference(owner, handle, t)).ToArray();
        }

        public bool HasAttributes { get { return attributes.Length > 0; } }

        public object[] GetAttributes() { return attributes; }
    }

    public class AcadAttributeReference
    {
        private readonly VALVAFEN.CAD.AutoCadHelper owner;
        private readonly int block;
        private string text = "";

        public AcadAttributeReference(VALVAFEN.CAD.AutoCadHelper owner, int block, string tag)
        {
            this.owner = owner;
            this.block = block;
            TagString = tag;
        }

        public string TagString { get; private set; }

        public string TextString
        {
            get { return text; }
            set
            {
                text = value;
                owner.Write(string.Format("ATTRIB {0} {1}={2}", block, TagString, value));
            }
        }
    }
}
