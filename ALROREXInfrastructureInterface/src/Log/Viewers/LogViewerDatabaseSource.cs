/*
 * Fills a log viewer from the local database storage. The viewer profile's rules are built into
 * one query condition, so the database does the filtering. The newest MaxEntries matching rows are
 * read, mapped to view items, checked again by the profile and, when the profile is hierarchical,
 * nested under their parents. The combiner supplies And and Or for conditions the query can run.
 * The finished list replaces Entries in one UI-thread call.
 */
using System.Windows;
using System.Windows.Threading;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using ALROREX.Infrastructure.Interface.Log.Storages;
using ALROREX.Infrastructure.LogDAL.DatabaseSpecific;
using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.LogDAL.Linq;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    /// <summary>
    /// Joins two conditions on entities into one, in a form the database query can run.
    /// </summary>
    public interface IBinaryCombineExpression<T>
    {
        Expression<Func<T, bool>> And(Expression<Func<T, bool>> a, Expression<Func<T, bool>> b);
        Expression<Func<T, bool>> Or(Expression<Func<T, bool>> a, Expression<Func<T, bool>> b);
    }

    /// <summary>
    /// Shows the latest entries of the local log database that the profile lets through.
    /// </summary>
    internal class LogViewerDatabaseSource : LogViewerSourceBase
    {
        private readonly IBinaryCombineExpression<LogEntryEntity> combiner;

        /// <summary>The number of latest entries read.</summary>
        public int MaxEntries = 2000;

        public LogViewerDatabaseSource(IBinaryCombineExpression<LogEntryEntity> combiner)
        {
            this.combiner = combiner;
        }

        private static LogLocalDatabaseStorage Storage
        {
            // The manager lists only storages whose Init succeeded, so null here means there is no
            // database to read.
            get { return LogManager.Instance.Storages.OfType<LogLocalDatabaseStorage>().FirstOrDefault(); }
        }

        public override void RefreshSource()
        {
            List<LogEntryViewItem> items = new List<LogEntryViewItem>();
            // Without the database storage, items stays empty and the view ends up cleared rather
            // than keeping old entries.
            if (Storage != null)
            {
                using (DataAccessAdapter adapter = new DataAccessAdapter(LogLocalDatabaseStorage.sConnectionString))
                {
                    LinqMetaData metadata = new LinqMetaData(adapter);
                    // The whole category table is read once, to map IDs to names both for the
                    // filter and for the items.
                    Dictionary<int, string> categoryNames = metadata.LogCategory.ToArray().ToDictionary(c => c.ID, c => c.Name);
                    // Sorting newest first and taking MaxEntries keeps the latest 2000 rows by
                    // default; Reverse then puts them back in time order, oldest first.
                    LogEntryEntity[] rows = metadata.LogEntry.Where(ProfileFilter(categoryNames))
                        .OrderByDescending(e => e.Time).Take(MaxEntries).ToArray();
                    foreach (LogEntryEntity row in rows.Reverse())
                    {
                        LogEntryViewItem item = Map(row, categoryNames);
                        // The profile's own check also runs on each mapped item, after the query
                        // condition.
                        if (Profile.CheckPassRule(item))
                            items.Add(item);
                    }
                }
            }

            ObservableCollection<LogEntryViewItem> shown = new ObservableCollection<LogEntryViewItem>();
            if (Profile.Hierachical)
            {
                Dictionary<int, LogEntryViewItem> byID = items.ToDictionary(i => i.ID);
                foreach (LogEntryViewItem item in items)
                {
                    LogEntryViewItem parent;
                    // An item whose parent is not among the loaded items, because it is older than
                    // the latest MaxEntries or was filtered out, is shown at top level; children
                    // join their parent in time order.
                    if (item.ParentLogEntryID.HasValue && byID.TryGetValue(item.ParentLogEntryID.Value, out parent))
                    {
                        item.ParentLogEntry = parent;
                        if (parent.ChildLogEntries == null)
                            parent.ChildLogEntries = new ObservableCollection<LogEntryViewItem>();
                        parent.ChildLogEntries.Add(item);
                    }
                    else
                        shown.Add(item);
                }
            }
            else
                foreach (LogEntryViewItem item in items)
                    shown.Add(item);

            // All database work is done on the calling thread before this point; the collection is
            // changed only inside the UI-thread call.
            ActionItem.UIThreadCallForLog(() =>
            {
                Entries.Clear();
                foreach (LogEntryViewItem item in shown)
                    Entries.Add(item);
            });
        }

        public override void ClearSource()
        {
            LogLocalDatabaseStorage storage = Storage;
            if (storage != null)
                storage.Clear();
            // ClearSource refreshes even without a database storage, which empties the view.
            RefreshSource();
        }

        /// <summary>
        /// The profile's rules as one condition on the rows: each defined category by its own
        /// rule, the other categories by the default rule (all of them when it is undefined).
        /// </summary>
        private Expression<Func<LogEntryEntity, bool>> ProfileFilter(Dictionary<int, string> categoryNames)
        {
            Expression<Func<LogEntryEntity, bool>> filter = null;
            List<int> definedIDs = new List<int>();
            foreach (KeyValuePair<int, string> category in categoryNames)
            {
                LogFilterViewerProfileItem rule = Profile.Get(category.Value, false);
                // A category with no rule, or with a rule whose Enabled is null, is left to the
                // default rule.
                if (rule == null || !rule.Enabled.HasValue)
                    continue;
                definedIDs.Add(category.Key);
                if (rule.Enabled.Value)
                    filter = Or(filter, Rule(category.Key, rule));
            }
            LogFilterViewerProfileItem defaultRule = Profile.Get("", false);
            if (defaultRule == null || !defaultRule.Enabled.HasValue || defaultRule.Enabled.Value)
            {
                // The condition captures a fixed array, so later changes to definedIDs cannot
                // alter it.
                int[] ids = definedIDs.ToArray();
                Expression<Func<LogEntryEntity, bool>> others = e => !ids.Contains(e.LogCategoryID);
                if (defaultRule != null && defaultRule.Enabled.HasValue)
                    others = combiner.And(others, Rule(null, defaultRule));
                filter = Or(filter, others);
            }
            // If nothing is enabled, for example every rule including the default is disabled, the
            // condition matches no row instead of all rows.
            return filter ?? (e => false);
        }

        private Expression<Func<LogEntryEntity, bool>> Or(Expression<Func<LogEntryEntity, bool>> a, Expression<Func<LogEntryEntity, bool>> b)
        {
            // null means no condition yet, so the first term is taken as it is.
            return a == null ? b : combiner.Or(a, b);
        }

        private Expression<Func<LogEntryEntity, bool>> Rule(int? categoryID, LogFilterViewerProfileItem rule)
        {
            // Priorities compare by the enum's numeric order, so a MinPriority of Warning keeps
            // Warning, Error and Highest rows.
            int minPriority = (int)rule.MinPriority;
            int minUserPriority = rule.MinUserPriority;
            Expression<Func<LogEntryEntity, bool>> priorities = e => e.Priority >= minPriority && e.UserPriority >= minUserPriority;
            if (!categoryID.HasValue)
                return priorities;
            int id = categoryID.Value;
            // A category rule requires both the category ID and the priority limits.
            return combiner.And(e => e.LogCategoryID == id, priorities);
        }

        /// <summary>
        /// Reads Categories under the manager's lock, as that property requires. A name that is not
        /// registered in this process gets a new unregistered category, and an ID missing from the
        /// table gets one named "?".
        /// </summary>
        private static LogEntryViewItem Map(LogEntryEntity row, Dictionary<int, string> categoryNames)
        {
            string name;
            LogCategory category = null;
            if (categoryNames.TryGetValue(row.LogCategoryID, out name))
                lock (LogManager.Instance)
                    if (!LogManager.Instance.Categories.TryGetValue(name, out category))
                        category = new LogCategory(name, "");
            // The stored number is cast back to LogEntryPriority; a number outside the enum stays
            // as a plain numeric value.
            return new LogEntryViewItem
            {
                ID = row.ID,
                Time = row.Time,
                Category = category ?? new LogCategory("?", ""),
                Priority = (LogEntryPriority)row.Priority,
                UserPriority = row.UserPriority,
                Session = row.Session,
                Title = row.Title,
                Details = row.Details,
                ParentLogEntryID = row.ParentLogEntryID,
            };
        }
    }
}
