/*
 * Connects the dataset's tables to an OLE DB store. The generic RATableAdapter owns a lazily
 * created connection and fills a table from the SELECT its subclass passes in. For Update it
 * builds the write commands at call time from the table's StoredColumns and primary key, binding
 * parameters by position. Each subclass supplies only its SELECT, sometimes with joins that fill
 * the read-only columns, plus a few keyed variants; ProjectTableAdapter alone switches to the
 * projects store. QueriesTableAdapter stands apart and runs one count on its own short-lived
 * connection.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using DalbeLix.Properties;

namespace DalbeLix.Data.RADataSetTableAdapters
{
    /// <summary>
    /// Fills a table of RADataSet from its SELECT and writes its stored columns back with
    /// INSERT/UPDATE/DELETE commands keyed on the table's primary key.
    /// </summary>
    public abstract class RATableAdapter<TTable> : System.ComponentModel.Component where TTable : RADataSet.RATable, new()
    {
        /// <summary>
        /// Created on first use of Connection unless a caller assigns one; every command of this
        /// adapter shares it.
        /// </summary>
        private OleDbConnection _connection;
        private readonly string _selectSql;

        protected RATableAdapter(string selectSql)
        {
            _selectSql = selectSql;
            // Fills replace the table's rows by default. Set this false to append instead; rows
            // whose key already exists are then merged by the data adapter rather than duplicated.
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// The getter never opens the connection. OleDbDataAdapter opens and closes it around Fill
        /// and Update when it finds it closed.
        /// </summary>
        public OleDbConnection Connection
        {
            get
            {
                if (_connection == null)
                    _connection = new OleDbConnection(DefaultConnectionString);
                return _connection;
            }
            set { _connection = value; }
        }

        /// <summary>
        /// Virtual so a subclass can point at another store. It is read only when the connection is
        /// first created, so changing the setting later does not affect an existing connection.
        /// </summary>
        protected virtual string DefaultConnectionString { get { return Settings.Default.RAConnectionString; } }

        /// <summary>
        /// Returns the number of rows the fill added or refreshed.
        /// </summary>
        public virtual int Fill(TTable dataTable)
        {
            return FillBy(dataTable, _selectSql);
        }

        /// <summary>
        /// Creates the table through the parameterless constructor that the new() constraint
        /// requires, so the result belongs to no RADataSet.
        /// </summary>
        public virtual TTable GetData()
        {
            TTable table = new TTable();
            Fill(table);
            return table;
        }

        /// <summary>Runs a SELECT with positional '?' parameters into the table.</summary>
        protected int FillBy(TTable dataTable, string sql, params object[] values)
        {
            // OLE DB binds by position, not by name: the n-th value fills the n-th '?' in sql, so
            // values must follow the placeholders' order.
            OleDbCommand command = new OleDbCommand(sql, Connection);
            foreach (object value in values)
                command.Parameters.Add(new OleDbParameter { Value = value });
            // Clearing happens before the query runs, so if the query throws, the table is left
            // empty.
            if (ClearBeforeFill)
                dataTable.Clear();
            return new OleDbDataAdapter(command).Fill(dataTable);
        }

        protected TTable GetDataBy(string sql, params object[] values)
        {
            TTable table = new TTable();
            FillBy(table, sql, values);
            return table;
        }

        /// <summary>
        /// Delegates to the untyped overload, which works for any RATable.
        /// </summary>
        public virtual int Update(TTable dataTable)
        {
            return Update((DataTable)dataTable);
        }

        public int Update(DataTable dataTable)
        {
            // The SQL comes entirely from StoredColumns and PrimaryKey, so a DataTable that is not
            // an RATable throws InvalidCastException here.
            RADataSet.RATable table = (RADataSet.RATable)dataTable;
            string[] columns = table.StoredColumns;
            string name = "[" + table.TableName + "]";
            string where = "";
            // Example: with key frequency_id and damage_id this builds " WHERE [frequency_id] = ?
            // AND [damage_id] = ?".
            for (int k = 0; k < table.PrimaryKey.Length; k++)
                where += (k > 0 ? " AND [" : " WHERE [") + table.PrimaryKey[k].ColumnName + "] = ?";

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            // Example for Process: INSERT INTO [Process] ([process_id], [process_name]) VALUES (?,
            // ?). Join-only columns never appear.
            adapter.InsertCommand = new OleDbCommand("INSERT INTO " + name + " ([" + string.Join("], [", columns) + "]) VALUES (" +
                string.Join(", ", Enumerable.Repeat("?", columns.Length)) + ")", Connection);
            // SET lists every stored column, key included, so the key itself may change; for
            // Process this gives UPDATE [Process] SET [process_id] = ?, [process_name] = ? WHERE
            // [process_id] = ?.
            adapter.UpdateCommand = new OleDbCommand("UPDATE " + name + " SET [" + string.Join("] = ?, [", columns) + "] = ?" + where, Connection);
            adapter.DeleteCommand = new OleDbCommand("DELETE FROM " + name + where, Connection);
            // Parameters are added in table column order. Stored columns come first and in
            // StoredColumns order, so they line up with the placeholders above, and Current values
            // supply the inserted and new data.
            foreach (DataColumn column in table.Columns)
                if (Array.IndexOf(columns, column.ColumnName) > -1)
                {
                    adapter.InsertCommand.Parameters.Add(Parameter(column, DataRowVersion.Current));
                    adapter.UpdateCommand.Parameters.Add(Parameter(column, DataRowVersion.Current));
                }
            // The WHERE parameters are appended after the SET ones, matching their place at the
            // end of the UPDATE text. They use Original values, so a row whose key was edited is
            // still found by its old key.
            foreach (DataColumn key in table.PrimaryKey)
            {
                adapter.UpdateCommand.Parameters.Add(Parameter(key, DataRowVersion.Original));
                adapter.DeleteCommand.Parameters.Add(Parameter(key, DataRowVersion.Original));
            }
            // The data adapter runs INSERT, UPDATE or DELETE per row according to its RowState,
            // skips unchanged rows and returns the number of rows written.
            return adapter.Update(table);
        }

        /// <summary>
        /// Maps the column's .NET type as ColumnType maps codes: Guid, int, bool, DateTime and
        /// decimal get their own OleDbType, and everything else is sent as VarWChar.
        /// </summary>
        private static OleDbParameter Parameter(DataColumn column, DataRowVersion version)
        {
            OleDbType type = OleDbType.VarWChar;
            if (column.DataType == typeof(Guid)) type = OleDbType.Guid;
            else if (column.DataType == typeof(int)) type = OleDbType.Integer;
            else if (column.DataType == typeof(bool)) type = OleDbType.Boolean;
            else if (column.DataType == typeof(DateTime)) type = OleDbType.Date;
            else if (column.DataType == typeof(decimal)) type = OleDbType.Currency;
            // Size 0 and a SourceColumn equal to the column name make the data adapter read each
            // row's value from that column at the given version.
            OleDbParameter parameter = new OleDbParameter(column.ColumnName, type, 0, column.ColumnName);
            parameter.SourceVersion = version;
            return parameter;
        }
    }

    public class ProjectTableAdapter : RATableAdapter<RADataSet.ProjectDataTable>
    {
        public ProjectTableAdapter() : base("SELECT project_id, project_name, project_date, project_file_name FROM Project ORDER BY project_date") { }

        /// <summary>
        /// Reads the ProjectsConnectionString setting instead of RAConnectionString.
        /// </summary>
        protected override string DefaultConnectionString { get { return Settings.Default.ProjectsConnectionString; } }
    }

    public class EnterpriseTableAdapter : RATableAdapter<RADataSet.EnterpriseDataTable>
    {
        public EnterpriseTableAdapter() : base("SELECT enterprise_id, parent_id, enterprise_name FROM Enterprise ORDER BY enterprise_name") { }
    }

    public class ProcessTableAdapter : RATableAdapter<RADataSet.ProcessDataTable>
    {
        public ProcessTableAdapter() : base("SELECT process_id, process_name FROM Process ORDER BY process_name") { }
    }

    public class EquipmentTableAdapter : RATableAdapter<RADataSet.EquipmentDataTable>
    {
        public EquipmentTableAdapter() : base("SELECT equipment_id, equipment_name FROM Equipment ORDER BY equipment_name") { }
    }

    public class Risk_SourceTableAdapter : RATableAdapter<RADataSet.Risk_SourceDataTable>
    {
        /// <summary>
        /// The LEFT OUTER JOINs keep a source whose enterprise, process or equipment is missing;
        /// the joined name then arrives as DBNull. The result column names match the table's, which
        /// is how Fill maps them.
        /// </summary>
        public Risk_SourceTableAdapter() : base("SELECT Risk_Source.risk_source_id, Risk_Source.risk_source_type, Risk_Source.enterprise_id, " +
            "Risk_Source.source_name, Risk_Source.process_id, Risk_Source.equipment_id, Enterprise.enterprise_name, Process.process_name, " +
            "Equipment.equipment_name FROM ((Risk_Source LEFT OUTER JOIN Enterprise ON Risk_Source.enterprise_id = Enterprise.enterprise_id) " +
            "LEFT OUTER JOIN Process ON Risk_Source.process_id = Process.process_id) " +
            "LEFT OUTER JOIN Equipment ON Risk_Source.equipment_id = Equipment.equipment_id ORDER BY Risk_Source.source_name") { }
    }

    public class DangerTableAdapter : RATableAdapter<RADataSet.DangerDataTable>
    {
        public DangerTableAdapter() : base("SELECT danger_id, danger_type, danger_name FROM Danger ORDER BY danger_name") { }
    }

    public class Danger_SourceTableAdapter : RATableAdapter<RADataSet.Danger_SourceDataTable>
    {
        public Danger_SourceTableAdapter() : base("SELECT danger_source_id, danger_source_name FROM Danger_Source ORDER BY danger_source_name") { }
    }

    public class ArrangementTableAdapter : RATableAdapter<RADataSet.ArrangementDataTable>
    {
        public ArrangementTableAdapter() : base("SELECT arrangement_id, arrangement_type, arrangement_name FROM Arrangement ORDER BY arrangement_name") { }
    }

    public class FrequencyTableAdapter : RATableAdapter<RADataSet.FrequencyDataTable>
    {
        /// <summary>
        /// order is bracketed because it is a SQL reserved word.
        /// </summary>
        public FrequencyTableAdapter() : base("SELECT frequency_id, name, description, weight, [order] FROM Frequency ORDER BY [order]") { }

        /// <summary>Fills the table for display: the name carries the description.</summary>
        public int FillWithDescription(RADataSet.FrequencyDataTable dataTable)
        {
            // Replaces the name column with name, ' (', description and ')' joined by the ||
            // operator; the other columns are as in the default SELECT.
            return FillBy(dataTable, "SELECT frequency_id, name || ' (' || description || ')' AS name, description, weight, [order] " +
                "FROM Frequency ORDER BY [order]");
        }
    }

    public class group_damageTableAdapter : RATableAdapter<RADataSet.group_damageDataTable>
    {
        public group_damageTableAdapter() : base("SELECT group_damage_id, group_damage_type, enable, name, code, weight, [order], column_name " +
            "FROM group_damage ORDER BY [order]") { }
    }

    public class DamageTableAdapter : RATableAdapter<RADataSet.DamageDataTable>
    {
        public DamageTableAdapter() : base("SELECT damage_id, group_damage_id, description, weight, [order] FROM Damage ORDER BY [order]") { }
    }

    public class Damage_FrequencyTableAdapter : RATableAdapter<RADataSet.Damage_FrequencyDataTable>
    {
        public Damage_FrequencyTableAdapter() : base("SELECT frequency_id, damage_id, risk_level FROM Damage_Frequency") { }
    }

    public class RiskTableAdapter : RATableAdapter<RADataSet.RiskDataTable>
    {
        /// <summary>
        /// Shared by the default fill and GetDataByRiskId, so both return the same columns. The
        /// INNER JOIN drops risks without a matching risk source row, while the LEFT joins keep
        /// those without process, equipment or danger.
        /// </summary>
        private const string select = "SELECT Risk.*, Risk_Source.risk_source_type, Risk_Source.enterprise_id, Risk_Source.source_name, " +
            "Process.process_name, Equipment.equipment_name, Danger.danger_name " +
            "FROM (((Risk INNER JOIN Risk_Source ON Risk.risk_source_id = Risk_Source.risk_source_id) " +
            "LEFT OUTER JOIN Process ON Risk_Source.process_id = Process.process_id) " +
            "LEFT OUTER JOIN Equipment ON Risk_Source.equipment_id = Equipment.equipment_id) " +
            "LEFT OUTER JOIN Danger ON Risk.danger_id = Danger.danger_id";

        public RiskTableAdapter() : base(select + " ORDER BY Risk_Source.source_name, Danger.danger_name") { }

        public RADataSet.RiskDataTable GetDataByRiskId(Guid risk_id)
        {
            // risk_id is the single positional parameter. The result is a new table with at most
            // one row, since risk_id is its key.
            return GetDataBy(select + " WHERE Risk.risk_id = ?", risk_id);
        }
    }

    public class Coming_InfluenceTableAdapter : RATableAdapter<RADataSet.Coming_InfluenceDataTable>
    {
        public Coming_InfluenceTableAdapter() : base("SELECT coming_influence_id, coming_influence_name FROM Coming_Influence ORDER BY coming_influence_name") { }
    }

    public class ActivityTableAdapter : RATableAdapter<RADataSet.ActivityDataTable>
    {
        public ActivityTableAdapter() : base("SELECT activity_id, activity_name, date_bgn, date_end, price, coming_influence_id FROM Activity ORDER BY activity_name") { }
    }

    public class Level_InfluenceTableAdapter : RATableAdapter<RADataSet.Level_InfluenceDataTable>
    {
        public Level_InfluenceTableAdapter() : base("SELECT level_influence_id, name, weight, [order] FROM Level_Influence ORDER BY [order]") { }
    }

    public class Risk_2_ActivityTableAdapter : RATableAdapter<RADataSet.Risk_2_ActivityDataTable>
    {
        /// <summary>
        /// Shared by the default fill and GetDataByActivity_Id. The LEFT join leaves
        /// level_influence_weight DBNull for a link without a matching level.
        /// </summary>
        private const string select = "SELECT Risk_2_Activity.risk_id, Risk_2_Activity.activity_id, Risk_2_Activity.level_influence_id, " +
            "Level_Influence.weight AS level_influence_weight FROM Risk_2_Activity " +
            "LEFT OUTER JOIN Level_Influence ON Risk_2_Activity.level_influence_id = Level_Influence.level_influence_id";

        public Risk_2_ActivityTableAdapter() : base(select) { }

        public RADataSet.Risk_2_ActivityDataTable GetDataByActivity_Id(Guid activity_id)
        {
            // Returns every link of the given activity in a new table.
            return GetDataBy(select + " WHERE Risk_2_Activity.activity_id = ?", activity_id);
        }
    }

    /// <summary>The degree of influence of every risk's link to an activity.</summary>
    public class Select_ActivityTableAdapter : RATableAdapter<RADataSet.Select_ActivityDataTable>
    {
        /// <summary>
        /// There is no WHERE clause, so all links are returned. With no key on the table, a risk
        /// with several links appears once per link.
        /// </summary>
        public Select_ActivityTableAdapter() : base("SELECT Risk_2_Activity.risk_id, Level_Influence.weight AS level_influence_weight " +
            "FROM Risk_2_Activity LEFT OUTER JOIN Level_Influence ON Risk_2_Activity.level_influence_id = Level_Influence.level_influence_id") { }
    }

    /// <summary>Scalar queries on the projects store.</summary>
    public class QueriesTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// Opens its own connection to the projects store on each call instead of sharing one.
        /// </summary>
        public int? getProjectCount()
        {
            OleDbConnection connection = new OleDbConnection(Settings.Default.ProjectsConnectionString);
            try
            {
                connection.Open();
                object count = new OleDbCommand("SELECT COUNT(*) FROM Project", connection).ExecuteScalar();
                // A null or DBNull scalar gives null; any other value is converted, whatever
                // numeric type the provider returns.
                return count == null || count is DBNull ? (int?)null : Convert.ToInt32(count);
            }
            finally
            {
                // Runs whether the query succeeds or throws, so the connection is closed either
                // way.
                connection.Close();
            }
        }
    }
}
