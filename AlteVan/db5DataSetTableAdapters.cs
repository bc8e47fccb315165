/*
 * Builds and runs SQL against a SQLite database through one generic base adapter that every table
 * adapter below derives from. A static instance of each typed table supplies the table name,
 * column list and key, so SQL text is generated from the table's structure instead of being
 * written per table. Reads go through Fill, which adds an optional WHERE/ORDER BY tail and loads a
 * fresh table. Single statements go through Execute, positional inserts through InsertValues, and
 * write-back by row state through Update. Every call opens and disposes its own connection, so no
 * connection or transaction is shared between calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace AlteVan.db5DataSetTableAdapters
{
    /// <summary>
    /// db5 表适配器的公共部分（手写，替代丢失的 db5DataSet.xsd 生成代码）。
    /// 连接串取自 Settings.db5ConnectionString（SQLite 文件），每次调用时新建并打开连接、调用结束即关闭；
    /// 构造时不访问数据库。查询的列清单就是对应强类型表的列，GetData 每次返回一张新表。
    /// </summary>
    public abstract class db5TableAdapterBase<TTable> : Component where TTable : DataTable, new()
    {
        /// <summary>
        /// 表结构：只用来取表名、主键和列名
        /// </summary>
        private static readonly TTable schema = new TTable();

        /// <summary>
        /// Only the first primary-key column is used, so a compound key is matched by its first
        /// column alone. Returns null when the typed table declares no key; InsertValues then
        /// treats every column as an insert column, and GetData adds no ordering. Because schema is
        /// a static field of a generic class, each TTable gets its own schema instance.
        /// </summary>
        private static string KeyColumn
        {
            get { return schema.PrimaryKey.Length > 0 ? schema.PrimaryKey[0].ColumnName : null; }
        }

        /// <summary>
        /// The connection string is read from the settings on every call, so a changed setting
        /// applies to the next query. The connection is returned closed, and callers open it only
        /// after building their command.
        /// </summary>
        private static SqliteConnection CreateConnection()
        {
            return new SqliteConnection(global::AlteVan.Properties.Settings.Default.db5ConnectionString);
        }

        /// <summary>
        /// 参数依次命名为 @p0、@p1…；null 写入 DBNull
        /// </summary>
        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // Parameter names follow the array index, so values[0] binds to @p0. Any SQL passed in
            // must number its markers in the same order as the arguments given with it.
            for (int i = 0; i < values.Length; i++)
            {
                // An empty nullable such as an int? with no value boxes to null, so it reaches
                // this line as null and is bound as SQL NULL through DBNull.Value.
                command.Parameters.Add(new SqliteParameter("@p" + i, values[i] ?? DBNull.Value));
            }
            return command;
        }

        /// <summary>
        /// 取全部行（按主键排序）
        /// </summary>
        public TTable GetData()
        {
            // Example: for a table keyed on ID the tail becomes ORDER BY [ID]. With no key the
            // tail is null, Fill appends nothing, and the database decides the row order.
            return Fill(KeyColumn == null ? null : "ORDER BY [" + KeyColumn + "]");
        }

        /// <summary>
        /// SELECT 表的全部列 FROM 表 + condition（WHERE/ORDER BY，参数为 @p0…）
        /// </summary>
        protected TTable Fill(string condition, params object[] values)
        {
            StringBuilder sql = new StringBuilder();
            // Columns are listed explicitly, in the typed table's column order, so the query
            // returns exactly the columns the typed table defines.
            foreach (DataColumn column in schema.Columns)
            {
                // The first column opens the statement with SELECT and each later one is prefixed
                // with a comma. Example: columns ID and Name give SELECT [ID], [Name].
                sql.Append(sql.Length == 0 ? "SELECT [" : ", [").Append(column.ColumnName).Append("]");
            }
            // The table name comes from the typed table, so it has to equal the SQLite table name
            // exactly.
            sql.Append(" FROM [").Append(schema.TableName).Append("]");
            // A null condition selects every row with no filter or ordering. The condition text is
            // inserted as it stands, and values reach it only through the @p markers bound from
            // the values argument.
            if (condition != null)
            {
                sql.Append(" ").Append(condition);
            }

            // A new table is built on each call, so a caller never sees rows from an earlier Fill.
            // Edits to the returned table stay in memory until the table or its rows are passed to
            // Update.
            TTable table = new TTable();
            using (SqliteConnection connection = CreateConnection())
            using (SqliteCommand command = CreateCommand(connection, sql.ToString(), values))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                // The connection must be open before the adapter fills. The using blocks dispose
                // the adapter, command and connection even when Fill throws, and in that case no
                // table is returned.
                connection.Open();
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// 执行一条 INSERT/UPDATE/DELETE，返回受影响的行数
        /// </summary>
        protected int Execute(string sql, params object[] values)
        {
            // Each statement runs on its own connection with no explicit transaction, so two
            // Execute calls are never applied together as one unit.
            using (SqliteConnection connection = CreateConnection())
            using (SqliteCommand command = CreateCommand(connection, sql, values))
            {
                connection.Open();
                // Returns the row count SQLite reports for the statement. Example: a DeleteById
                // whose ID matches no row returns 0 and does not throw.
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 新增一行：values 依次写入主键之后的各列（表的列顺序），其余列取数据库默认值
        /// </summary>
        protected int InsertValues(params object[] values)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder marks = new StringBuilder();
            // n counts both the values used and the non-key columns taken, so the k-th value
            // always pairs with the k-th non-key column and with marker @pk.
            int n = 0;
            foreach (DataColumn column in schema.Columns)
            {
                // The loop stops once every value has a column. A call with fewer values than
                // columns leaves the trailing columns out of the INSERT, and the database fills
                // them with their defaults.
                if (n == values.Length)
                {
                    break;
                }
                // The key column is skipped, so its value is never supplied by this INSERT.
                if (column.ColumnName != KeyColumn)
                {
                    names.Append(n == 0 ? "[" : ", [").Append(column.ColumnName).Append("]");
                    marks.Append(n == 0 ? "@p" : ", @p").Append(n);
                    n++;
                }
            }
            // Example: with columns ID, Name, Comment, Sort, InsertValues("a", null) yields INSERT
            // INTO [T] ([Name], [Comment]) VALUES (@p0, @p1). Comment is written as NULL and Sort
            // gets its default. A null argument is therefore written as NULL, not replaced by the
            // default.
            return Execute("INSERT INTO [" + schema.TableName + "] (" + names + ") VALUES (" + marks + ")", values);
        }

        /// <summary>
        /// 按行状态写回一行（新增/修改/删除），返回受影响的行数
        /// </summary>
        public int Update(DataRow dataRow)
        {
            // Wrapping the row in a one-element array selects the row-array overload, so only this
            // row is written, whatever state the other rows of its table are in.
            return Update(null, new DataRow[] { dataRow });
        }

        /// <summary>
        /// 按行状态写回整张表中有改动的行，返回受影响的行数
        /// </summary>
        public int Update(DataTable dataTable)
        {
            // Rows are handled by RowState: Added rows run the INSERT, Modified rows the UPDATE,
            // Deleted rows the DELETE, and Unchanged rows are skipped.
            return Update(dataTable, null);
        }

        /// <summary>
        /// 修改、删除按主键定位；修改/删除影响 0 行时 DataAdapter 抛出 DBConcurrencyException
        /// </summary>
        private int Update(DataTable dataTable, DataRow[] dataRows)
        {
            // All three commands come from this one connection, which the adapter uses for every
            // row it writes. The commands and the adapter are disposed together when the method
            // returns.
            using (SqliteConnection connection = CreateConnection())
            using (SqliteCommand insert = connection.CreateCommand())
            using (SqliteCommand update = connection.CreateCommand())
            using (SqliteCommand delete = connection.CreateCommand())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter())
            {
                StringBuilder names = new StringBuilder();
                StringBuilder marks = new StringBuilder();
                StringBuilder sets = new StringBuilder();
                // One pass over the columns builds the INSERT column list, its markers and the
                // UPDATE SET list together, so all three use the same marker for each column.
                foreach (DataColumn column in schema.Columns)
                {
                    if (column.ColumnName == KeyColumn)
                    {
                        continue;
                    }
                    // Markers are numbered by how many insert parameters exist so far, so skipping
                    // the key leaves no gap. Example: columns ID, Name, Value give @p0 for Name
                    // and @p1 for Value.
                    string mark = "@p" + insert.Parameters.Count;
                    string separator = names.Length == 0 ? "" : ", ";
                    names.Append(separator).Append("[").Append(column.ColumnName).Append("]");
                    marks.Append(separator).Append(mark);
                    sets.Append(separator).Append("[").Append(column.ColumnName).Append("] = ").Append(mark);
                    // Each parameter names its source column, so the adapter copies that column's
                    // current value from whichever row it is writing.
                    insert.Parameters.Add(new SqliteParameter(mark, DbTypeOf(column.DataType), column.ColumnName));
                    update.Parameters.Add(new SqliteParameter(mark, DbTypeOf(column.DataType), column.ColumnName));
                }
                // The key is bound from the row's Original version. An UPDATE therefore still
                // finds the stored row when the key was edited in memory, and a DELETE can read
                // the key of a row already marked Deleted, whose current values are unavailable.
                update.Parameters.Add(new SqliteParameter("@key", DbType.Int32, KeyColumn, DataRowVersion.Original));
                delete.Parameters.Add(new SqliteParameter("@key", DbType.Int32, KeyColumn, DataRowVersion.Original));
                insert.CommandText = "INSERT INTO [" + schema.TableName + "] (" + names + ") VALUES (" + marks + ")";
                // Example for the same columns: UPDATE [T] SET [Name] = @p0, [Value] = @p1 WHERE
                // [ID] = @key.
                update.CommandText = "UPDATE [" + schema.TableName + "] SET " + sets + " WHERE [" + KeyColumn + "] = @key";
                delete.CommandText = "DELETE FROM [" + schema.TableName + "] WHERE [" + KeyColumn + "] = @key";
                // With UpdatedRowSource set to None, nothing is read back into the row after a
                // command runs, so an inserted row keeps whatever key value it held in memory.
                insert.UpdatedRowSource = UpdateRowSource.None;
                update.UpdatedRowSource = UpdateRowSource.None;
                delete.UpdatedRowSource = UpdateRowSource.None;
                adapter.InsertCommand = insert;
                adapter.UpdateCommand = update;
                adapter.DeleteCommand = delete;

                // The connection is opened once for the whole batch. With a row array the adapter
                // writes only those rows; with a table it walks every changed row.
                connection.Open();
                // After each row is written successfully, the adapter accepts that row's changes,
                // so a later Update call does not write the same row again.
                return dataTable != null ? adapter.Update(dataTable) : adapter.Update(dataRows);
            }
        }

        /// <summary>
        /// Only int, short, double, float and bool get a matching DbType. Any other column type,
        /// string included, is declared as DbType.String.
        /// </summary>
        private static DbType DbTypeOf(Type type)
        {
            if (type == typeof(int))
            {
                return DbType.Int32;
            }
            if (type == typeof(short))
            {
                return DbType.Int16;
            }
            if (type == typeof(double))
            {
                return DbType.Double;
            }
            if (type == typeof(float))
            {
                return DbType.Single;
            }
            if (type == typeof(bool))
            {
                return DbType.Boolean;
            }
            return DbType.String;
        }
    }

    #region 室内机、室外机

    public partial class idusTableAdapter : db5TableAdapterBase<db5DataSet.idusDataTable>
    {
        /// <summary>
        /// Arguments are forwarded in the same order as the idus table's non-key columns, because
        /// InsertValues pairs them by position. Moving a parameter here writes its value into a
        /// different column.
        /// </summary>
        public int Insert(string Class, string SeriesName, string Refrigerant, string Name, string NameCN, string NameCustomer,
            double? FuncType, string Comment, string PDF_Name, double? CoolCap, double? HeatCap, string AiHeatPower,
            string AiHeat_Curr, string Fan_Power, string Fan_Curr, string WindVol, string WindVol_M, string WindVol_L,
            string StaSurPres, string AdjSurPres, string GPipe_Unit, string HighPressure, string GasPipeDia, string LiPipeDia,
            string DPipe_Unit, string DrPipeThickness, string DrPipeODia, string Length, string Width, string Height,
            string Weight, string Volt, double? Freq, double? Phases, double? PLineDia, double? PLineCount, string Breaker,
            string Noise, string Static_Pressure, string ConMethod, string _Anti_electric_shock_protect_type,
            string Drain_pipeDia, string Drain_pipeThic, string PacDim_W, string PacDim_D, string PacDim_H, string AddRefrigerant)
        {
            return InsertValues(Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name,
                CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L,
                StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia,
                Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure,
                ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant);
        }

        /// <summary>
        /// Returns 1 when a row with this ID was removed and 0 when none matched; a missing ID
        /// raises no exception.
        /// </summary>
        public int DeleteQueryByID(int ID)
        {
            return Execute("DELETE FROM [idus] WHERE [ID] = @p0", ID);
        }

        public int UpdateByID(string NameCustomer, int Original_ID)
        {
            return Execute("UPDATE [idus] SET [NameCustomer] = @p0 WHERE [ID] = @p1", NameCustomer, Original_ID);
        }
    }

    /// <summary>
    /// 英制室内机：所有值都按字符串存取
    /// </summary>
    public partial class idus_imTableAdapter : db5TableAdapterBase<db5DataSet.idus_imDataTable>
    {
        /// <summary>
        /// The parameter order matches the idus Insert exactly. Every value here, numeric ones
        /// included, is passed as a string and bound as text.
        /// </summary>
        public int Insert(string Class, string SeriesName, string Refrigerant, string Name, string NameCN, string NameCustomer,
            string FuncType, string Comment, string PDF_Name, string CoolCap, string HeatCap, string AiHeatPower,
            string AiHeat_Curr, string Fan_Power, string Fan_Curr, string WindVol, string WindVol_M, string WindVol_L,
            string StaSurPres, string AdjSurPres, string GPipe_Unit, string HighPressure, string GasPipeDia, string LiPipeDia,
            string DPipe_Unit, string DrPipeThickness, string DrPipeODia, string Length, string Width, string Height,
            string Weight, string Volt, string Freq, string Phases, string PLineDia, string PLineCount, string Breaker,
            string Noise, string Static_Pressure, string ConMethod, string _Anti_electric_shock_protect_type,
            string Drain_pipeDia, string Drain_pipeThic, string PacDim_W, string PacDim_D, string PacDim_H, string AddRefrigerant)
        {
            return InsertValues(Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name,
                CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L,
                StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia,
                Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure,
                ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant);
        }

        /// <summary>
        /// Only the idus_im table is touched by this delete.
        /// </summary>
        public int DeleteQueryByID(int ID)
        {
            return Execute("DELETE FROM [idus_im] WHERE [ID] = @p0", ID);
        }

        /// <summary>
        /// Same statement shape as the idus UpdateByID but on idus_im; a result of 0 means no row
        /// had that ID.
        /// </summary>
        public int UpdateById(string NameCustomer, int Original_ID)
        {
            return Execute("UPDATE [idus_im] SET [NameCustomer] = @p0 WHERE [ID] = @p1", NameCustomer, Original_ID);
        }
    }

    public partial class odusTableAdapter : db5TableAdapterBase<db5DataSet.odusDataTable>
    {
        /// <summary>
        /// 按系列名或型号名取行（调用处 GetodusByseriesName 两个参数传同一个值）
        /// </summary>
        public db5DataSet.odusDataTable GetDataByName(string SeriesName, string Name)
        {
            // A row matches when either column equals its argument. Example: GetDataByName("X",
            // "X") returns rows whose series is X together with rows whose model name is X,
            // ordered by ID.
            return Fill("WHERE [SeriesName] = @p0 OR [Name] = @p1 ORDER BY [ID]", SeriesName, Name);
        }

        /// <summary>
        /// Pressure_Min、Pressure_Max、SysTypeName 不在新增列中（取数据库默认值）
        /// </summary>
        public int Insert(string SeriesName, string Name, string NameCN, string Components, double? FuncType, string Pic_Name,
            string PDF_Name, double? Con_Boards, double? MaxIDUs, double? CoolCap, double? HeatCap, double? LtHtCap,
            string Refrigerant, double? RefVol, string Length, string Width, string Height, string GPipe_Unit,
            double? HPGasPipeDia, double? GasPipeDia, double? LiPipeDia, double? CtrlMode, double? Weight,
            double? RatedCoPower, double? RatedHtPower, double? LtHtRatedPow, string Climate, string Volt, double? Freq,
            double? Phases, double? RatedCoCurr, double? RatedHtCurr, double? LtHtRatedCurr, double? PLineDia,
            double? PLineCount, string Breaker, double? Noise, string Compressor, string Moisture_pro, string ConMethod,
            string DimInstall, string PacDim_W, string PacDim_D, string PacDim_H, string ModulesBranchName,
            string NameCustomer, double? FitTFA)
        {
            // The 47 values fill the first 47 non-key columns of odus in table order. Any later
            // columns are left out of the INSERT and take their database defaults.
            return InsertValues(SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs,
                CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia,
                LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases,
                RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro,
                ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA);
        }

        public int DeleteQueryByID(int ID)
        {
            // Returns how many odus rows were removed, 0 when the ID is not present.
            return Execute("DELETE FROM [odus] WHERE [ID] = @p0", ID);
        }

        public int UpdateByID(string NameCustomer, int Original_ID)
        {
            // Rewrites only NameCustomer on odus; @p1 selects the row by ID.
            return Execute("UPDATE [odus] SET [NameCustomer] = @p0 WHERE [ID] = @p1", NameCustomer, Original_ID);
        }
    }

    /// <summary>
    /// 英制室外机：所有值都按字符串存取，新增的参数顺序同 odus
    /// </summary>
    public partial class odus_imTableAdapter : db5TableAdapterBase<db5DataSet.odus_imDataTable>
    {
        public int Insert(string SeriesName, string Name, string NameCN, string Components, string FuncType, string Pic_Name,
            string PDF_Name, string Con_Boards, string MaxIDUs, string CoolCap, string HeatCap, string LtHtCap,
            string Refrigerant, string RefVol, string Length, string Width, string Height, string GPipe_Unit,
            string HPGasPipeDia, string GasPipeDia, string LiPipeDia, string CtrlMode, string Weight,
            string RatedCoPower, string RatedHtPower, string LtHtRatedPow, string Climate, string Volt, string Freq,
            string Phases, string RatedCoCurr, string RatedHtCurr, string LtHtRatedCurr, string PLineDia,
            string PLineCount, string Breaker, string Noise, string Compressor, string Moisture_pro, string ConMethod,
            string DimInstall, string PacDim_W, string PacDim_D, string PacDim_H, string ModulesBranchName,
            string NameCustomer, string FitTFA)
        {
            // Values are paired with the odus_im non-key columns by position, just as the odus
            // Insert does for odus, but each is bound as a string.
            return InsertValues(SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs,
                CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia,
                LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases,
                RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro,
                ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA);
        }

        public int UpdateByID(string NameCustomer, int Original_ID)
        {
            // Rewrites only NameCustomer on odus_im and returns the number of rows changed.
            return Execute("UPDATE [odus_im] SET [NameCustomer] = @p0 WHERE [ID] = @p1", NameCustomer, Original_ID);
        }
    }

    /// <summary>
    /// 只在 IDUSHelper 中构造，没有调用任何查询
    /// </summary>
    public partial class IdusSpecNewWindTableAdapter : Component
    {
    }

    public partial class OutdoorTableAdapter : db5TableAdapterBase<db5DataSet.OutdoorDataTable>
    {
        public int UpdateOutdoorById(int areaId, int Outdoor_ID)
        {
            // The row is located by Outdoor_ID rather than ID, and only AreaId is rewritten. @p0
            // is the new area and @p1 the row.
            return Execute("UPDATE [Outdoor] SET [AreaId] = @p0 WHERE [Outdoor_ID] = @p1", areaId, Outdoor_ID);
        }
    }

    #endregion

    #region 区域、系列、方案面板

    public partial class areaTableAdapter : db5TableAdapterBase<db5DataSet.areaDataTable>
    {
    }

    public partial class SeriesTableAdapter : db5TableAdapterBase<db5DataSet.SeriesDataTable>
    {
    }

    public partial class ResolutionTableAdapter : db5TableAdapterBase<db5DataSet.ResolutionDataTable>
    {
    }

    public partial class IndoorSerialTableAdapter : db5TableAdapterBase<db5DataSet.IndoorSerialDataTable>
    {
    }

    public partial class InSerialViewTableAdapter : db5TableAdapterBase<db5DataSet.InSerialViewDataTable>
    {
    }

    public partial class BranchSortTableAdapter : db5TableAdapterBase<db5DataSet.BranchSortDataTable>
    {
    }

    public partial class ModeConverterSortTableAdapter : db5TableAdapterBase<db5DataSet.ModeConverterSortDataTable>
    {
    }

    #endregion

    #region 房间、建筑、设计工况、推荐

    public partial class RoomTableAdapter : db5TableAdapterBase<db5DataSet.RoomDataTable>
    {
        public int Insert(int? RoomId, string Type_Chinese, string Type_English, string CoolLoad, string HeatLoad, string WindLoad,
            string MaxLoad, string Comment_Chinese, string Comment_English, int? SortNumber)
        {
            // RoomId is the first value, so it goes into the first non-key column of Room; the key
            // column itself is never written here.
            return InsertValues(RoomId, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad, Comment_Chinese, Comment_English, SortNumber);
        }

        public int DeleteById(int ID)
        {
            // Removes one Room row by ID and returns 0 when nothing matched.
            return Execute("DELETE FROM [Room] WHERE [ID] = @p0", ID);
        }

        public int DeleteAllData()
        {
            // With no WHERE clause every Room row is removed. The count of deleted rows is
            // returned, which is 0 for a table that is already empty.
            return Execute("DELETE FROM [Room]");
        }
    }

    public partial class BuildingTypeTableAdapter : db5TableAdapterBase<db5DataSet.BuildingTypeDataTable>
    {
        public int Insert(string BuildingType_Ch, string Remark, string BuildingType_En, int? Display_Order, int? BuildingType_ID)
        {
            // BuildingType_ID is an ordinary column here, written as the fifth value; only the
            // table's key column is skipped.
            return InsertValues(BuildingType_Ch, Remark, BuildingType_En, Display_Order, BuildingType_ID);
        }

        /// <summary>
        /// 只删除各列仍与原值一致的行（IS 比较，NULL 与 NULL 相等）
        /// </summary>
        public int Delete(int Original_ID, string Original_BuildingType_Ch, string Original_Remark, string Original_BuildingType_En,
            int? Original_Display_Order, int? Original_BuildingType_ID)
        {
            // Example: with Original_Remark null, the clause [Remark] IS NULL matches a stored
            // NULL, whereas [Remark] = NULL would match nothing. If any column has changed since
            // it was read, no row matches and 0 is returned.
            return Execute("DELETE FROM [BuildingType] WHERE [ID] = @p0 AND [BuildingType_Ch] IS @p1 AND [Remark] IS @p2"
                + " AND [BuildingType_En] IS @p3 AND [Display_Order] IS @p4 AND [BuildingType_ID] IS @p5",
                Original_ID, Original_BuildingType_Ch, Original_Remark, Original_BuildingType_En, Original_Display_Order, Original_BuildingType_ID);
        }

        public int DeleteById(int ID)
        {
            // Deletes by ID alone, with no check of the other columns.
            return Execute("DELETE FROM [BuildingType] WHERE [ID] = @p0", ID);
        }
    }

    public partial class DesignConditionTableAdapter : db5TableAdapterBase<db5DataSet.DesignConditionDataTable>
    {
        public int Insert(int? IsCooling, string OutDBT, string OutWBT, string InDBT, string InWBT, string InRelativeHumidity,
            int? FuncType, string OutRelativeHumidity)
        {
            // A null IsCooling or FuncType is written as SQL NULL, because each argument up to the
            // last is listed in the INSERT.
            return InsertValues(IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType, OutRelativeHumidity);
        }

        public int DeleteById(int ID)
        {
            // Returns the number of DesignCondition rows removed.
            return Execute("DELETE FROM [DesignCondition] WHERE [ID] = @p0", ID);
        }
    }

    public partial class IdusRecommendTableAdapter : db5TableAdapterBase<db5DataSet.IdusRecommendDataTable>
    {
        public int Insert(int? AreaId, int? RoomId, int? IndoorSerialId, short? DisPlay)
        {
            // A short? with no value boxes to null and is written as NULL in DisPlay, not as that
            // column's default.
            return InsertValues(AreaId, RoomId, IndoorSerialId, DisPlay);
        }

        public int UpdateQuery(short? DisPlay, int Original_ID)
        {
            // Changes only DisPlay for the row whose ID is Original_ID, and passing null clears
            // it.
            return Execute("UPDATE [IdusRecommend] SET [DisPlay] = @p0 WHERE [ID] = @p1", DisPlay, Original_ID);
        }

        public int DeleteQuery(int ID)
        {
            // Removes one IdusRecommend row by ID.
            return Execute("DELETE FROM [IdusRecommend] WHERE [ID] = @p0", ID);
        }
    }

    public partial class OdusSeriesRecommendTableAdapter : db5TableAdapterBase<db5DataSet.OdusSeriesRecommendDataTable>
    {
        public int Insert(string BuildingTypeID, int? FuncType, int? AreaId, string Model, bool? IsRecommend)
        {
            // IsRecommend is a bool?, so null writes NULL while true or false are bound as boxed
            // booleans.
            return InsertValues(BuildingTypeID, FuncType, AreaId, Model, IsRecommend);
        }

        public int DeleteById(int ID)
        {
            // Returns 0 when no OdusSeriesRecommend row has this ID.
            return Execute("DELETE FROM [OdusSeriesRecommend] WHERE [ID] = @p0", ID);
        }
    }

    public partial class OdusRecommendTableAdapter : db5TableAdapterBase<db5DataSet.OdusRecommendDataTable>
    {
        public int Insert(int? AreaId, string IdusName, string OdusName, bool? IsRecommend)
        {
            // Four values fill the first four non-key columns of OdusRecommend in order.
            return InsertValues(AreaId, IdusName, OdusName, IsRecommend);
        }

        /// <summary>
        /// 只删除各列仍与原值一致的行（IS 比较，NULL 与 NULL 相等）
        /// </summary>
        public int Delete(int Original_ID, int? Original_AreaId, string Original_IdusName, string Original_OdusName, bool? Original_IsRecommend)
        {
            // This uses the same IS comparison as the BuildingType Delete: a null
            // Original_IsRecommend only matches a row whose IsRecommend is NULL, and any changed
            // column makes the result 0.
            return Execute("DELETE FROM [OdusRecommend] WHERE [ID] = @p0 AND [AreaId] IS @p1 AND [IdusName] IS @p2"
                + " AND [OdusName] IS @p3 AND [IsRecommend] IS @p4",
                Original_ID, Original_AreaId, Original_IdusName, Original_OdusName, Original_IsRecommend);
        }

        public int DeleteById(int ID)
        {
            // Deletes by ID alone, whatever the other columns hold.
            return Execute("DELETE FROM [OdusRecommend] WHERE [ID] = @p0", ID);
        }
    }

    #endregion

    #region 静压、分歧管、配管

    public partial class IdusPressureTableAdapter : db5TableAdapterBase<db5DataSet.IdusPressureDataTable>
    {
        public int Insert(int? DisPlay, int? IndoorSerialId, string Description, bool? IsNewWind)
        {
            // IsNewWind is the fourth non-key column; null writes NULL.
            return InsertValues(DisPlay, IndoorSerialId, Description, IsNewWind);
        }

        public int DeleteByID(int ID)
        {
            // Removes one IdusPressure row and returns the count deleted.
            return Execute("DELETE FROM [IdusPressure] WHERE [ID] = @p0", ID);
        }

        public int UpdateByID(int? DisPlay, int? IndoorSerialId, int Original_ID)
        {
            // Both DisPlay and IndoorSerialId are overwritten, so passing null for either clears
            // that column. @p2 selects the row.
            return Execute("UPDATE [IdusPressure] SET [DisPlay] = @p0, [IndoorSerialId] = @p1 WHERE [ID] = @p2", DisPlay, IndoorSerialId, Original_ID);
        }
    }

    public partial class IdusPressureItemTableAdapter : db5TableAdapterBase<db5DataSet.IdusPressureItemDataTable>
    {
        public int Insert(int? IdusPressureId, string Model, int? DefaultPressure, string Pressure_Optional, int? CapacityMin,
            string Desctiption, int? CapacityMax)
        {
            // Seven values fill the first seven non-key columns of IdusPressureItem, in the order
            // given.
            return InsertValues(IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax);
        }

        public int DeleteByID(int ID)
        {
            return Execute("DELETE FROM [IdusPressureItem] WHERE [ID] = @p0", ID);
        }

        public int UpdateByID(int? IdusPressureId, string Model, int? DefaultPressure, string Pressure_Optional, int? CapacityMin,
            string Desctiption, int? CapacityMax, int Original_ID)
        {
            // Markers @p0 to @p6 follow the argument order and @p7 is the ID that selects the row.
            // Every listed column is overwritten, with null arguments written as NULL.
            return Execute("UPDATE [IdusPressureItem] SET [IdusPressureId] = @p0, [Model] = @p1, [DefaultPressure] = @p2,"
                + " [Pressure_Optional] = @p3, [CapacityMin] = @p4, [Desctiption] = @p5, [CapacityMax] = @p6 WHERE [ID] = @p7",
                IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax, Original_ID);
        }
    }

    public partial class NewWindPressureTableAdapter : db5TableAdapterBase<db5DataSet.NewWindPressureDataTable>
    {
        public int Insert(string Model, int? AreaId, string Pressure_Optional, string Parameter, int? Type, bool? IsRecommend)
        {
            // Six values are paired with the NewWindPressure non-key columns by position.
            return InsertValues(Model, AreaId, Pressure_Optional, Parameter, Type, IsRecommend);
        }

        public int DeleteByid(int ID)
        {
            // Removes one NewWindPressure row by ID.
            return Execute("DELETE FROM [NewWindPressure] WHERE [ID] = @p0", ID);
        }
    }

    public partial class OdusPressureTableAdapter : db5TableAdapterBase<db5DataSet.OdusPressureDataTable>
    {
        public int Insert(int? Outdoor_ID, string Series, string OdusModel, string Pressure_Optional, string Description, bool? IsRecommend)
        {
            // Outdoor_ID is written as the first non-key column, as an ordinary value rather than
            // a key.
            return InsertValues(Outdoor_ID, Series, OdusModel, Pressure_Optional, Description, IsRecommend);
        }

        public int DeleteById(int ID)
        {
            // Returns 0 when no OdusPressure row has this ID.
            return Execute("DELETE FROM [OdusPressure] WHERE [ID] = @p0", ID);
        }
    }

    public partial class BranchModelTableAdapter : db5TableAdapterBase<db5DataSet.BranchModelDataTable>
    {
        public int Insert(int? AreaID, string BranchModel, string LoadMin, string LoadMax, string Type)
        {
            // LoadMin and LoadMax are passed as strings and bound as text.
            return InsertValues(AreaID, BranchModel, LoadMin, LoadMax, Type);
        }

        public int DeleteByid(int ID)
        {
            // Removes one BranchModel row by ID.
            return Execute("DELETE FROM [BranchModel] WHERE [ID] = @p0", ID);
        }
    }

    public partial class OdusTubeTieTableAdapter : db5TableAdapterBase<db5DataSet.OdusTubeTieDataTable>
    {
        public int Insert(string OutdoorModel, string LTubeDiameter, string GTubeDiameter1, string GTubeDiameter2, int? AreaId, int? Type)
        {
            // Six values fill the first six non-key columns of OdusTubeTie in order.
            return InsertValues(OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type);
        }

        public int DeleteById(int ID)
        {
            // Returns the number of OdusTubeTie rows removed.
            return Execute("DELETE FROM [OdusTubeTie] WHERE [ID] = @p0", ID);
        }
    }

    public partial class IdusBranchTubeTieTableAdapter : db5TableAdapterBase<db5DataSet.IdusBranchTubeTieDataTable>
    {
        public int Insert(float? MinEnergy, float? MaxEnergy, float? LTubeDiameter, float? GTubeDiameter1, float? GTubeDiameter2, int? AreaId, int? Type)
        {
            // The float? values are passed as boxed floats, and an empty one becomes NULL.
            return InsertValues(MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type);
        }

        public int DeleteById(int ID)
        {
            // Removes one IdusBranchTubeTie row by ID.
            return Execute("DELETE FROM [IdusBranchTubeTie] WHERE [ID] = @p0", ID);
        }
    }

    #endregion

    #region 修正系数、计算参数

    public partial class CoolingCoefficientTableAdapter : db5TableAdapterBase<db5DataSet.CoolingCoefficientDataTable>
    {
        public int Insert(double? I_RelHumid, double? Odoor_DBT, double? InDBT_20, double? InDBT_21, double? InDBT_22, double? InDBT_23,
            double? InDBT_24, double? InDBT_25, double? InDBT_26, double? InDBT_27, double? InDBT_28, double? InDBT_29, double? InDBT_30,
            double? InDBT_31, double? InDBT_32, double? InDBT_33, double? InDBT_34)
        {
            // I_RelHumid, Odoor_DBT and the fifteen InDBT values are paired by position with the
            // first seventeen non-key columns.
            return InsertValues(I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26,
                InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34);
        }

        public int DeleteByID(int ID)
        {
            // Removes one CoolingCoefficient row by ID.
            return Execute("DELETE FROM [CoolingCoefficient] WHERE [ID] = @p0", ID);
        }
    }

    public partial class HeatingCoefficientTableAdapter : db5TableAdapterBase<db5DataSet.HeatingCoefficientDataTable>
    {
        /// <summary>
        /// 第一个参数写入 O_RelHumid 列
        /// </summary>
        public int Insert(double? I_RelHumid, double? Odoor_DBT, double? InDBT_16, double? InDBT_17, double? InDBT_18, double? InDBT_19,
            double? InDBT_20, double? InDBT_21, double? InDBT_22, double? InDBT_23, double? InDBT_24)
        {
            // The eleven values are paired with columns by position only, so the parameter names
            // do not decide which column receives each value.
            return InsertValues(I_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24);
        }

        public int DeleteByID(int ID)
        {
            // Returns the number of HeatingCoefficient rows removed.
            return Execute("DELETE FROM [HeatingCoefficient] WHERE [ID] = @p0", ID);
        }
    }

    public partial class CoolingMatchCoefficientTableAdapter : db5TableAdapterBase<db5DataSet.CoolingMatchCoefficientDataTable>
    {
    }

    public partial class HeatingMatchCoefficientTableAdapter : db5TableAdapterBase<db5DataSet.HeatingMatchCoefficientDataTable>
    {
    }

    public partial class CoolingFallHeightCoefficienTableAdapter : db5TableAdapterBase<db5DataSet.CoolingFallHeightCoefficienDataTable>
    {
    }

    public partial class HeatingFallHeightCoefficienTableAdapter : db5TableAdapterBase<db5DataSet.HeatingFallHeightCoefficienDataTable>
    {
        public int Insert(double? Capacity, int? FallHeight, int? PipeLength, double? Coefficien)
        {
            // Four values fill the first four non-key columns in order. A null FallHeight or
            // PipeLength is written as NULL.
            return InsertValues(Capacity, FallHeight, PipeLength, Coefficien);
        }
    }

    public partial class FrostingCoefficientTableAdapter : db5TableAdapterBase<db5DataSet.FrostingCoefficientDataTable>
    {
        public int Insert(double? Odoor_DBT, double? Coefficient)
        {
            // Two values fill the first two non-key columns of FrostingCoefficient.
            return InsertValues(Odoor_DBT, Coefficient);
        }

        /// <summary>
        /// 只删除各列仍与原值一致的行（IS 比较，NULL 与 NULL 相等）
        /// </summary>
        public int Delete(int Original_ID, double? Original_Odoor_DBT, double? Original_Coefficient)
        {
            // The second condition tests the OutDBT column against the value passed as
            // Original_Odoor_DBT. The doubles must equal the stored values for the row to be
            // deleted; otherwise 0 is returned.
            return Execute("DELETE FROM [FrostingCoefficient] WHERE [ID] = @p0 AND [OutDBT] IS @p1 AND [Coefficient] IS @p2",
                Original_ID, Original_Odoor_DBT, Original_Coefficient);
        }

        public int DeleteById(int ID)
        {
            // Deletes by ID with no check of the stored values.
            return Execute("DELETE FROM [FrostingCoefficient] WHERE [ID] = @p0", ID);
        }
    }

    public partial class IdusCapacityTableAdapter : db5TableAdapterBase<db5DataSet.IdusCapacityDataTable>
    {
        public int Insert(int? Area_ID, double? MaxCapacity, double? IdusCapacity, double? MinCapacity, double? ConductingSectional,
            double? GroundSectional, double? Type)
        {
            // Area_ID comes first, so it fills the first non-key column of IdusCapacity.
            return InsertValues(Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type);
        }

        public int DeleteById(int ID)
        {
            // Removes one IdusCapacity row by ID.
            return Execute("DELETE FROM [IdusCapacity] WHERE [ID] = @p0", ID);
        }
    }

    /// <summary>
    /// ParaValue_1 不在新增列中
    /// </summary>
    public partial class CalculateParameterTableAdapter : db5TableAdapterBase<db5DataSet.CalculateParameterDataTable>
    {
        public int Insert(string ParaValue, string OtherParaValue, string ParaRangeMin, string ParaRangeMax, string OtherMin, string OtherMax,
            string ParaType, string CalculateValue)
        {
            // The eight strings go into the first eight non-key columns that InsertValues reaches
            // in column order.
            return InsertValues(ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue);
        }

        public int DeleteById(int ID)
        {
            // Returns 0 when no CalculateParameter row has this ID.
            return Execute("DELETE FROM [CalculateParameter] WHERE [ID] = @p0", ID);
        }
    }

    public partial class ImperialUnitTableAdapter : db5TableAdapterBase<db5DataSet.ImperialUnitDataTable>
    {
        public int Insert(double? metric, string imperial, int? Type, int? AreaId)
        {
            // metric is bound as a double and imperial as text, in the first two non-key columns.
            return InsertValues(metric, imperial, Type, AreaId);
        }

        public int DeleteQueryByID(int ID)
        {
            // Removes one ImperialUnit row by ID.
            return Execute("DELETE FROM [ImperialUnit] WHERE [ID] = @p0", ID);
        }
    }

    #endregion

    #region 附件、参数表设置、导入

    public partial class AccessoryTableAdapter : db5TableAdapterBase<db5DataSet.AccessoryDataTable>
    {
    }

    public partial class CentralControlTableAdapter : db5TableAdapterBase<db5DataSet.CentralControlDataTable>
    {
    }

    public partial class AttibuteSetingTableAdapter : db5TableAdapterBase<db5DataSet.AttibuteSetingDataTable>
    {
        public int Insert(string AttributeName, string AttributeZH, string AttributeEN, int? Type, bool? IsMetric, int? SortNumber,
            int? TransType, string SplitString)
        {
            // Eight values fill the AttibuteSeting non-key columns in table order; IsMetric null
            // writes NULL.
            return InsertValues(AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString);
        }

        public int DeleteById(int ID)
        {
            // Removes one AttibuteSeting row by ID.
            return Execute("DELETE FROM [AttibuteSeting] WHERE [ID] = @p0", ID);
        }
    }

    public partial class OdusImportParameterTableAdapter : db5TableAdapterBase<db5DataSet.OdusImportParameterDataTable>
    {
        public int Insert(string OdusName, string PictureName)
        {
            // Two values fill the first two non-key columns, and any later columns take their
            // defaults.
            return InsertValues(OdusName, PictureName);
        }

        public int DeleteQueryByID(int ID)
        {
            // Removes one OdusImportParameter row by ID.
            return Execute("DELETE FROM [OdusImportParameter] WHERE [ID] = @p0", ID);
        }

        public int DeleteAllData()
        {
            // With no WHERE clause every OdusImportParameter row is removed, and the count deleted
            // is returned.
            return Execute("DELETE FROM [OdusImportParameter]");
        }
    }

    #endregion

    #region 没有运行时调用的查询

    public partial class IdusRClassTableAdapter : db5TableAdapterBase<db5DataSet.IdusRClassDataTable>
    {
    }

    public partial class IdusmodifyViewTableAdapter : db5TableAdapterBase<db5DataSet.IdusmodifyViewDataTable>
    {
    }

    public partial class OdusCapacityTableAdapter : db5TableAdapterBase<db5DataSet.OdusCapacityDataTable>
    {
    }

    public partial class modifyIDTableAdapter : db5TableAdapterBase<db5DataSet.modifyIDDataTable>
    {
    }

    public partial class odusmodifyTableAdapter : db5TableAdapterBase<db5DataSet.odusmodifyDataTable>
    {
    }

    #endregion
}
