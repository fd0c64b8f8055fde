/*
 * Loads activity records from an OLE DB database into a collection that Windows Forms data binding
 * can sort, and computes an effect score for each activity as it is built. LoadActivities runs one
 * joined, grouped query and turns every result row into an Activity. That constructor loads the
 * frequency, damage-group and damage reference tables and the activity's risk links, then sums
 * what calcEffect returns for each linked risk. calcEffect compares a risk's old and new frequency
 * and damage weights and scales the change by this link's share of influence weight. After
 * ApplySort reorders the items, a reset ListChanged tells bound controls to redraw.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DalbeLix
{
    public class ProgramActivity:CollectionBase, IBindingList, IList, ICollection, IEnumerable
    {        
        /// <summary>
        /// Backing delegate for ListChanged. It is null while nobody subscribes, which is why
        /// ApplySort checks it before invoking, and in this class only ApplySort raises it.
        /// </summary>
        private ListChangedEventHandler onListChanged;        
        
        /// <summary>
        /// Rows are appended to whatever the collection already holds and nothing is cleared first,
        /// so a second call with the same filter lists each activity twice.
        /// </summary>
        public void LoadActivities(string Filter) {
            // By default only risk sources of type 0 are kept. A non-empty Filter replaces this
            // condition entirely and is spliced into the SQL as text, so it must be a complete
            // condition written against the joined tables' column names.
            string where = " WHERE Risk_Source.risk_source_type = 0 ";
            if (Filter != null && Filter != "")
            {
                where = " WHERE " + Filter + " ";
            }
            // Activities are reached through their risks, so an activity with no Risk_2_Activity
            // row never appears. The left join keeps activities without an expected influence, and
            // GROUP BY folds an activity linked to, say, three matching risks into a single row.
            string commandstr = "SELECT     Activity.activity_id, Activity.activity_name, Activity.date_bgn, Activity.date_end, Activity.price, Coming_Influence.coming_influence_name FROM ((((Risk INNER JOIN Risk_Source ON Risk.risk_source_id = Risk_Source.risk_source_id) INNER JOIN Risk_2_Activity ON Risk.risk_id = Risk_2_Activity.risk_id) INNER JOIN Activity ON Risk_2_Activity.activity_id = Activity.activity_id) LEFT OUTER JOIN Coming_Influence ON Activity.coming_influence_id = Coming_Influence.coming_influence_id) "+where+"GROUP BY Activity.activity_id, Activity.activity_name, Activity.date_bgn, Activity.date_end, Activity.price, Coming_Influence.coming_influence_name ORDER BY Activity.activity_name";

            OleDbCommand cmnd = new OleDbCommand();
            OleDbConnection conn = new OleDbConnection(
                Properties.Settings.Default.RAConnectionString);
            // CollectionBase exposes Add only through the IList interface, hence the cast.
            IList theList = (IList)this;

            try
            {
                conn.Open();

                cmnd.Connection = conn;
                cmnd.CommandType = CommandType.Text;
                cmnd.CommandText = commandstr;
                
                OleDbDataReader reader = cmnd.ExecuteReader();
                while (reader.Read())
                {
                    // A null column, such as coming_influence_name from the left join, becomes an
                    // empty string through ToString, and the Activity constructor treats empty
                    // date and price strings as missing values. Every constructor call runs
                    // several queries of its own, so load time grows with the number of rows.
                    theList.Add(new Activity(new Guid(reader["activity_id"].ToString()),
                        reader["activity_name"].ToString(),reader["coming_influence_name"].ToString(),reader["date_bgn"].ToString(),reader["date_end"].ToString(),reader["price"].ToString()));
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the original message, so they
                // cannot catch on the OLE DB exception type.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs whether the query succeeded or threw, so the connection is released on both
                // paths.
                conn.Close();
            }
        }

        /// <summary>
        /// The setter writes through CollectionBase.List and replaces the item at index without
        /// raising ListChanged.
        /// </summary>
        public Activity this[int index]
        {
            get
            {
                return (Activity)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        //Исходя из IBindingList

        bool System.ComponentModel.IBindingList.AllowEdit
        {
			get
			{
				return true;
			}
        }

        /// <summary>
        /// Kept false to match AddNew below, which throws NotSupportedException.
        /// </summary>
        bool System.ComponentModel.IBindingList.AllowNew
        {
            get
            {
                return false;
            }
        }

        bool System.ComponentModel.IBindingList.AllowRemove
        {
			get
			{
				return true;
			}
        }

        /// <summary>
        /// Reported true, yet ListChanged fires only from ApplySort; adding or replacing items does
        /// not notify bound controls.
        /// </summary>
        bool System.ComponentModel.IBindingList.SupportsChangeNotification
        {
			get
			{
				return true;
			}
        }

        bool System.ComponentModel.IBindingList.SupportsSearching
        {
			get
			{
				return false;
			}
        }

        bool System.ComponentModel.IBindingList.SupportsSorting
        {
			get
			{
				return true;
			}
        }

        public event ListChangedEventHandler ListChanged
        {
            add
            {
                onListChanged += value;
            }
            remove
            {
                onListChanged -= value;
            }
        }

        object System.ComponentModel.IBindingList.AddNew()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// IsSorted, SortDirection and SortProperty return fixed answers (true, Descending and
        /// Activity_Name) whatever property or direction the last ApplySort call used.
        /// </summary>
        bool System.ComponentModel.IBindingList.IsSorted
        {
			get
			{
				return true;						
			}
        }

		ListSortDirection System.ComponentModel.IBindingList.SortDirection
		{
			get
			{
				return ListSortDirection.Descending;
			}
        }

		PropertyDescriptor System.ComponentModel.IBindingList.SortProperty
		{
			get
			{
				// With fewer than two items no sort property is reported. Otherwise the first
				// item's descriptors are searched case-sensitively for Activity_Name, so renaming
				// that property makes this return null.
				if (this.InnerList.Count > 1)
				{
					PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this.InnerList[0]);
					return props.Find("Activity_Name", false);
				}
				return null;
			}
        }

        void System.ComponentModel.IBindingList.AddIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

		/// <summary>
		/// Sorts ascending with ObjectPropertyComparer on the property's name, then reverses the
		/// list for Descending. property must not be null, because its Name is read before any
		/// check.
		/// </summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			// The wait cursor is shown on the open form named mainForm. When no such form is open,
			// sorting still runs without a cursor change.
			mainForm parentRef = (mainForm)Application.OpenForms["mainForm"];
			try
			{
				if (parentRef != null)parentRef.Cursor = Cursors.WaitCursor;
				this.InnerList.Sort(new ObjectPropertyComparer(property.Name));
				if (direction == ListSortDirection.Descending)
				{
					this.InnerList.Reverse();
				}
				// A Reset event with index -1 tells bound controls to reread the whole list, since
				// every position may have changed.
				if (onListChanged != null) onListChanged(this, resetEvent);
			}
			finally
			{
				// Restored in finally, so the cursor returns to normal even if the comparer
				// throws.
				if (parentRef != null)parentRef.Cursor = Cursors.Default;
			}
		}

        /// <summary>
        /// Searching, indexes and removing the sort are not offered, and these members throw
        /// NotSupportedException.
        /// </summary>
        int System.ComponentModel.IBindingList.Find(PropertyDescriptor property, object key)
        {
            throw new NotSupportedException();
        }

        void System.ComponentModel.IBindingList.RemoveIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

        void System.ComponentModel.IBindingList.RemoveSort()
        {
            throw new NotSupportedException();
        }

		//Элементы класса ProgramActivity

		private ListChangedEventArgs resetEvent = new ListChangedEventArgs(ListChangedType.Reset, -1);
    }
    


    /// <summary>
    /// One row of the activity grid. DisplayName supplies the visible captions, and
    /// Browsable(false) hides the id, the risk id and the influence weight from automatically
    /// generated columns.
    /// </summary>
    public class Activity
    {

        /// <summary>
        /// Each Activity creates its own adapters and keeps the full Frequency, group_damage and
        /// Damage tables in these fields, so calcEffect can look up rows for every linked risk
        /// without querying again.
        /// </summary>
        private DalbeLix.Data.RADataSetTableAdapters.FrequencyTableAdapter FTA = new DalbeLix.Data.RADataSetTableAdapters.FrequencyTableAdapter();
        private DalbeLix.Data.RADataSet.FrequencyDataTable Frequency;
        private DalbeLix.Data.RADataSetTableAdapters.group_damageTableAdapter GDTA = new DalbeLix.Data.RADataSetTableAdapters.group_damageTableAdapter();
        private DalbeLix.Data.RADataSet.group_damageDataTable Group_Damage;
        private DalbeLix.Data.RADataSetTableAdapters.DamageTableAdapter DTA = new DalbeLix.Data.RADataSetTableAdapters.DamageTableAdapter();
        private DalbeLix.Data.RADataSet.DamageDataTable Damage;
        /// <summary>
        /// Holds every value exposed by the properties. The constructor never sets risk_id, so it
        /// stays Guid.Empty until Risk_Id is assigned.
        /// </summary>
        struct ActivityData
        {
            internal Guid activity_id;
            internal Guid risk_id;
            internal string activity_name;
            internal string date_bgn;
            internal string date_end;
            internal decimal price;
            internal string coming_influence_name;
            internal int level_influence_weight;
            internal string effect;
        }
        private ActivityData activityData;

        public Activity(Guid activity_id, string activity_name, string coming_influence_name, string date_bgn, string date_end, string price)
        {
        
            activityData = new ActivityData();
            // Each adapter is pointed at the configured connection string before its GetData call
            // runs.
            this.FTA.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            this.Frequency = FTA.GetData();
            this.GDTA.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            this.Group_Damage = GDTA.GetData();
            this.DTA.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            this.Damage = DTA.GetData();

            DalbeLix.Data.RADataSetTableAdapters.Risk_2_ActivityTableAdapter ATA =
                new DalbeLix.Data.RADataSetTableAdapters.Risk_2_ActivityTableAdapter();
            ATA.Connection.ConnectionString= DalbeLix.Properties.Settings.Default.RAConnectionString;
            // table holds this activity's risk links, while sel_table is the whole Select_Activity
            // result, filtered per risk inside the loop.
            DalbeLix.Data.RADataSet.Risk_2_ActivityDataTable table=
                ATA.GetDataByActivity_Id(activity_id);
            DalbeLix.Data.RADataSetTableAdapters.Select_ActivityTableAdapter SATA =
                new DalbeLix.Data.RADataSetTableAdapters.Select_ActivityTableAdapter();
            SATA.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            DalbeLix.Data.RADataSet.Select_ActivityDataTable sel_table = SATA.GetData();
            activityData.effect = "Не вычислен";
            decimal total = 0;
            string total_str="";
            bool notNumber=false;
            System.Data.DataRow[] riskLinks;
            // Each link whose risk also appears in sel_table adds calcEffect's number, and links
            // with no matching rows are skipped. For results "-2" and "1" the effect becomes "-1".
            foreach (System.Data.DataRow Row in table)
            {                
                // The risk id is quoted as text because DataTable.Select takes a filter expression
                // string.
                riskLinks = sel_table.Select("risk_id='" + Row["risk_id"].ToString() + "'");
                if (riskLinks.Length > 0)
                {
                    total_str = calcEffect(activity_id,new Guid(Row["risk_id"].ToString()),Row["level_influence_weight"].ToString(),riskLinks);
                    try
                    {
                        // calcEffect returns either a number or a message. A message fails
                        // decimal.Parse, stops the loop and becomes the Effect itself, discarding
                        // any sum so far. With no links at all the sum stays 0 and Effect is "0".
                        total = total + decimal.Parse(total_str);
                    }
                    catch
                    {
                        notNumber = true;
                        break;
                    }
                }            
            }
            if (!notNumber)
            {
                activityData.effect = total.ToString();
            }
            else
            {
                activityData.effect = total_str;
            }
            
            activityData.activity_id = activity_id;
            activityData.activity_name = activity_name;
            activityData.coming_influence_name = coming_influence_name;
            // An empty string stands for a missing date and leaves the field null. Any other value
            // is parsed and stored as a short date in the current culture.
            if (date_bgn != "")
            {
                activityData.date_bgn = Convert.ToDateTime(date_bgn).ToShortDateString();
            }
            if (date_end != "")
            {
                activityData.date_end = Convert.ToDateTime(date_end).ToShortDateString();
            }
            // Always 0 here, because the link weights that calcEffect uses come from the database
            // rows, not from this field.
            activityData.level_influence_weight = 0;
            // An empty price leaves the default 0.
            if (price != "")
            {
                activityData.price = Convert.ToDecimal(price);
            }
        }

        [DisplayName("ИД")]
        [Browsable(false)]
        public Guid Activity_Id
        {
            get
            {
                return activityData.activity_id;
            }            
        }
        [DisplayName("Мероприятие")]
        [Description("Наименование мероприятия")]
        public string Activity_Name
        {
            get
            {
                return activityData.activity_name;
            }
            set
            {
                activityData.activity_name = value;
            }
        }

        [DisplayName("Ожидаемое влияние")]
        [Description("Ожидаемое влияние мероприятия")]
        public string Coming_Influence_Name
        {
            get
            {
                return activityData.coming_influence_name;
            }
            set
            {
                activityData.coming_influence_name = value;
            }
        }

        [Browsable(false)]
        public Guid Risk_Id
        {
            get
            {
                return activityData.risk_id;
            }
            set
            {
                activityData.risk_id = value;
            }
        }

        [DisplayName("Начало")]
        [Description("Дата начала мероприятия")]
        public string Date_Bgn
        {
            get
            {
                return activityData.date_bgn;
            }
            set
            {
                activityData.date_bgn = value;
            }
        }

        [DisplayName("Окончание")]
        [Description("Дата окончания мероприятия")]
        public string Date_End
        {
            get
            {
                return activityData.date_end;
            }
            set
            {
                activityData.date_end = value;
            }
        }

        [Browsable(false)]
        public int Level_Influence_Weight
        {
            get
            {
                return activityData.level_influence_weight;
            }
            set
            {
                activityData.level_influence_weight = value;
            }
        }

        [DisplayName("Затраты")]
        [Description("Затраты на мероприятие")]
        public decimal Price
        {
            get
            {
                return activityData.price;
            }
            set
            {
                activityData.price = value;
            }
        }

        /// <summary>
        /// Holds either the summed effect or the first message returned by calcEffect, which is why
        /// the type is string.
        /// </summary>
        [DisplayName("Эффективность")]
        [Description("Эффективность мероприятия")]
        public string Effect
        {
            get
            {
                return activityData.effect;
            }
            set
            {
                activityData.effect = value;
            }
        }

        /// <summary>
        /// Returns this risk's effect as text, or a message when data is missing. The frequency
        /// change is the new frequency weight minus the old one, and each enabled damage level adds
        /// its new weight minus its old weight. The sum is multiplied by this link's influence
        /// weight, divided by the total over riskLinks and rounded to one decimal. Example:
        /// frequency weights 3→1 give -2, and one level with weights 4→2 gives -2, for a sum of -4.
        /// A link weight of 1 out of a total of 2 gives -2.
        /// </summary>
        private string calcEffect(Guid activity_id,Guid risk_id, string level_influence_weight,System.Data.DataRow[] riskLinks)
        {
            double totalEffect = 0;
            int freqTotal = 0;
            int damageTotal = 0;
            int damageCount = 0;
            DalbeLix.Data.RADataSetTableAdapters.RiskTableAdapter RTA =
                new DalbeLix.Data.RADataSetTableAdapters.RiskTableAdapter();
            RTA.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            DalbeLix.Data.RADataSet.RiskDataTable risks =
                RTA.GetDataByRiskId(risk_id);
            // The risk row must exist before any of its frequency or damage ids can be read.
            if (risks.Rows.Count == 0) return "У мероприятия нет связи с риском";
            System.Data.DataRow risk=risks.Rows[0];
        
            // The reference tables are checked before any lookup, so an empty one yields its own
            // message instead of the missing-estimate message below.
            if (Frequency.Rows.Count == 0) return "Справочник частот пуст";
            if (Group_Damage.Rows.Count == 0) return "Справочник групп ущерба пуст";
            if (Damage.Rows.Count == 0) return "Справочник ущербов пуст";
            // A null frequency id concatenates as an empty string, matches no row and leads to the
            // missing-estimate message below.
            System.Data.DataRow[] frequencyRows=Frequency.Select("frequency_id='"+risk["frequency_id"]+"'");
            System.Data.DataRow[] newFrequencyRows=Frequency.Select("frequency_id='"+risk["new_frequency_id"]+"'");
            if (    (frequencyRows.Length > 0) &&
                    (newFrequencyRows.Length > 0)    )
            {
                try
                {
                    freqTotal = freqTotal - int.Parse(frequencyRows[0]["weight"].ToString());
                    freqTotal = freqTotal + int.Parse(newFrequencyRows[0]["weight"].ToString());
                }
                catch
                {
                    return "Не могу определить веса для выбранных частот возникновения опасностей";
                }
            }
            else
            {
                return "Нет оценки частоты возникновения опасности";
            }
            System.Data.DataRow[] groupRows;
            // The ten damage levels map to the columns damage_1_id to damage_10_id and
            // new_damage_1_id to new_damage_10_id. A level counts only when group_damage has a
            // type-0 row for risk_level_i whose enable text parses as true.
            for (int i = 1; i <= 10; i++)
            {
                groupRows = Group_Damage.Select("column_name = 'risk_level_" + i.ToString() + "' and group_damage_type=0");
                if ((groupRows.Length > 0) &&
                    bool.Parse(groupRows[0]["enable"].ToString()))
                {
                    System.Data.DataRow[] damageRows = Damage.Select("damage_id ='" + risk["damage_" + i.ToString() + "_id"].ToString() + "'");
                    System.Data.DataRow[] newDamageRows = Damage.Select("damage_id ='" + risk["new_damage_" + i.ToString() + "_id"].ToString() + "'");
                    if (damageRows.Length > 0 && newDamageRows.Length > 0)
                    {
                        try
                        {
                            damageTotal = damageTotal - int.Parse(damageRows[0]["weight"].ToString());
                            damageTotal = damageTotal + int.Parse(newDamageRows[0]["weight"].ToString());
                            damageCount++;
                        }
                        catch
                        {
                            return "Не могу определить веса для заданных ущербов";
                        }
                    }
                    else if (damageRows.Length > 0 || newDamageRows.Length > 0)
                    {
                        return "Нет оценки по одному из видов ущерба";
                    }
                }
            }

            totalEffect = freqTotal + damageTotal;

            int levelInfluence=0;
            try
            {
                // An unparsable link weight becomes 0, which makes the scaled effect 0 whenever
                // the total is nonzero.
                levelInfluence = int.Parse(level_influence_weight);
            }
            catch
            {
                levelInfluence = 0;
            }
            int totalLevelInfluence;
            try
            {
                totalLevelInfluence = 0;
                // Sums the weights of every Select_Activity row for this risk. An empty weight
                // fails Convert.ToInt32 and lands in the catch below.
                foreach (System.Data.DataRow d in riskLinks)
                {
                    totalLevelInfluence = totalLevelInfluence + Convert.ToInt32(d["level_influence_weight"].ToString());
                }
                // A zero total would divide by zero, so the effect is set to 0 instead.
                if (totalLevelInfluence != 0)
                {
                    // Example: -5 × 1 / 3 = -1.666…, which rounds to -1.7.
                    totalEffect=Math.Round(totalEffect*levelInfluence/totalLevelInfluence,1,MidpointRounding.AwayFromZero);
                }
                else
                {
                    totalEffect = 0;
                }
            }
            catch
            {
                return "Не могу определить суммарный эффект, возможно не определена степень воздействия";
            }
            // Formatted in the current culture, which matches the decimal.Parse the constructor
            // applies to the result.
            return totalEffect.ToString();
        }
        
    }
}
