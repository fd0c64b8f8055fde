/*
 * Builds the in-memory schema for the risk data. The constructor registers eighteen tables, and
 * each typed property returns one of them by name. Every table derives from RATable, which turns
 * its column spec string into DataColumns, a primary key and the StoredColumns list. The generic
 * table adapter later turns that list into INSERT, UPDATE and DELETE statements. Only group_damage
 * has a typed row class and a key lookup.
 */
using System;
using System.Data;

namespace DalbeLix.Data
{
    /// <summary>
    /// Typed DataSet of a project file (and of the projects store's Project table). Each table is
    /// described by its columns: "name:T" with T one of G (Guid), I (int), B (bool), S (string),
    /// D (DateTime), M (decimal); the columns after '|' are read with a join and never written.
    /// The first columns named in Keys form the primary key.
    /// </summary>
    public partial class RADataSet : DataSet
    {
        public RADataSet()
        {
            this.DataSetName = "RADataSet";
            // Each table registers under the name it passes to its RATable base, and the typed
            // properties below look it up by that name. A table class not added here has no entry,
            // so its property cast returns null.
            Tables.Add(new ProjectDataTable());
            Tables.Add(new EnterpriseDataTable());
            Tables.Add(new ProcessDataTable());
            Tables.Add(new EquipmentDataTable());
            Tables.Add(new Risk_SourceDataTable());
            Tables.Add(new DangerDataTable());
            Tables.Add(new Danger_SourceDataTable());
            Tables.Add(new ArrangementDataTable());
            Tables.Add(new FrequencyDataTable());
            Tables.Add(new group_damageDataTable());
            Tables.Add(new DamageDataTable());
            Tables.Add(new Damage_FrequencyDataTable());
            Tables.Add(new RiskDataTable());
            Tables.Add(new Coming_InfluenceDataTable());
            Tables.Add(new ActivityDataTable());
            Tables.Add(new Level_InfluenceDataTable());
            Tables.Add(new Risk_2_ActivityDataTable());
            Tables.Add(new Select_ActivityDataTable());
        }

        /// <summary>
        /// Each accessor looks its table up by name on every call and casts it. The string must
        /// match the name the table's constructor passes to RATable.
        /// </summary>
        public ProjectDataTable Project { get { return (ProjectDataTable)Tables["Project"]; } }
        public EnterpriseDataTable Enterprise { get { return (EnterpriseDataTable)Tables["Enterprise"]; } }
        public ProcessDataTable Process { get { return (ProcessDataTable)Tables["Process"]; } }
        public EquipmentDataTable Equipment { get { return (EquipmentDataTable)Tables["Equipment"]; } }
        public Risk_SourceDataTable Risk_Source { get { return (Risk_SourceDataTable)Tables["Risk_Source"]; } }
        public DangerDataTable Danger { get { return (DangerDataTable)Tables["Danger"]; } }
        public Danger_SourceDataTable Danger_Source { get { return (Danger_SourceDataTable)Tables["Danger_Source"]; } }
        public ArrangementDataTable Arrangement { get { return (ArrangementDataTable)Tables["Arrangement"]; } }
        public FrequencyDataTable Frequency { get { return (FrequencyDataTable)Tables["Frequency"]; } }
        public group_damageDataTable group_damage { get { return (group_damageDataTable)Tables["group_damage"]; } }
        public DamageDataTable Damage { get { return (DamageDataTable)Tables["Damage"]; } }
        public Damage_FrequencyDataTable Damage_Frequency { get { return (Damage_FrequencyDataTable)Tables["Damage_Frequency"]; } }
        public RiskDataTable Risk { get { return (RiskDataTable)Tables["Risk"]; } }
        public Coming_InfluenceDataTable Coming_Influence { get { return (Coming_InfluenceDataTable)Tables["Coming_Influence"]; } }
        public ActivityDataTable Activity { get { return (ActivityDataTable)Tables["Activity"]; } }
        public Level_InfluenceDataTable Level_Influence { get { return (Level_InfluenceDataTable)Tables["Level_Influence"]; } }
        public Risk_2_ActivityDataTable Risk_2_Activity { get { return (Risk_2_ActivityDataTable)Tables["Risk_2_Activity"]; } }
        public Select_ActivityDataTable Select_Activity { get { return (Select_ActivityDataTable)Tables["Select_Activity"]; } }

        /// <summary>
        /// Base of every table. It parses the column spec once in the constructor and makes the
        /// table itself enumerable over its rows.
        /// </summary>
        public abstract class RATable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>The columns the table's own adapter writes back.</summary>
            public readonly string[] StoredColumns;

            /// <summary>
            /// keyCount is how many leading columns form the key; 0 leaves the table without a
            /// primary key. Example: Damage_Frequency passes 2 with
            /// "frequency_id:G,damage_id:G,risk_level:I", so the key is frequency_id plus damage_id
            /// and all three columns are stored.
            /// </summary>
            protected RATable(string name, int keyCount, string columns) : base(name)
            {
                // parts[0] holds the stored columns, and any later part holds the join-only
                // columns, which are added after them.
                string[] parts = columns.Split('|');
                // The array is sized from the first part only, so join columns never reach it; for
                // Risk_2_Activity that is 3 of its 4 columns.
                StoredColumns = new string[parts[0].Split(',').Length];
                for (int p = 0; p < parts.Length; p++)
                    foreach (string column in parts[p].Split(','))
                    {
                        // Each entry must be name:code. An entry without a colon makes c[1] throw
                        // IndexOutOfRangeException, and a repeated name makes Columns.Add throw
                        // DuplicateNameException.
                        string[] c = column.Split(':');
                        Columns.Add(c[0], ColumnType(c[1]));
                    }
                // Stored columns were added first, so the first StoredColumns.Length columns are
                // exactly them, in spec order. The adapter relies on that order when it binds
                // parameters.
                for (int i = 0; i < StoredColumns.Length; i++)
                    StoredColumns[i] = Columns[i].ColumnName;
                // The key is taken from the leading columns, so key columns must be listed first
                // in the spec; a keyCount above the column count throws.
                DataColumn[] key = new DataColumn[keyCount];
                for (int k = 0; k < keyCount; k++)
                    key[k] = Columns[k];
                // Setting PrimaryKey makes the key unique and non-null and lets Rows.Find look
                // rows up by it.
                PrimaryKey = key;
            }

            /// <summary>
            /// Lets callers foreach over the table directly. Rows come in collection order, which
            /// after a fill is the order the SELECT returned.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Unknown codes fall through to string, so S and any mistyped code both give a string
            /// column.
            /// </summary>
            private static Type ColumnType(string code)
            {
                switch (code)
                {
                    case "G": return typeof(Guid);
                    case "I": return typeof(int);
                    case "B": return typeof(bool);
                    case "D": return typeof(DateTime);
                    case "M": return typeof(decimal);
                    default: return typeof(string);
                }
            }
        }

        public class ProjectDataTable : RATable
        {
            public ProjectDataTable() : base("Project", 1, "project_id:G,project_name:S,project_date:D,project_file_name:S") { }
        }

        public class EnterpriseDataTable : RATable
        {
            public EnterpriseDataTable() : base("Enterprise", 1, "enterprise_id:G,parent_id:G,enterprise_name:S") { }
        }

        public class ProcessDataTable : RATable
        {
            public ProcessDataTable() : base("Process", 1, "process_id:G,process_name:S") { }
        }

        public class EquipmentDataTable : RATable
        {
            public EquipmentDataTable() : base("Equipment", 1, "equipment_id:G,equipment_name:S") { }
        }

        public class Risk_SourceDataTable : RATable
        {
            /// <summary>
            /// The three names after '|' come from the joins in Risk_SourceTableAdapter's SELECT.
            /// They are filled on read but left out of every write.
            /// </summary>
            public Risk_SourceDataTable() : base("Risk_Source", 1,
                "risk_source_id:G,risk_source_type:I,enterprise_id:G,source_name:S,process_id:G,equipment_id:G" +
                "|enterprise_name:S,process_name:S,equipment_name:S") { }
        }

        public class DangerDataTable : RATable
        {
            public DangerDataTable() : base("Danger", 1, "danger_id:G,danger_type:I,danger_name:S") { }
        }

        public class Danger_SourceDataTable : RATable
        {
            public Danger_SourceDataTable() : base("Danger_Source", 1, "danger_source_id:G,danger_source_name:S") { }
        }

        public class ArrangementDataTable : RATable
        {
            public ArrangementDataTable() : base("Arrangement", 1, "arrangement_id:G,arrangement_type:I,arrangement_name:S") { }
        }

        public class FrequencyDataTable : RATable
        {
            /// <summary>
            /// The column named order is a SQL reserved word, so the adapters' SQL writes it as
            /// [order]; Update brackets every column name.
            /// </summary>
            public FrequencyDataTable() : base("Frequency", 1, "frequency_id:G,name:S,description:S,weight:I,order:I") { }
        }

        public class group_damageDataTable : RATable
        {
            public group_damageDataTable() : base("group_damage", 1,
                "group_damage_id:G,group_damage_type:I,enable:B,name:S,code:S,weight:I,order:I,column_name:S") { }

            /// <summary>
            /// Rows.Find uses the primary key set in RATable, here group_damage_id alone. It
            /// returns null when no row has the id, and the cast then gives null too.
            /// </summary>
            public group_damageRow FindBygroup_damage_id(Guid group_damage_id)
            {
                return (group_damageRow)Rows.Find(group_damage_id);
            }

            /// <summary>
            /// Together with NewRowFromBuilder, this makes the table create group_damageRow
            /// instances for NewRow and for rows a fill adds. That is what lets
            /// FindBygroup_damage_id cast its result.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(group_damageRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new group_damageRow(builder);
            }
        }

        public class group_damageRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are made only through the table's row builder.
            /// </summary>
            internal group_damageRow(DataRowBuilder rb) : base(rb) { }
        }

        public class DamageDataTable : RATable
        {
            public DamageDataTable() : base("Damage", 1, "damage_id:G,group_damage_id:G,description:S,weight:I,order:I") { }
        }

        public class Damage_FrequencyDataTable : RATable
        {
            /// <summary>
            /// Keyed by the pair, so each frequency and damage combination holds one risk_level;
            /// adding the same pair twice throws ConstraintException.
            /// </summary>
            public Damage_FrequencyDataTable() : base("Damage_Frequency", 2, "frequency_id:G,damage_id:G,risk_level:I") { }
        }

        public class RiskDataTable : RATable
        {
            /// <summary>
            /// Twenty-five stored columns: risk and source ids, danger, current and new frequency,
            /// and ten current and ten new damage slots. The six joined columns after '|' describe
            /// the source and danger for display.
            /// </summary>
            public RiskDataTable() : base("Risk", 1,
                "risk_id:G,risk_source_id:G,danger_id:G,frequency_id:G,new_frequency_id:G," +
                "damage_1_id:G,damage_2_id:G,damage_3_id:G,damage_4_id:G,damage_5_id:G," +
                "damage_6_id:G,damage_7_id:G,damage_8_id:G,damage_9_id:G,damage_10_id:G," +
                "new_damage_1_id:G,new_damage_2_id:G,new_damage_3_id:G,new_damage_4_id:G,new_damage_5_id:G," +
                "new_damage_6_id:G,new_damage_7_id:G,new_damage_8_id:G,new_damage_9_id:G,new_damage_10_id:G" +
                "|risk_source_type:I,enterprise_id:G,source_name:S,process_name:S,equipment_name:S,danger_name:S") { }
        }

        public class Coming_InfluenceDataTable : RATable
        {
            public Coming_InfluenceDataTable() : base("Coming_Influence", 1, "coming_influence_id:G,coming_influence_name:S") { }
        }

        public class ActivityDataTable : RATable
        {
            public ActivityDataTable() : base("Activity", 1,
                "activity_id:G,activity_name:S,date_bgn:D,date_end:D,price:M,coming_influence_id:G") { }
        }

        public class Level_InfluenceDataTable : RATable
        {
            public Level_InfluenceDataTable() : base("Level_Influence", 1, "level_influence_id:G,name:S,weight:I,order:I") { }
        }

        public class Risk_2_ActivityDataTable : RATable
        {
            /// <summary>
            /// The stored part is the link itself; level_influence_weight is read from
            /// Level_Influence through the adapter's join.
            /// </summary>
            public Risk_2_ActivityDataTable() : base("Risk_2_Activity", 2,
                "risk_id:G,activity_id:G,level_influence_id:G|level_influence_weight:I") { }
        }

        public class Select_ActivityDataTable : RATable
        {
            /// <summary>
            /// keyCount 0 sets no primary key, so rows may repeat and Rows.Find throws
            /// MissingPrimaryKeyException.
            /// </summary>
            public Select_ActivityDataTable() : base("Select_Activity", 0, "risk_id:G,level_influence_weight:I") { }
        }
    }
}
