/*
 * Builds the text of one SQL SELECT for one performance object on one machine, reading from a
 * table whose alias is the machine name, "@", then the object's SQL-compliant name. The public
 * method assembles the statement in a fixed order: select list (optional TOP, TimeStamp, optional
 * Instance, counters), FROM with an optional join table, WHERE with the time range, the join
 * condition, instance and threshold filters, and an optional ORDER BY. The private helpers either
 * return a fragment or extend a string passed by ref. Every helper looks only at request entries
 * whose ObjectName equals po.Name.
 */
using System;
using System.Linq;

using RALMEDEX.Common.PerformanceData;

namespace RALMEDEX.Common.DataAccess.Services
{
    /// <summary>
    /// Holds no state; every member is static and works only on its arguments.
    /// </summary>
    class PerformanceDataServiceSQLHelper
    {
        #region public static functions
        public static string buildSQLQueryforObjectByMachine(PerformanceDataRequest DataRequest, string MachineName, PerformanceObject po, DateTime StartTime, DateTime EndTime)
        {
            string queryStr = "SELECT";
            string orderBy = "";

            // * the element of this query that influences the instance names is the TOP x command.
            string queryInstanceIdentifier = "";
            // The same machine@object form is rebuilt inside the helpers, so all column references
            // agree with this alias.
            string tableAliasName = MachineName + "@" + po.SQLCompliantName;
            // Must run before anything else is appended, because TOP has to come straight after
            // SELECT; it also sets orderBy, which is used only at the end.
            PerformanceDataServiceSQLHelper.buildTopXFiltersSQL(DataRequest, po, tableAliasName, ref queryInstanceIdentifier, ref orderBy);

            // queryInstanceIdentifier is empty or starts with a space, and the TimeStamp column
            // adds its own leading space, so "SELECT" stays separated either way.
            queryStr += queryInstanceIdentifier;
            queryStr += " " + tableAliasName + ".TimeStamp";
            // * add the instance name if needed
            if (po.IsInstanced != null && (bool)po.IsInstanced)
            {
                queryStr += ", " + tableAliasName + ".Instance";
            }
        	
            // * add the counters
            queryStr += PerformanceDataServiceSQLHelper.buildCounterSelectionSQL(MachineName, po);

            // * handle the join to filter select join
            appendSelectJoinToFilterSQL(DataRequest, po, ref queryStr);

            // With a join-to filter, the next call adds a second table to this FROM list,
            // separated by a comma.
            queryStr += " FROM " + tableAliasName;

            appendFromJoinToFilterSQL(DataRequest, po, MachineName, ref queryStr);

            // Both time bounds are inclusive and are given as the parameter names @startTime and
            // @endTime, which the executing command must supply.
            queryStr += " WHERE " + tableAliasName + ".TimeStamp >= @startTime And " + tableAliasName + ".TimeStamp <= @endTime ";

            //* build additional WHERE clause statements
            string whereAddendum = "";
            // Both fragments are built before the join condition is appended, but added after it.
            string tempCounterFilter = PerformanceDataServiceSQLHelper.buildCounterFilterSQL(DataRequest, po, tableAliasName);
            string instanceClause = PerformanceDataServiceSQLHelper.buildInstanceClauseSQL(DataRequest, po, tableAliasName);

            // The instance clause comes first, and an AND goes between the two fragments only when
            // both are non-empty.
            if (instanceClause.Length > 0)
            {
                whereAddendum += instanceClause;
            }
            if (tempCounterFilter.Length > 0)
            {
                if (whereAddendum.Length > 0)
                {
                    whereAddendum += " AND ";
                }
                whereAddendum += tempCounterFilter;
            }

            // * handle the where join to filter join 
            appendWhereJoinToFilterSQL(DataRequest, po, MachineName, ref queryStr);

            //* add additional WHERE clause statements
            if (whereAddendum.Length > 0)
            {
                // Safe to start with AND because the WHERE clause already holds the time-range
                // condition.
                queryStr += " AND " + whereAddendum;
            }

            //* Add order by clause
            if (orderBy.Length > 0)
            {
                // orderBy already starts with " ORDER BY", so it is appended as is.
                queryStr += orderBy;
            }
            
            return queryStr;
        }
        #endregion
        #region private static functions

        /// <summary>
        /// Appends nothing; it throws if a join-to filter for this object names a join counter that
        /// is not among the object's requested counters, because the join condition compares that
        /// counter's column.
        /// </summary>
        private static void appendSelectJoinToFilterSQL(PerformanceDataRequest DataRequest, PerformanceObject po, ref string query)
        {
            // * check that the join to counter of each join to filter for the current object is part of the request.
            if (DataRequest.JoinToFilters != null)
            {
                foreach (PerformanceObjectJoinToFilter poJoinToFilter in DataRequest.JoinToFilters)
                {
                    if (poJoinToFilter.ObjectName != po.Name)
                    {
                        continue;
                    }
                    if (!po.Counters.Contains(new PerformanceCounter(poJoinToFilter.JoinToCounterName)))
                    {
                        throw new Exception("The join to counter " + poJoinToFilter.JoinToCounterName + " must be specified in the request for the join to filter for object " + poJoinToFilter.ObjectName + " and join to object " + poJoinToFilter.JoinToObjectName + ".");
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Adds the join-to object's table for the first filter matching this object; later
        /// matching filters are ignored because of the break.
        /// </summary>
        private static void appendFromJoinToFilterSQL(PerformanceDataRequest DataRequest, PerformanceObject po, string machineName, ref string query)
        {
            if (DataRequest.JoinToFilters != null)
            {
                foreach (PerformanceObjectJoinToFilter poJoinToFilter in DataRequest.JoinToFilters)
                {
                    if (poJoinToFilter.ObjectName != po.Name)
                    {
                        continue;
                    }
                    if (query.Length > 0)
                    {
                        // The join-to table alias uses the same machine@name form, so the
                        // condition from appendWhereJoinToFilterSQL can refer to it.
                        query += ", " + machineName + "@" + SQLIdentifierTransformer.TransformToSQLCompliant(poJoinToFilter.JoinToObjectName);
                        break;
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Appends the join condition for the first matching filter: the join counter column must
        /// be equal in both tables, and so must the TimeStamp.
        /// </summary>
        private static void appendWhereJoinToFilterSQL(PerformanceDataRequest DataRequest, PerformanceObject po, string machineName, ref string query)
        {

            if (DataRequest.JoinToFilters != null)
            {
                foreach (PerformanceObjectJoinToFilter poJoinToFilter in DataRequest.JoinToFilters)
                {
                    if (poJoinToFilter.ObjectName != po.Name)
                    {
                        continue;
                    }
                    string objectAlias = machineName + "@" + po.SQLCompliantName;
                    string joinToObjectAlias = machineName + "@" + SQLIdentifierTransformer.TransformToSQLCompliant(poJoinToFilter.JoinToObjectName);
                    if (query.Length > 0)
                    {
                        query += " AND " + joinToObjectAlias + "." + SQLIdentifierTransformer.TransformToSQLCompliant(poJoinToFilter.JoinToCounterName) + "=" + objectAlias + "." + SQLIdentifierTransformer.TransformToSQLCompliant(poJoinToFilter.JoinToCounterName) + " AND " + joinToObjectAlias + ".TimeStamp = " + objectAlias + ".TimeStamp";
                        break;
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Only the first TopX filter whose ObjectName matches is considered, because the loop
        /// breaks after it whether or not its counter is found.
        /// </summary>
        private static void buildTopXFiltersSQL(PerformanceDataRequest DataRequest, PerformanceObject po, string tableAliasName, ref string query, ref string orderBy)
        {
            // * check if there are any topX filters, and add them to the query if required.
            if (DataRequest.PerformanceCounterTopXFilters != null)
            {
                foreach (PerformanceCounterTopXFilter counterTopXFilter in DataRequest.PerformanceCounterTopXFilters)
                {
                    if (counterTopXFilter.ObjectName != po.Name)
                    {
                        continue;
                    }
                    PerformanceCounter topXCounter = new PerformanceCounter(counterTopXFilter.CounterName);
                    // * find out if po contains the performancecounter identified in counterTopXFilter.
                    if (po.Counters.Contains(topXCounter))
                    {
                        // Example: Value 10 adds " TOP 10", which together with the descending
                        // ORDER BY keeps the 10 rows with the highest values of that counter.
                        query += " TOP " + counterTopXFilter.Value;
                        // Overwrites orderBy rather than appending to it, so the statement has at
                        // most one ORDER BY.
                        orderBy = " ORDER BY " + tableAliasName + "." + topXCounter.SQLCompliantName + " DESC ";
                    }
                    break;
                }
            }
           return;
        }

        /// <summary>
        /// Returns an empty string unless the object is instanced and some instance filter for it
        /// has at least one name; names from every matching filter go into one IN list.
        /// </summary>
        private static string buildInstanceClauseSQL(PerformanceDataRequest DataRequest, PerformanceObject po, string tableAliasName)
        {
            string instanceClause = "";
            if (po.IsInstanced != null && (bool)po.IsInstanced && DataRequest.InstanceFilters != null)
            {
                foreach (PerformanceObjectInstanceFilter performanceObjectInstanceFilter in DataRequest.InstanceFilters)
                {
                    // * find the matching object name
                    if (performanceObjectInstanceFilter.ObjectName != po.Name)
                    {
                        continue;
                    }
                    for (int i = 0; i < performanceObjectInstanceFilter.InstanceNames.Length ; i++)
                    {
                        if (instanceClause.Length == 0)
                        {
                            instanceClause = " " + tableAliasName + ".Instance IN (";
                            // Single quotes are doubled and a null name becomes an empty string
                            // literal; for example, names "_Total" and "a'b" give " alias.Instance
                            // IN ('_Total', 'a''b')".
                            instanceClause += "'" + (performanceObjectInstanceFilter.InstanceNames[i] ?? "").Replace("'", "''") + "'";
                        }
                        else
                        {
                            instanceClause += ", ";
                            instanceClause += "'" + (performanceObjectInstanceFilter.InstanceNames[i] ?? "").Replace("'", "''") + "'";
                        }
                    }
                }
                // Closes the IN list only if it was opened, so an object with no names produces no
                // clause at all.
                if (instanceClause.Length > 0)
                    instanceClause += ")";
            }
            return instanceClause;
        }
        /// <summary>
        /// Joins all threshold tests for this object with AND; for example, a GT test on counter
        /// PctTime with threshold 80 gives "alias.PctTime &gt; 80".
        /// </summary>
        private static string buildCounterFilterSQL(PerformanceDataRequest DataRequest, PerformanceObject po, string tableAliasName)
        {
            string counterFilter = "";
            if (DataRequest.PerformanceCounterTestFilters != null)
            {
                foreach (PerformanceCounterThresholdTestFilter performanceCounterTestFilter in DataRequest.PerformanceCounterTestFilters)
                {
                    // * find the matching object name
                    if (performanceCounterTestFilter.ObjectName != po.Name)
                    {
                        continue;
                    }
                    if (counterFilter.Length > 0)
                    {
                        counterFilter += " AND ";
                    }
                    counterFilter += tableAliasName + "." + SQLIdentifierTransformer.TransformToSQLCompliant(performanceCounterTestFilter.CounterName);
                    switch (performanceCounterTestFilter.Type)
                    {
                        case PerformanceCounterThresholdTestType.EQ:
                            counterFilter += " = ";
                            break;
                        case PerformanceCounterThresholdTestType.GT:
                            counterFilter += " > ";
                            break;
                        case PerformanceCounterThresholdTestType.GTE:
                            counterFilter += " >= ";
                            break;
                        case PerformanceCounterThresholdTestType.LT:
                            counterFilter += " < ";
                            break;
                        case PerformanceCounterThresholdTestType.LTE:
                            counterFilter += " <= ";
                            break;
                    }
                    // The threshold is concatenated as its string form, with no quoting.
                    counterFilter += performanceCounterTestFilter.ThresholdValue;
                }
            }
            return counterFilter;
        }

        /// <summary>
        /// Each counter column is preceded by ", " so it follows the TimeStamp or Instance column;
        /// returns an empty string when Counters is null or empty.
        /// </summary>
        private static string buildCounterSelectionSQL(string MachineName, PerformanceObject po)
        {
            string tempCounterSelectionSQL = "";
            if (po.Counters != null)
            {
                foreach (PerformanceCounter counter in po.Counters)
                {
                    // * add the counter name 
                    tempCounterSelectionSQL += ", ";
                    tempCounterSelectionSQL += MachineName + "@" + po.SQLCompliantName + "." + counter.SQLCompliantName;
                }
            }
            return tempCounterSelectionSQL;
        }
        #endregion
    }
}
