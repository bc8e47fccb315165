/*
 * Defines a strongly typed DataSet whose tables build their columns at run time from compact
 * "name:type" strings. db5TableBase parses such a string into columns, makes the key column a
 * negative auto-increment primary key, and adds Count and a typed indexer. Each table overrides
 * NewRowFromBuilder, so rows it creates or fills are its own row class. Row properties read
 * through db5RowBase.Get, which throws StrongTypingException on DBNull and otherwise unboxes, and
 * they write straight through the DataRow indexer.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace AlteVan
{
    /// <summary>
    /// db5 产品数据库的强类型数据集（手写，替代丢失的 db5DataSet.xsd 生成代码）。
    /// 只包含程序用到的表、列和成员；列名与数据库（SQLite 文件 db5.db）中的表、列同名。
    /// </summary>
    public partial class db5DataSet : DataSet
    {
        #region 列定义（"列名:类型"，无类型的列为 string；表的列顺序即 ItemArray 的顺序）

        /// <summary>
        /// Each comma-separated entry becomes one column, in this order, and that order is also the
        /// ItemArray order. An entry without a suffix is a string column, so Class is text and
        /// CoolCap:double is double. Names must match the database columns, because filling and the
        /// row properties find columns by name.
        /// </summary>
        private const string IdusColumns = "ID:int,Class,SeriesName,Refrigerant,Name,NameCN,NameCustomer,FuncType:double,Comment,PDF_Name,"
            + "CoolCap:double,HeatCap:double,AiHeatPower,AiHeat_Curr,Fan_Power,Fan_Curr,WindVol,WindVol_M,WindVol_L,"
            + "StaSurPres,AdjSurPres,GPipe_Unit,HighPressure,GasPipeDia,LiPipeDia,DPipe_Unit,DrPipeThickness,"
            + "DrPipeODia,Length,Width,Height,Weight,Volt,Freq:double,Phases:double,PLineDia:double,"
            + "PLineCount:double,Breaker,Noise,Static_Pressure,ConMethod,_Anti_electric_shock_protect_type,"
            + "Drain_pipeDia,Drain_pipeThic,PacDim_W,PacDim_D,PacDim_H,AddRefrigerant";

        /// <summary>
        /// 英制室内机表：与 idus 同列同序，除 ID 外全部是字符串
        /// </summary>
        private static readonly string Idus_imColumns = AllText(IdusColumns);

        /// <summary>
        /// Same format as IdusColumns. Odus_imColumns is derived from this string, so a column
        /// added here also appears in odus_im, but as text.
        /// </summary>
        private const string OdusColumns = "ID:int,SeriesName,Name,NameCN,Components,FuncType:double,Pic_Name,PDF_Name,Con_Boards:double,"
            + "MaxIDUs:double,CoolCap:double,HeatCap:double,LtHtCap:double,Refrigerant,RefVol:double,Length,Width,"
            + "Height,GPipe_Unit,HPGasPipeDia:double,GasPipeDia:double,LiPipeDia:double,CtrlMode:double,"
            + "Weight:double,RatedCoPower:double,RatedHtPower:double,LtHtRatedPow:double,Climate,Volt,Freq:double,"
            + "Phases:double,RatedCoCurr:double,RatedHtCurr:double,LtHtRatedCurr:double,PLineDia:double,"
            + "PLineCount:double,Breaker,Noise:double,Compressor,Moisture_pro,ConMethod,DimInstall,PacDim_W,"
            + "PacDim_D,PacDim_H,ModulesBranchName,NameCustomer,FitTFA:double,Pressure_Min:int,Pressure_Max:int,"
            + "SysTypeName";

        /// <summary>
        /// Evaluated once, when db5DataSet is first used. "ID:int,Name,Freq:double" becomes
        /// "ID:int,Name,Freq", so Freq is a string column in odus_im while it is double in odus.
        /// </summary>
        private static readonly string Odus_imColumns = AllText(OdusColumns);

        /// <summary>
        /// 落差修正系数表（制冷/制热两张同结构）：列名与 FrmEcelxImport 中的 SQL 一致，
        /// 行的强类型属性名为 CAPACITY / FALLING_HEIGHT / PIPE_LENGTH
        /// </summary>
        private const string FallHeightColumns = "ID:int,Capacity:double,FallHeight:int,PipeLength:int,Coefficien:double";

        /// <summary>
        /// Keeps the text up to and including the first comma, so the leading key keeps its :int,
        /// then removes every type suffix from the rest. Example: "ID:int,A:double,B" becomes
        /// "ID:int," plus "A,B". If the string had no comma, IndexOf would give -1, the kept prefix
        /// would be empty, and the key would lose its type too.
        /// </summary>
        private static string AllText(string columns)
        {
            // The pattern :[a-z]+ matches only lowercase suffixes; every suffix ColumnType
            // recognises is lowercase, so all of them are stripped.
            return columns.Substring(0, columns.IndexOf(',') + 1)
                + System.Text.RegularExpressions.Regex.Replace(columns.Substring(columns.IndexOf(',') + 1), ":[a-z]+", "");
        }

        #endregion

        #region 公共基类

        /// <summary>
        /// 强类型表的公共部分：按列定义建列，主键列为自增、只读、唯一（同 Access 自动编号）
        /// </summary>
        [Serializable]
        public abstract class db5TableBase<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Builds the whole schema in the constructor: the table name first, then the columns
            /// in string order, then the key settings. All of it sits between BeginInit and
            /// EndInit, so the table is initialised as one step.
            /// </summary>
            protected db5TableBase(string tableName, string key, string columns)
            {
                TableName = tableName;
                BeginInit();
                // Splits on comma, then on colon. "CoolCap:double" gives the name CoolCap and the
                // type double, while "Name" has one part and defaults to string. A repeated name
                // makes Columns.Add throw DuplicateNameException.
                foreach (string item in columns.Split(','))
                {
                    string[] parts = item.Split(':');
                    Columns.Add(parts[0], ColumnType(parts.Length > 1 ? parts[1] : "string"));
                }
                // key is null only for IdusmodifyView, which therefore gets no auto-increment and
                // no primary key. Otherwise the named column must exist: Columns[key] returns null
                // for an unknown name, and the next line would then throw NullReferenceException.
                if (key != null)
                {
                    DataColumn keyColumn = Columns[key];
                    keyColumn.AutoIncrement = true;
                    // A seed and step of -1 give locally created rows the IDs -1, -2, -3 and so
                    // on, kept apart from any positive ID loaded from the database.
                    keyColumn.AutoIncrementSeed = -1;
                    keyColumn.AutoIncrementStep = -1;
                    // Together with Unique, this means every row must carry a key and no two rows
                    // may share one; a row that breaks either rule is rejected with an exception
                    // when it is added.
                    keyColumn.AllowDBNull = false;
                    keyColumn.ReadOnly = true;
                    keyColumn.Unique = true;
                    // With a primary key, Rows.Find works on this column, and a repeated Fill
                    // refreshes existing rows by key instead of appending duplicates.
                    PrimaryKey = new DataColumn[] { keyColumn };
                }
                EndInit();
            }

            /// <summary>
            /// Deserialisation path: the base class restores the schema and rows from the stream,
            /// so the column-string parsing above does not run.
            /// </summary>
            protected db5TableBase(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Any suffix not listed, a misspelling included, falls back to string without error,
            /// so "X:integer" would create a string column.
            /// </summary>
            private static Type ColumnType(string name)
            {
                switch (name)
                {
                    case "int": return typeof(int);
                    case "short": return typeof(short);
                    case "double": return typeof(double);
                    case "float": return typeof(float);
                    case "bool": return typeof(bool);
                    default: return typeof(string);
                }
            }

            /// <summary>
            /// Rows.Count under its own name; an empty table gives 0.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Casts the row at that position to TRow. The cast holds for rows the table creates,
            /// because NewRowFromBuilder returns TRow; an index outside 0 to Count-1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            /// <summary>
            /// Reports TRow as the row class. This method and NewRowFromBuilder in each table must
            /// name the same class, or rows made by the table would fail the typed cast.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }
        }

        /// <summary>
        /// 强类型行的公共部分
        /// </summary>
        public abstract class db5RowBase : DataRow
        {
            /// <summary>
            /// Rows are built only by DataTable through a DataRowBuilder, and each row class passes
            /// that builder straight through to DataRow.
            /// </summary>
            protected db5RowBase(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// 取列值；值为 DBNull 时与生成的数据集一样抛出 StrongTypingException
            /// </summary>
            protected T Get<T>(string columnName)
            {
                // The column is looked up by name, so a name missing from the table throws
                // ArgumentException before the DBNull test.
                object value = this[columnName];
                if (value == DBNull.Value)
                {
                    throw new StrongTypingException("表“" + Table.TableName + "”中列“" + columnName + "”的值为 DBNull。", null);
                }
                // This is an unboxing cast, so T must be exactly the column's type: Get<int> on a
                // double column throws InvalidCastException even when the value is a whole number.
                return (T)value;
            }
        }

        #endregion

        /// <summary>
        /// 室内机型号（公制）
        /// </summary>
        [Serializable]
        public partial class idusDataTable : db5TableBase<idusRow>
        {
            /// <summary>
            /// Creates "idus" keyed on ID with the IdusColumns schema. idusRow exposes only some of
            /// those columns; the rest are read through the row indexer by name.
            /// </summary>
            public idusDataTable()
                : base("idus", "ID", IdusColumns)
            {
            }

            protected idusDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Returns a detached row that already holds the next negative ID and the column
            /// defaults; it becomes part of the table only after Rows.Add.
            /// </summary>
            public idusRow NewidusRow()
            {
                return (idusRow)NewRow();
            }

            /// <summary>
            /// DataTable calls this for every row it creates or fills, which keeps the casts in
            /// NewidusRow and in the base indexer valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new idusRow(builder);
            }
        }

        public partial class idusRow : db5RowBase
        {
            internal idusRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Every getter goes through Get, and every setter writes through the indexer, where
            /// DataRow converts the value to the column type or throws.
            /// </summary>
            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public string Class { get { return Get<string>("Class"); } set { this["Class"] = value; } }
            public string SeriesName { get { return Get<string>("SeriesName"); } set { this["SeriesName"] = value; } }
            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string NameCN { get { return Get<string>("NameCN"); } set { this["NameCN"] = value; } }
            public string NameCustomer { get { return Get<string>("NameCustomer"); } set { this["NameCustomer"] = value; } }
            /// <summary>
            /// CoolCap and HeatCap are double columns, so a missing capacity throws on read; code
            /// that may meet empty cells needs IsNull("CoolCap") before reading.
            /// </summary>
            public double CoolCap { get { return Get<double>("CoolCap"); } set { this["CoolCap"] = value; } }
            public double HeatCap { get { return Get<double>("HeatCap"); } set { this["HeatCap"] = value; } }
            /// <summary>
            /// Fan_Power, Fan_Curr and WindVol are text columns, so numeric use needs a conversion
            /// such as Utiltity.ConvertDouble, which returns 0 for blank text.
            /// </summary>
            public string Fan_Power { get { return Get<string>("Fan_Power"); } set { this["Fan_Power"] = value; } }
            public string Fan_Curr { get { return Get<string>("Fan_Curr"); } set { this["Fan_Curr"] = value; } }
            public string WindVol { get { return Get<string>("WindVol"); } set { this["WindVol"] = value; } }
            /// <summary>
            /// Freq, Phases, PLineDia and PLineCount are double while Breaker is text, following
            /// the suffixes in IdusColumns.
            /// </summary>
            public double Freq { get { return Get<double>("Freq"); } set { this["Freq"] = value; } }
            public double Phases { get { return Get<double>("Phases"); } set { this["Phases"] = value; } }
            public double PLineDia { get { return Get<double>("PLineDia"); } set { this["PLineDia"] = value; } }
            public double PLineCount { get { return Get<double>("PLineCount"); } set { this["PLineCount"] = value; } }
            public string Breaker { get { return Get<string>("Breaker"); } set { this["Breaker"] = value; } }
        }

        /// <summary>
        /// 室内机型号（英制）
        /// </summary>
        public partial class idus_imDataTable : db5TableBase<idus_imRow>
        {
            /// <summary>
            /// Uses Idus_imColumns, so only ID is typed. FuncType and Freq, which are double in
            /// idus, are text here, and their properties below return string.
            /// </summary>
            public idus_imDataTable()
                : base("idus_im", "ID", Idus_imColumns)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new idus_imRow(builder);
            }
        }

        public partial class idus_imRow : db5RowBase
        {
            internal idus_imRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public string Class { get { return Get<string>("Class"); } set { this["Class"] = value; } }
            public string SeriesName { get { return Get<string>("SeriesName"); } set { this["SeriesName"] = value; } }
            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string NameCN { get { return Get<string>("NameCN"); } set { this["NameCN"] = value; } }
            public string NameCustomer { get { return Get<string>("NameCustomer"); } set { this["NameCustomer"] = value; } }
            /// <summary>
            /// Returns text because AllText removed the :double suffix; a value such as "1" must be
            /// parsed before numeric use.
            /// </summary>
            public string FuncType { get { return Get<string>("FuncType"); } set { this["FuncType"] = value; } }
            public string Freq { get { return Get<string>("Freq"); } set { this["Freq"] = value; } }
        }

        /// <summary>
        /// 室外机型号（公制）
        /// </summary>
        [Serializable]
        public partial class odusDataTable : db5TableBase<odusRow>
        {
            /// <summary>
            /// Creates "odus" keyed on ID with the OdusColumns schema.
            /// </summary>
            public odusDataTable()
                : base("odus", "ID", OdusColumns)
            {
            }

            /// <summary>
            /// 选中的室外机：第一行，没有行时为 null（同 View_Common.GetOdusRow）
            /// </summary>
            public odusRow GetOdusRow()
            {
                // Row 0 is whichever row was loaded or added first, with no sorting, so the chosen
                // unit must be placed first. An empty table gives null instead of throwing.
                return Rows.Count > 0 ? (odusRow)Rows[0] : null;
            }

            protected odusDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public odusRow NewodusRow()
            {
                // Like NewidusRow: the row is detached and holds the next negative ID until
                // Rows.Add.
                return (odusRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes every odus row an odusRow, so the cast in GetOdusRow holds.
                return new odusRow(builder);
            }
        }

        public partial class odusRow : db5RowBase
        {
            internal odusRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public string SeriesName { get { return Get<string>("SeriesName"); } set { this["SeriesName"] = value; } }
            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string NameCN { get { return Get<string>("NameCN"); } set { this["NameCN"] = value; } }
            public string Components { get { return Get<string>("Components"); } set { this["Components"] = value; } }
            public double FuncType { get { return Get<double>("FuncType"); } set { this["FuncType"] = value; } }
            public string Pic_Name { get { return Get<string>("Pic_Name"); } set { this["Pic_Name"] = value; } }
            /// <summary>
            /// Capacities, rated powers and the electrical counts are double columns, while Volt
            /// and Breaker are text.
            /// </summary>
            public double CoolCap { get { return Get<double>("CoolCap"); } set { this["CoolCap"] = value; } }
            public double HeatCap { get { return Get<double>("HeatCap"); } set { this["HeatCap"] = value; } }
            public double RatedCoPower { get { return Get<double>("RatedCoPower"); } set { this["RatedCoPower"] = value; } }
            public double RatedHtPower { get { return Get<double>("RatedHtPower"); } set { this["RatedHtPower"] = value; } }
            public string Volt { get { return Get<string>("Volt"); } set { this["Volt"] = value; } }
            public double Freq { get { return Get<double>("Freq"); } set { this["Freq"] = value; } }
            public double Phases { get { return Get<double>("Phases"); } set { this["Phases"] = value; } }
            public double PLineDia { get { return Get<double>("PLineDia"); } set { this["PLineDia"] = value; } }
            public double PLineCount { get { return Get<double>("PLineCount"); } set { this["PLineCount"] = value; } }
            public string Breaker { get { return Get<string>("Breaker"); } set { this["Breaker"] = value; } }
            public string NameCustomer { get { return Get<string>("NameCustomer"); } set { this["NameCustomer"] = value; } }
            /// <summary>
            /// Pressure_Min and Pressure_Max are int columns; an empty cell in either throws
            /// StrongTypingException when read.
            /// </summary>
            public int Pressure_Min { get { return Get<int>("Pressure_Min"); } set { this["Pressure_Min"] = value; } }
            public int Pressure_Max { get { return Get<int>("Pressure_Max"); } set { this["Pressure_Max"] = value; } }
            /// <summary>
            /// SysTypeName is the last entry of OdusColumns. A column added to that string can be
            /// read through the indexer at once; a property like these is needed only for typed
            /// access.
            /// </summary>
            public string SysTypeName { get { return Get<string>("SysTypeName"); } set { this["SysTypeName"] = value; } }
        }

        /// <summary>
        /// 室外机型号（英制）
        /// </summary>
        public partial class odus_imDataTable : db5TableBase<odus_imRow>
        {
            /// <summary>
            /// Built from Odus_imColumns, so only ID keeps its type. odus_imRow exposes just Name
            /// and NameCN, and other columns are read by name as strings.
            /// </summary>
            public odus_imDataTable()
                : base("odus_im", "ID", Odus_imColumns)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new odus_imRow(builder);
            }
        }

        public partial class odus_imRow : db5RowBase
        {
            internal odus_imRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string NameCN { get { return Get<string>("NameCN"); } set { this["NameCN"] = value; } }
        }

        /// <summary>
        /// 销售区域
        /// </summary>
        public partial class areaDataTable : db5TableBase<areaRow>
        {
            /// <summary>
            /// Keyed on ID, with Area_ID a separate int column, so the key and the area number can
            /// differ. Unit_Default is int; the other default columns are text.
            /// </summary>
            public areaDataTable()
                : base("area", "ID", "ID:int,Area_ID:int,Area_Chinese,Area_English,Series_Default,OutDoor_Default,Unit_Default:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new areaRow(builder);
            }
        }

        public partial class areaRow : db5RowBase
        {
            internal areaRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public int Area_ID { get { return Get<int>("Area_ID"); } set { this["Area_ID"] = value; } }
            public string Area_Chinese { get { return Get<string>("Area_Chinese"); } set { this["Area_Chinese"] = value; } }
            public string Area_English { get { return Get<string>("Area_English"); } set { this["Area_English"] = value; } }
            public string Series_Default { get { return Get<string>("Series_Default"); } set { this["Series_Default"] = value; } }
            public string OutDoor_Default { get { return Get<string>("OutDoor_Default"); } set { this["OutDoor_Default"] = value; } }
            public int Unit_Default { get { return Get<int>("Unit_Default"); } set { this["Unit_Default"] = value; } }
        }

        /// <summary>
        /// 主系列
        /// </summary>
        public partial class SeriesDataTable : db5TableBase<SeriesRow>
        {
            /// <summary>
            /// Freq and Volt are text in this table, unlike odus, where Freq is double.
            /// </summary>
            public SeriesDataTable()
                : base("Series", "ID", "ID:int,Series_ID:int,Name_Chinese,Name_English,Freq,Volt")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SeriesRow(builder);
            }
        }

        public partial class SeriesRow : db5RowBase
        {
            internal SeriesRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public int Series_ID { get { return Get<int>("Series_ID"); } set { this["Series_ID"] = value; } }
            public string Name_Chinese { get { return Get<string>("Name_Chinese"); } set { this["Name_Chinese"] = value; } }
            public string Name_English { get { return Get<string>("Name_English"); } set { this["Name_English"] = value; } }
        }

        /// <summary>
        /// 室外机系列
        /// </summary>
        public partial class OutdoorDataTable : db5TableBase<OutdoorRow>
        {
            /// <summary>
            /// The key is Outdoor_ID, not ID, so the auto-numbering and the primary key sit on that
            /// column.
            /// </summary>
            public OutdoorDataTable()
                : base("Outdoor", "Outdoor_ID", "Outdoor_ID:int,SeriesName,Name_Chinese,Name_English,IsHeatPump:int,AreaId:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OutdoorRow(builder);
            }
        }

        public partial class OutdoorRow : db5RowBase
        {
            internal OutdoorRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Outdoor_ID { get { return Get<int>("Outdoor_ID"); } set { this["Outdoor_ID"] = value; } }
            public string SeriesName { get { return Get<string>("SeriesName"); } set { this["SeriesName"] = value; } }
            /// <summary>
            /// IsHeatPump is an int column read as int, not as bool, and an empty cell throws on
            /// read.
            /// </summary>
            public int IsHeatPump { get { return Get<int>("IsHeatPump"); } set { this["IsHeatPump"] = value; } }
        }

        /// <summary>
        /// 方案级别
        /// </summary>
        public partial class ResolutionDataTable : db5TableBase<ResolutionRow>
        {
            /// <summary>
            /// The key column is spelled Id. ResolutionRow adds no properties, so Level is read
            /// through the row indexer.
            /// </summary>
            public ResolutionDataTable()
                : base("Resolution", "Id", "Id:int,Level")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ResolutionRow(builder);
            }
        }

        public partial class ResolutionRow : db5RowBase
        {
            internal ResolutionRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 室内机系列
        /// </summary>
        public partial class IndoorSerialDataTable : db5TableBase<IndoorSerialRow>
        {
            /// <summary>
            /// Only ID and DisplayOrder are int; OutdoorId is a text column despite its name.
            /// </summary>
            public IndoorSerialDataTable()
                : base("IndoorSerial", "ID", "ID:int,Serial,SubSerial,SubSerialEN,ImageName,Level,Remark,DisplayOrder:int,OutdoorId")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IndoorSerialRow(builder);
            }
        }

        public partial class IndoorSerialRow : db5RowBase
        {
            internal IndoorSerialRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public string SubSerial { get { return Get<string>("SubSerial"); } set { this["SubSerial"] = value; } }
            public string SubSerialEN { get { return Get<string>("SubSerialEN"); } set { this["SubSerialEN"] = value; } }
        }

        /// <summary>
        /// 室内机系列视图（方案面板）
        /// </summary>
        public partial class InSerialViewDataTable : db5TableBase<InSerialViewRow>
        {
            /// <summary>
            /// Same columns as IndoorSerial but in a different order, so ItemArray positions differ
            /// between the two tables. InSerialViewRow has no typed properties.
            /// </summary>
            public InSerialViewDataTable()
                : base("InSerialView", "ID", "ID:int,ImageName,Level,Serial,SubSerial,SubSerialEN,Remark,DisplayOrder:int,OutdoorId")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InSerialViewRow(builder);
            }
        }

        public partial class InSerialViewRow : db5RowBase
        {
            internal InSerialViewRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 分歧管类别
        /// </summary>
        public partial class BranchSortDataTable : db5TableBase<BranchSortRow>
        {
            /// <summary>
            /// Sort names in Chinese and English plus an int DisplayOrder; BranchSortRow has no
            /// typed properties.
            /// </summary>
            public BranchSortDataTable()
                : base("BranchSort", "ID", "ID:int,Level,Sort,SortCN,SortEN,ImageName,DisplayOrder:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BranchSortRow(builder);
            }
        }

        public partial class BranchSortRow : db5RowBase
        {
            internal BranchSortRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 模式转换器类别
        /// </summary>
        public partial class ModeConverterSortDataTable : db5TableBase<ModeConverterSortRow>
        {
            /// <summary>
            /// SplitCount and DisplayOrder are int, and unlike BranchSort there is no SortCN
            /// column.
            /// </summary>
            public ModeConverterSortDataTable()
                : base("ModeConverterSort", "ID", "ID:int,Level,Sort,SortEN,ImageName,SplitCount:int,DisplayOrder:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ModeConverterSortRow(builder);
            }
        }

        public partial class ModeConverterSortRow : db5RowBase
        {
            internal ModeConverterSortRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 房间类型及负荷指标
        /// </summary>
        public partial class RoomDataTable : db5TableBase<RoomRow>
        {
            /// <summary>
            /// CoolLoad, HeatLoad, WindLoad and MaxLoad are text columns, so their properties
            /// return strings; RoomId and SortNumber are int.
            /// </summary>
            public RoomDataTable()
                : base("Room", "ID", "ID:int,RoomId:int,Type_Chinese,Type_English,CoolLoad,HeatLoad,WindLoad,MaxLoad,Comment_Chinese,"
                + "Comment_English,SortNumber:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RoomRow(builder);
            }
        }

        public partial class RoomRow : db5RowBase
        {
            internal RoomRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public int RoomId { get { return Get<int>("RoomId"); } set { this["RoomId"] = value; } }
            public string Type_Chinese { get { return Get<string>("Type_Chinese"); } set { this["Type_Chinese"] = value; } }
            public string Type_English { get { return Get<string>("Type_English"); } set { this["Type_English"] = value; } }
            public string CoolLoad { get { return Get<string>("CoolLoad"); } set { this["CoolLoad"] = value; } }
            public string HeatLoad { get { return Get<string>("HeatLoad"); } set { this["HeatLoad"] = value; } }
            public string WindLoad { get { return Get<string>("WindLoad"); } set { this["WindLoad"] = value; } }
            public string MaxLoad { get { return Get<string>("MaxLoad"); } set { this["MaxLoad"] = value; } }
            public string Comment_Chinese { get { return Get<string>("Comment_Chinese"); } set { this["Comment_Chinese"] = value; } }
            public int SortNumber { get { return Get<int>("SortNumber"); } set { this["SortNumber"] = value; } }

            /// <summary>
            /// 同 RoomId（调用处两种写法都有）
            /// </summary>
            public int RoomID
            {
                // RoomID and RoomId read and write the same column, so a DBNull throws from either
                // name.
                get { return RoomId; }
                set { RoomId = value; }
            }
        }

        /// <summary>
        /// 建筑类型
        /// </summary>
        public partial class BuildingTypeDataTable : db5TableBase<BuildingTypeRow>
        {
            /// <summary>
            /// Display_Order and BuildingType_ID are int, and BuildingType_ID is a column separate
            /// from the key ID.
            /// </summary>
            public BuildingTypeDataTable()
                : base("BuildingType", "ID", "ID:int,BuildingType_Ch,Remark,BuildingType_En,Display_Order:int,BuildingType_ID:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BuildingTypeRow(builder);
            }
        }

        public partial class BuildingTypeRow : db5RowBase
        {
            internal BuildingTypeRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public string BuildingType_Ch { get { return Get<string>("BuildingType_Ch"); } set { this["BuildingType_Ch"] = value; } }
            public string Remark { get { return Get<string>("Remark"); } set { this["Remark"] = value; } }
            public string BuildingType_En { get { return Get<string>("BuildingType_En"); } set { this["BuildingType_En"] = value; } }
            public int Display_Order { get { return Get<int>("Display_Order"); } set { this["Display_Order"] = value; } }
            public int BuildingType_ID { get { return Get<int>("BuildingType_ID"); } set { this["BuildingType_ID"] = value; } }
        }

        /// <summary>
        /// 设计工况范围
        /// </summary>
        public partial class DesignConditionDataTable : db5TableBase<DesignConditionRow>
        {
            /// <summary>
            /// IsCooling and FuncType are int, while the temperatures and humidities are text;
            /// OutWBT and InWBT have no property and are read by name.
            /// </summary>
            public DesignConditionDataTable()
                : base("DesignCondition", "ID", "ID:int,IsCooling:int,OutDBT,OutWBT,InDBT,InWBT,InRelativeHumidity,FuncType:int,OutRelativeHumidity")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DesignConditionRow(builder);
            }
        }

        public partial class DesignConditionRow : db5RowBase
        {
            internal DesignConditionRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int IsCooling { get { return Get<int>("IsCooling"); } set { this["IsCooling"] = value; } }
            public string OutDBT { get { return Get<string>("OutDBT"); } set { this["OutDBT"] = value; } }
            public string InDBT { get { return Get<string>("InDBT"); } set { this["InDBT"] = value; } }
            public string InRelativeHumidity { get { return Get<string>("InRelativeHumidity"); } set { this["InRelativeHumidity"] = value; } }
            public int FuncType { get { return Get<int>("FuncType"); } set { this["FuncType"] = value; } }
            public string OutRelativeHumidity { get { return Get<string>("OutRelativeHumidity"); } set { this["OutRelativeHumidity"] = value; } }
        }

        /// <summary>
        /// 房间类型推荐的室内机系列
        /// </summary>
        public partial class IdusRecommendDataTable : db5TableBase<IdusRecommendRow>
        {
            /// <summary>
            /// DisPlay is short (Int16) and has no property, so it is read through the indexer as a
            /// boxed short.
            /// </summary>
            public IdusRecommendDataTable()
                : base("IdusRecommend", "ID", "ID:int,AreaId:int,RoomId:int,IndoorSerialId:int,DisPlay:short")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdusRecommendRow(builder);
            }
        }

        public partial class IdusRecommendRow : db5RowBase
        {
            internal IdusRecommendRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// IdusRecommendRow exposes every column except DisPlay.
            /// </summary>
            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public int AreaId { get { return Get<int>("AreaId"); } set { this["AreaId"] = value; } }
            public int RoomId { get { return Get<int>("RoomId"); } set { this["RoomId"] = value; } }
            public int IndoorSerialId { get { return Get<int>("IndoorSerialId"); } set { this["IndoorSerialId"] = value; } }
        }

        /// <summary>
        /// 室内机静压选项
        /// </summary>
        public partial class IdusPressureDataTable : db5TableBase<IdusPressureRow>
        {
            /// <summary>
            /// DisPlay is int here, unlike the short DisPlay of IdusRecommend, and IsNewWind is
            /// bool.
            /// </summary>
            public IdusPressureDataTable()
                : base("IdusPressure", "ID", "ID:int,DisPlay:int,IndoorSerialId:int,Description,IsNewWind:bool")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdusPressureRow(builder);
            }
        }

        public partial class IdusPressureRow : db5RowBase
        {
            internal IdusPressureRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public int DisPlay { get { return Get<int>("DisPlay"); } set { this["DisPlay"] = value; } }
            public int IndoorSerialId { get { return Get<int>("IndoorSerialId"); } set { this["IndoorSerialId"] = value; } }
            public bool IsNewWind { get { return Get<bool>("IsNewWind"); } set { this["IsNewWind"] = value; } }

            /// <summary>
            /// 同 ID（调用处两种写法都有）
            /// </summary>
            public int Id
            {
                // Id simply forwards to ID, so both names read and write the one key column.
                get { return ID; }
                set { ID = value; }
            }
        }

        /// <summary>
        /// 室内机静压选项明细
        /// </summary>
        public partial class IdusPressureItemDataTable : db5TableBase<IdusPressureItemRow>
        {
            /// <summary>
            /// Desctiption keeps this spelling because columns are found by name. CapacityMin,
            /// CapacityMax and DefaultPressure are int.
            /// </summary>
            public IdusPressureItemDataTable()
                : base("IdusPressureItem", "ID", "ID:int,IdusPressureId:int,Model,DefaultPressure:int,Pressure_Optional,CapacityMin:int,Desctiption,"
                + "CapacityMax:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdusPressureItemRow(builder);
            }
        }

        public partial class IdusPressureItemRow : db5RowBase
        {
            internal IdusPressureItemRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// IdusPressureItemRow exposes every column except Desctiption.
            /// </summary>
            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public int IdusPressureId { get { return Get<int>("IdusPressureId"); } set { this["IdusPressureId"] = value; } }
            public string Model { get { return Get<string>("Model"); } set { this["Model"] = value; } }
            public int DefaultPressure { get { return Get<int>("DefaultPressure"); } set { this["DefaultPressure"] = value; } }
            public string Pressure_Optional { get { return Get<string>("Pressure_Optional"); } set { this["Pressure_Optional"] = value; } }
            public int CapacityMin { get { return Get<int>("CapacityMin"); } set { this["CapacityMin"] = value; } }
            public int CapacityMax { get { return Get<int>("CapacityMax"); } set { this["CapacityMax"] = value; } }
        }

        /// <summary>
        /// 新风机静压
        /// </summary>
        public partial class NewWindPressureDataTable : db5TableBase<NewWindPressureRow>
        {
            /// <summary>
            /// Type is int and IsRecommend bool; the pressure options and the parameters are text.
            /// </summary>
            public NewWindPressureDataTable()
                : base("NewWindPressure", "ID", "ID:int,Model,AreaId:int,Pressure_Optional,Parameter,Type:int,IsRecommend:bool")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NewWindPressureRow(builder);
            }
        }

        public partial class NewWindPressureRow : db5RowBase
        {
            internal NewWindPressureRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string Model { get { return Get<string>("Model"); } set { this["Model"] = value; } }
            public int AreaId { get { return Get<int>("AreaId"); } set { this["AreaId"] = value; } }
            public bool IsRecommend { get { return Get<bool>("IsRecommend"); } set { this["IsRecommend"] = value; } }
        }

        /// <summary>
        /// 分歧管型号
        /// </summary>
        public partial class BranchModelDataTable : db5TableBase<BranchModelRow>
        {
            /// <summary>
            /// LoadMin and LoadMax are text, so they compare as strings unless converted:
            /// ordinally, "10" sorts before "9".
            /// </summary>
            public BranchModelDataTable()
                : base("BranchModel", "ID", "ID:int,AreaID:int,BranchModel,LoadMin,LoadMax,Type")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BranchModelRow(builder);
            }
        }

        public partial class BranchModelRow : db5RowBase
        {
            internal BranchModelRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int AreaID { get { return Get<int>("AreaID"); } set { this["AreaID"] = value; } }
            public string BranchModel { get { return Get<string>("BranchModel"); } set { this["BranchModel"] = value; } }
            public string LoadMin { get { return Get<string>("LoadMin"); } set { this["LoadMin"] = value; } }
            public string LoadMax { get { return Get<string>("LoadMax"); } set { this["LoadMax"] = value; } }
            public string Type { get { return Get<string>("Type"); } set { this["Type"] = value; } }
        }

        /// <summary>
        /// 室外机静压
        /// </summary>
        public partial class OdusPressureDataTable : db5TableBase<OdusPressureRow>
        {
            /// <summary>
            /// Outdoor_ID is int and IsRecommend bool; only OdusModel has a typed property.
            /// </summary>
            public OdusPressureDataTable()
                : base("OdusPressure", "ID", "ID:int,Outdoor_ID:int,Series,OdusModel,Pressure_Optional,Description,IsRecommend:bool")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OdusPressureRow(builder);
            }
        }

        public partial class OdusPressureRow : db5RowBase
        {
            internal OdusPressureRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string OdusModel { get { return Get<string>("OdusModel"); } set { this["OdusModel"] = value; } }
        }

        /// <summary>
        /// 室外机系列推荐
        /// </summary>
        public partial class OdusSeriesRecommendDataTable : db5TableBase<OdusSeriesRecommendRow>
        {
            /// <summary>
            /// BuildingTypeID is a text column, while FuncType and AreaId are int.
            /// </summary>
            public OdusSeriesRecommendDataTable()
                : base("OdusSeriesRecommend", "ID", "ID:int,BuildingTypeID,FuncType:int,AreaId:int,Model,IsRecommend:bool")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OdusSeriesRecommendRow(builder);
            }
        }

        public partial class OdusSeriesRecommendRow : db5RowBase
        {
            internal OdusSeriesRecommendRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int FuncType { get { return Get<int>("FuncType"); } set { this["FuncType"] = value; } }
            public int AreaId { get { return Get<int>("AreaId"); } set { this["AreaId"] = value; } }
        }

        /// <summary>
        /// 室内外机推荐
        /// </summary>
        public partial class OdusRecommendDataTable : db5TableBase<OdusRecommendRow>
        {
            /// <summary>
            /// Each row pairs an indoor name with an outdoor name for one area, with a bool
            /// IsRecommend.
            /// </summary>
            public OdusRecommendDataTable()
                : base("OdusRecommend", "ID", "ID:int,AreaId:int,IdusName,OdusName,IsRecommend:bool")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OdusRecommendRow(builder);
            }
        }

        public partial class OdusRecommendRow : db5RowBase
        {
            internal OdusRecommendRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int AreaId { get { return Get<int>("AreaId"); } set { this["AreaId"] = value; } }
            public string IdusName { get { return Get<string>("IdusName"); } set { this["IdusName"] = value; } }
            public bool IsRecommend { get { return Get<bool>("IsRecommend"); } set { this["IsRecommend"] = value; } }
        }

        /// <summary>
        /// 公英制换算
        /// </summary>
        public partial class ImperialUnitDataTable : db5TableBase<ImperialUnitRow>
        {
            /// <summary>
            /// metric is double and imperial is text; ImperialUnitRow has no typed properties.
            /// </summary>
            public ImperialUnitDataTable()
                : base("ImperialUnit", "ID", "ID:int,metric:double,imperial,Type:int,AreaId:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ImperialUnitRow(builder);
            }
        }

        public partial class ImperialUnitRow : db5RowBase
        {
            internal ImperialUnitRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 室内机总电流对应的断路器及线径
        /// </summary>
        public partial class IdusCapacityDataTable : db5TableBase<IdusCapacityRow>
        {
            /// <summary>
            /// The range and section columns are double, which lets IdusCapacityHelper compare
            /// MinCapacity and MaxCapacity with a double total directly; Type is double too.
            /// </summary>
            public IdusCapacityDataTable()
                : base("IdusCapacity", "ID", "ID:int,Area_ID:int,MaxCapacity:double,IdusCapacity:double,MinCapacity:double,"
                + "ConductingSectional:double,GroundSectional:double,Type:double")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdusCapacityRow(builder);
            }
        }

        public partial class IdusCapacityRow : db5RowBase
        {
            internal IdusCapacityRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Area_ID { get { return Get<int>("Area_ID"); } set { this["Area_ID"] = value; } }
            public double MaxCapacity { get { return Get<double>("MaxCapacity"); } set { this["MaxCapacity"] = value; } }
            public double IdusCapacity { get { return Get<double>("IdusCapacity"); } set { this["IdusCapacity"] = value; } }
            public double MinCapacity { get { return Get<double>("MinCapacity"); } set { this["MinCapacity"] = value; } }
            public double ConductingSectional { get { return Get<double>("ConductingSectional"); } set { this["ConductingSectional"] = value; } }
            public double GroundSectional { get { return Get<double>("GroundSectional"); } set { this["GroundSectional"] = value; } }
        }

        /// <summary>
        /// 制冷温度修正系数
        /// </summary>
        public partial class CoolingCoefficientDataTable : db5TableBase<CoolingCoefficientRow>
        {
            /// <summary>
            /// Two double lookup columns come first, followed by fifteen double columns, InDBT_20
            /// through InDBT_34, one for each whole number in that range.
            /// </summary>
            public CoolingCoefficientDataTable()
                : base("CoolingCoefficient", "ID", "ID:int,I_RelHumid:double,Odoor_DBT:double,InDBT_20:double,InDBT_21:double,InDBT_22:double,"
                + "InDBT_23:double,InDBT_24:double,InDBT_25:double,InDBT_26:double,InDBT_27:double,InDBT_28:double,"
                + "InDBT_29:double,InDBT_30:double,InDBT_31:double,InDBT_32:double,InDBT_33:double,InDBT_34:double")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CoolingCoefficientRow(builder);
            }
        }

        public partial class CoolingCoefficientRow : db5RowBase
        {
            internal CoolingCoefficientRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Each InDBT_n property maps to the column of the same name. A number outside 20 to 34
            /// has no property, and a name built for the indexer, such as "InDBT_35", throws
            /// ArgumentException.
            /// </summary>
            public double I_RelHumid { get { return Get<double>("I_RelHumid"); } set { this["I_RelHumid"] = value; } }
            public double Odoor_DBT { get { return Get<double>("Odoor_DBT"); } set { this["Odoor_DBT"] = value; } }
            public double InDBT_20 { get { return Get<double>("InDBT_20"); } set { this["InDBT_20"] = value; } }
            public double InDBT_21 { get { return Get<double>("InDBT_21"); } set { this["InDBT_21"] = value; } }
            public double InDBT_22 { get { return Get<double>("InDBT_22"); } set { this["InDBT_22"] = value; } }
            public double InDBT_23 { get { return Get<double>("InDBT_23"); } set { this["InDBT_23"] = value; } }
            public double InDBT_24 { get { return Get<double>("InDBT_24"); } set { this["InDBT_24"] = value; } }
            public double InDBT_25 { get { return Get<double>("InDBT_25"); } set { this["InDBT_25"] = value; } }
            public double InDBT_26 { get { return Get<double>("InDBT_26"); } set { this["InDBT_26"] = value; } }
            public double InDBT_27 { get { return Get<double>("InDBT_27"); } set { this["InDBT_27"] = value; } }
            public double InDBT_28 { get { return Get<double>("InDBT_28"); } set { this["InDBT_28"] = value; } }
            public double InDBT_29 { get { return Get<double>("InDBT_29"); } set { this["InDBT_29"] = value; } }
            public double InDBT_30 { get { return Get<double>("InDBT_30"); } set { this["InDBT_30"] = value; } }
            public double InDBT_31 { get { return Get<double>("InDBT_31"); } set { this["InDBT_31"] = value; } }
            public double InDBT_32 { get { return Get<double>("InDBT_32"); } set { this["InDBT_32"] = value; } }
            public double InDBT_33 { get { return Get<double>("InDBT_33"); } set { this["InDBT_33"] = value; } }
            public double InDBT_34 { get { return Get<double>("InDBT_34"); } set { this["InDBT_34"] = value; } }
        }

        /// <summary>
        /// 制热温度修正系数
        /// </summary>
        public partial class HeatingCoefficientDataTable : db5TableBase<HeatingCoefficientRow>
        {
            /// <summary>
            /// Like CoolingCoefficient, but with O_RelHumid and nine columns, InDBT_16 through
            /// InDBT_24.
            /// </summary>
            public HeatingCoefficientDataTable()
                : base("HeatingCoefficient", "ID", "ID:int,O_RelHumid:double,Odoor_DBT:double,InDBT_16:double,InDBT_17:double,InDBT_18:double,"
                + "InDBT_19:double,InDBT_20:double,InDBT_21:double,InDBT_22:double,InDBT_23:double,InDBT_24:double")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HeatingCoefficientRow(builder);
            }
        }

        public partial class HeatingCoefficientRow : db5RowBase
        {
            internal HeatingCoefficientRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public double O_RelHumid { get { return Get<double>("O_RelHumid"); } set { this["O_RelHumid"] = value; } }
            public double Odoor_DBT { get { return Get<double>("Odoor_DBT"); } set { this["Odoor_DBT"] = value; } }
            public double InDBT_16 { get { return Get<double>("InDBT_16"); } set { this["InDBT_16"] = value; } }
            public double InDBT_17 { get { return Get<double>("InDBT_17"); } set { this["InDBT_17"] = value; } }
            public double InDBT_18 { get { return Get<double>("InDBT_18"); } set { this["InDBT_18"] = value; } }
            public double InDBT_19 { get { return Get<double>("InDBT_19"); } set { this["InDBT_19"] = value; } }
            public double InDBT_20 { get { return Get<double>("InDBT_20"); } set { this["InDBT_20"] = value; } }
            public double InDBT_21 { get { return Get<double>("InDBT_21"); } set { this["InDBT_21"] = value; } }
            public double InDBT_22 { get { return Get<double>("InDBT_22"); } set { this["InDBT_22"] = value; } }
            public double InDBT_23 { get { return Get<double>("InDBT_23"); } set { this["InDBT_23"] = value; } }
            public double InDBT_24 { get { return Get<double>("InDBT_24"); } set { this["InDBT_24"] = value; } }
        }

        /// <summary>
        /// 制冷配比修正系数
        /// </summary>
        public partial class CoolingMatchCoefficientDataTable : db5TableBase<CoolingMatchCoefficientRow>
        {
            /// <summary>
            /// RATION, TOUT, TIN, TC and PI are all double.
            /// </summary>
            public CoolingMatchCoefficientDataTable()
                : base("CoolingMatchCoefficient", "ID", "ID:int,RATION:double,TOUT:double,TIN:double,TC:double,PI:double")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CoolingMatchCoefficientRow(builder);
            }
        }

        public partial class CoolingMatchCoefficientRow : db5RowBase
        {
            internal CoolingMatchCoefficientRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Each property reads its column of the same name through Get&lt;double&gt;, so an
            /// empty cell throws StrongTypingException.
            /// </summary>
            public double RATION { get { return Get<double>("RATION"); } set { this["RATION"] = value; } }
            public double TOUT { get { return Get<double>("TOUT"); } set { this["TOUT"] = value; } }
            public double TIN { get { return Get<double>("TIN"); } set { this["TIN"] = value; } }
            public double TC { get { return Get<double>("TC"); } set { this["TC"] = value; } }
            public double PI { get { return Get<double>("PI"); } set { this["PI"] = value; } }
        }

        /// <summary>
        /// 制热配比修正系数
        /// </summary>
        public partial class HeatingMatchCoefficientDataTable : db5TableBase<HeatingMatchCoefficientRow>
        {
            /// <summary>
            /// RATION, DBT, WBT, INTEMP, TC and PI are all double.
            /// </summary>
            public HeatingMatchCoefficientDataTable()
                : base("HeatingMatchCoefficient", "ID", "ID:int,RATION:double,DBT:double,WBT:double,INTEMP:double,TC:double,PI:double")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HeatingMatchCoefficientRow(builder);
            }
        }

        public partial class HeatingMatchCoefficientRow : db5RowBase
        {
            internal HeatingMatchCoefficientRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public double RATION { get { return Get<double>("RATION"); } set { this["RATION"] = value; } }
            public double DBT { get { return Get<double>("DBT"); } set { this["DBT"] = value; } }
            public double WBT { get { return Get<double>("WBT"); } set { this["WBT"] = value; } }
            public double INTEMP { get { return Get<double>("INTEMP"); } set { this["INTEMP"] = value; } }
            public double TC { get { return Get<double>("TC"); } set { this["TC"] = value; } }
            public double PI { get { return Get<double>("PI"); } set { this["PI"] = value; } }
        }

        /// <summary>
        /// 制冷落差及配管长度修正系数
        /// </summary>
        public partial class CoolingFallHeightCoefficienDataTable : db5TableBase<CoolingFallHeightCoefficienRow>
        {
            /// <summary>
            /// Built from FallHeightColumns, the same string the heating table uses, so the two
            /// schemas always match.
            /// </summary>
            public CoolingFallHeightCoefficienDataTable()
                : base("CoolingFallHeightCoefficien", "ID", FallHeightColumns)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CoolingFallHeightCoefficienRow(builder);
            }
        }

        public partial class CoolingFallHeightCoefficienRow : db5RowBase
        {
            internal CoolingFallHeightCoefficienRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Property and column names differ: CAPACITY reads Capacity, FALLING_HEIGHT reads
            /// FallHeight and PIPE_LENGTH reads PipeLength. Renaming a column means changing both
            /// strings in the property.
            /// </summary>
            public double CAPACITY { get { return Get<double>("Capacity"); } set { this["Capacity"] = value; } }
            /// <summary>
            /// FallHeight and PipeLength are int columns, unlike the double Capacity and
            /// Coefficien.
            /// </summary>
            public int FALLING_HEIGHT { get { return Get<int>("FallHeight"); } set { this["FallHeight"] = value; } }
            public int PIPE_LENGTH { get { return Get<int>("PipeLength"); } set { this["PipeLength"] = value; } }
            public double Coefficien { get { return Get<double>("Coefficien"); } set { this["Coefficien"] = value; } }
        }

        /// <summary>
        /// 制热落差及配管长度修正系数
        /// </summary>
        public partial class HeatingFallHeightCoefficienDataTable : db5TableBase<HeatingFallHeightCoefficienRow>
        {
            /// <summary>
            /// Uses the same FallHeightColumns and the same property-to-column mapping as the
            /// cooling table.
            /// </summary>
            public HeatingFallHeightCoefficienDataTable()
                : base("HeatingFallHeightCoefficien", "ID", FallHeightColumns)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HeatingFallHeightCoefficienRow(builder);
            }
        }

        public partial class HeatingFallHeightCoefficienRow : db5RowBase
        {
            internal HeatingFallHeightCoefficienRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public double CAPACITY { get { return Get<double>("Capacity"); } set { this["Capacity"] = value; } }
            public int FALLING_HEIGHT { get { return Get<int>("FallHeight"); } set { this["FallHeight"] = value; } }
            public int PIPE_LENGTH { get { return Get<int>("PipeLength"); } set { this["PipeLength"] = value; } }
            public double Coefficien { get { return Get<double>("Coefficien"); } set { this["Coefficien"] = value; } }
        }

        /// <summary>
        /// 结霜修正系数
        /// </summary>
        public partial class FrostingCoefficientDataTable : db5TableBase<FrostingCoefficientRow>
        {
            /// <summary>
            /// Each row holds one double coefficient for one double OutDBT value.
            /// </summary>
            public FrostingCoefficientDataTable()
                : base("FrostingCoefficient", "ID", "ID:int,OutDBT:double,Coefficient:double")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FrostingCoefficientRow(builder);
            }
        }

        public partial class FrostingCoefficientRow : db5RowBase
        {
            internal FrostingCoefficientRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// FrostingCoefficientRow exposes every column except ID.
            /// </summary>
            public double OutDBT { get { return Get<double>("OutDBT"); } set { this["OutDBT"] = value; } }
            public double Coefficient { get { return Get<double>("Coefficient"); } set { this["Coefficient"] = value; } }
        }

        /// <summary>
        /// 冷媒追加量计算参数
        /// </summary>
        public partial class CalculateParameterDataTable : db5TableBase<CalculateParameterRow>
        {
            /// <summary>
            /// Every column after ID is text, including the range bounds, so numeric comparisons
            /// need a conversion first.
            /// </summary>
            public CalculateParameterDataTable()
                : base("CalculateParameter", "ID", "ID:int,ParaValue,OtherParaValue,ParaRangeMin,ParaRangeMax,OtherMin,OtherMax,ParaType,CalculateValue,"
                + "ParaValue_1")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CalculateParameterRow(builder);
            }
        }

        public partial class CalculateParameterRow : db5RowBase
        {
            internal CalculateParameterRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 室外机导入的图片名
        /// </summary>
        public partial class OdusImportParameterDataTable : db5TableBase<OdusImportParameterRow>
        {
            /// <summary>
            /// Maps an outdoor name to a picture name, both as text.
            /// </summary>
            public OdusImportParameterDataTable()
                : base("OdusImportParameter", "ID", "ID:int,OdusName,PictureName")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OdusImportParameterRow(builder);
            }
        }

        public partial class OdusImportParameterRow : db5RowBase
        {
            internal OdusImportParameterRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// OdusImportParameterRow exposes every column except ID.
            /// </summary>
            public string OdusName { get { return Get<string>("OdusName"); } set { this["OdusName"] = value; } }
            public string PictureName { get { return Get<string>("PictureName"); } set { this["PictureName"] = value; } }
        }

        /// <summary>
        /// 室外机系列对应的室内机区分
        /// </summary>
        public partial class IdusRClassDataTable : db5TableBase<IdusRClassRow>
        {
            /// <summary>
            /// Pairs an outdoor series with an indoor class, both as text.
            /// </summary>
            public IdusRClassDataTable()
                : base("IdusRClass", "ID", "ID:int,OdusSeries,IdusClass")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdusRClassRow(builder);
            }
        }

        public partial class IdusRClassRow : db5RowBase
        {
            internal IdusRClassRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string OdusSeries { get { return Get<string>("OdusSeries"); } set { this["OdusSeries"] = value; } }
            public string IdusClass { get { return Get<string>("IdusClass"); } set { this["IdusClass"] = value; } }
        }

        /// <summary>
        /// 室内机修正视图
        /// </summary>
        public partial class IdusmodifyViewDataTable : db5TableBase<IdusmodifyViewRow>
        {
            /// <summary>
            /// Passing null as key gives this table no primary key and no auto-increment, so
            /// duplicate rows are allowed and Rows.Find cannot be used. The four temperatures and
            /// InName are float (Single).
            /// </summary>
            public IdusmodifyViewDataTable()
                : base("IdusmodifyView", null, "InWBT:float,InDBT:float,OutDBT:float,OutWBT:float,InName:float,TypeName,OutSeries,Type:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdusmodifyViewRow(builder);
            }
        }

        public partial class IdusmodifyViewRow : db5RowBase
        {
            internal IdusmodifyViewRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Get&lt;float&gt; unboxes to Single, matching the :float columns; reading any of them
            /// as Get&lt;double&gt; would throw InvalidCastException.
            /// </summary>
            public float InWBT { get { return Get<float>("InWBT"); } set { this["InWBT"] = value; } }
            public float InDBT { get { return Get<float>("InDBT"); } set { this["InDBT"] = value; } }
            public float OutDBT { get { return Get<float>("OutDBT"); } set { this["OutDBT"] = value; } }
            public float OutWBT { get { return Get<float>("OutWBT"); } set { this["OutWBT"] = value; } }
            public float InName { get { return Get<float>("InName"); } set { this["InName"] = value; } }
            public string TypeName { get { return Get<string>("TypeName"); } set { this["TypeName"] = value; } }
            public string OutSeries { get { return Get<string>("OutSeries"); } set { this["OutSeries"] = value; } }
            public int Type { get { return Get<int>("Type"); } set { this["Type"] = value; } }
        }

        /// <summary>
        /// 室外机容量
        /// </summary>
        public partial class OdusCapacityDataTable : db5TableBase<OdusCapacityRow>
        {
            /// <summary>
            /// Only the ID column exists; any other field must be added to this string before rows
            /// can hold it.
            /// </summary>
            public OdusCapacityDataTable()
                : base("OdusCapacity", "ID", "ID:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OdusCapacityRow(builder);
            }
        }

        public partial class OdusCapacityRow : db5RowBase
        {
            internal OdusCapacityRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 修正排序号
        /// </summary>
        public partial class modifyIDDataTable : db5TableBase<modifyIDRow>
        {
            /// <summary>
            /// SortID is int; OutSeries and TypeName are text.
            /// </summary>
            public modifyIDDataTable()
                : base("modifyID", "ID", "ID:int,OutSeries,TypeName,SortID:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new modifyIDRow(builder);
            }
        }

        public partial class modifyIDRow : db5RowBase
        {
            internal modifyIDRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// modifyIDRow exposes every column except ID.
            /// </summary>
            public string OutSeries { get { return Get<string>("OutSeries"); } set { this["OutSeries"] = value; } }
            public string TypeName { get { return Get<string>("TypeName"); } set { this["TypeName"] = value; } }
            public int SortID { get { return Get<int>("SortID"); } set { this["SortID"] = value; } }
        }

        /// <summary>
        /// 室外机修正率
        /// </summary>
        public partial class odusmodifyDataTable : db5TableBase<odusmodifyRow>
        {
            /// <summary>
            /// Type and OutName are int; the temperatures, Capacity and Q are double.
            /// </summary>
            public odusmodifyDataTable()
                : base("odusmodify", "ID", "ID:int,Type:int,OutName:int,InTemp:double,OutTemp:double,Capacity:double,Q:double")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new odusmodifyRow(builder);
            }
        }

        public partial class odusmodifyRow : db5RowBase
        {
            internal odusmodifyRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Type { get { return Get<int>("Type"); } set { this["Type"] = value; } }
            public int OutName { get { return Get<int>("OutName"); } set { this["OutName"] = value; } }
            public double InTemp { get { return Get<double>("InTemp"); } set { this["InTemp"] = value; } }
            public double OutTemp { get { return Get<double>("OutTemp"); } set { this["OutTemp"] = value; } }
            public double Capacity { get { return Get<double>("Capacity"); } set { this["Capacity"] = value; } }
            public double Q { get { return Get<double>("Q"); } set { this["Q"] = value; } }
        }

        /// <summary>
        /// 室内机附件（线控器、遥控器）
        /// </summary>
        public partial class AccessoryDataTable : db5TableBase<AccessoryRow>
        {
            /// <summary>
            /// AreaId and IsFan are short (Int16), matching the short values AccessoryHelper
            /// compares them with; the remaining columns are text.
            /// </summary>
            public AccessoryDataTable()
                : base("Accessory", "ID", "ID:int,AreaId:short,Model,IsFan:short,XK,YK,JS,BPLX,BPXH")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccessoryRow(builder);
            }
        }

        public partial class AccessoryRow : db5RowBase
        {
            internal AccessoryRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Get&lt;short&gt; unboxes to Int16, so reading AreaId through Get&lt;int&gt; would
            /// throw InvalidCastException.
            /// </summary>
            public short AreaId { get { return Get<short>("AreaId"); } set { this["AreaId"] = value; } }
            public string Model { get { return Get<string>("Model"); } set { this["Model"] = value; } }
            public short IsFan { get { return Get<short>("IsFan"); } set { this["IsFan"] = value; } }
            public string XK { get { return Get<string>("XK"); } set { this["XK"] = value; } }
            public string YK { get { return Get<string>("YK"); } set { this["YK"] = value; } }
            public string JS { get { return Get<string>("JS"); } set { this["JS"] = value; } }
            public string BPLX { get { return Get<string>("BPLX"); } set { this["BPLX"] = value; } }
            public string BPXH { get { return Get<string>("BPXH"); } set { this["BPXH"] = value; } }
        }

        /// <summary>
        /// 集中控制器
        /// </summary>
        public partial class CentralControlDataTable : db5TableBase<CentralControlRow>
        {
            /// <summary>
            /// Region and AreaId are int. CentralControHelper filters on Region, and on AreaId
            /// together with either name column.
            /// </summary>
            public CentralControlDataTable()
                : base("CentralControl", "ID", "ID:int,ControlNameCN,ControlNameEN,ControlModel,RemarkCN,RemarkEN,Region:int,AreaId:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CentralControlRow(builder);
            }
        }

        public partial class CentralControlRow : db5RowBase
        {
            internal CentralControlRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// CentralControlRow exposes every column of its table, so no indexer access is needed.
            /// </summary>
            public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
            public string ControlNameCN { get { return Get<string>("ControlNameCN"); } set { this["ControlNameCN"] = value; } }
            public string ControlNameEN { get { return Get<string>("ControlNameEN"); } set { this["ControlNameEN"] = value; } }
            public string ControlModel { get { return Get<string>("ControlModel"); } set { this["ControlModel"] = value; } }
            public string RemarkCN { get { return Get<string>("RemarkCN"); } set { this["RemarkCN"] = value; } }
            public string RemarkEN { get { return Get<string>("RemarkEN"); } set { this["RemarkEN"] = value; } }
            public int Region { get { return Get<int>("Region"); } set { this["Region"] = value; } }
            public int AreaId { get { return Get<int>("AreaId"); } set { this["AreaId"] = value; } }
        }

        /// <summary>
        /// 参数表属性设置
        /// </summary>
        public partial class AttibuteSetingDataTable : db5TableBase<AttibuteSetingRow>
        {
            /// <summary>
            /// Type, SortNumber and TransType are int and IsMetric is bool; AttibuteSetingHelper
            /// casts its double type to int before inserting.
            /// </summary>
            public AttibuteSetingDataTable()
                : base("AttibuteSeting", "ID", "ID:int,AttributeName,AttributeZH,AttributeEN,Type:int,IsMetric:bool,SortNumber:int,TransType:int,"
                + "SplitString")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AttibuteSetingRow(builder);
            }
        }

        public partial class AttibuteSetingRow : db5RowBase
        {
            internal AttibuteSetingRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 室外机配管尺寸
        /// </summary>
        public partial class OdusTubeTieDataTable : db5TableBase<OdusTubeTieRow>
        {
            /// <summary>
            /// The three diameters are text here, while the matching columns in IdusBranchTubeTie
            /// are float.
            /// </summary>
            public OdusTubeTieDataTable()
                : base("OdusTubeTie", "ID", "ID:int,OutdoorModel,LTubeDiameter,GTubeDiameter1,GTubeDiameter2,AreaId:int,Type:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OdusTubeTieRow(builder);
            }
        }

        public partial class OdusTubeTieRow : db5RowBase
        {
            internal OdusTubeTieRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// 室内机及分歧管配管尺寸
        /// </summary>
        public partial class IdusBranchTubeTieDataTable : db5TableBase<IdusBranchTubeTieRow>
        {
            /// <summary>
            /// All energy bounds and diameters are float (Single), matching the float parameters of
            /// IdusBranchTubeTieHelper.Add.
            /// </summary>
            public IdusBranchTubeTieDataTable()
                : base("IdusBranchTubeTie", "ID", "ID:int,MinEnergy:float,MaxEnergy:float,LTubeDiameter:float,GTubeDiameter1:float,GTubeDiameter2:float,"
                + "AreaId:int,Type:int")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdusBranchTubeTieRow(builder);
            }
        }

        public partial class IdusBranchTubeTieRow : db5RowBase
        {
            internal IdusBranchTubeTieRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        #region 只在 using 别名中出现的行类型（NPOIHelper.cs），没有对应的表

        /// <summary>
        /// None of the three row classes below has a table in this dataset. Their constructors are
        /// internal, and no NewRowFromBuilder here returns them, so this code never creates an
        /// instance.
        /// </summary>
        public class controllerRow : db5RowBase
        {
            internal controllerRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// Like controllerRow, no table here builds this row class.
        /// </summary>
        public class USRTRow : db5RowBase
        {
            internal USRTRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        /// <summary>
        /// Like controllerRow, no table here builds this row class.
        /// </summary>
        public class PublicRow : db5RowBase
        {
            internal PublicRow(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        #endregion
    }
}
