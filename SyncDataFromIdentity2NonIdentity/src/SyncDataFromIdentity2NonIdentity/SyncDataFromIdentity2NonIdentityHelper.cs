/*
 * Copies rows of one LINQ to SQL entity type from a server data context into a local POS context,
 * matching rows by a long primary key. The insert/update path stores each copied row's server
 * TimeStamp in the local TimeStampCode, so the highest local value marks how far copying got. Only
 * newer server rows, plus server rows whose key is missing locally, are copied. The delete path
 * removes local rows whose key is gone from the server. Both paths report through the item's
 * counters, honour its IsRun flag, and use IIdentity2NonIdentityEntity<T> members when T
 * implements them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Data.Linq;
using DBMLHelper;
using SyncDataFromIdentity2NonIdentity.Shared;
using CloneHelper;

namespace SyncDataFromIdentity2NonIdentity
{
    static public class SyncDataFromIdentity2NonIdentityHelper
    {

        /// <summary>
        /// The item may be null; then every row is processed and submitted with no progress
        /// tracking.
        /// </summary>
        static public void Identity2NonIdentity_InsertUpdate<T>(LinQDatas.ISyncDataFromIdentity2NonIdentityItem _ISyncDataFromIdentity2NonIdentityItem)
            where T : class, new()
        {
            // Both contexts are disposed when the method ends, including the early returns on
            // IsRun or on an error.
            using (var datanew = ShareDatas.DataNonIdentityDataContext_POS())
            {
                using (var dataserver = ShareDatas.DataNonIdentityDataContext_Server())
                {
                    #region getdata

                    // T must expose both columns under these exact names: TimeStamp is read from
                    // server rows and TimeStampCode is written on local rows.
                    var FieldTimeStampCode = "TimeStampCode";
                    var FieldTimeStamp = "TimeStamp";



                    Expression<Func<T, Binary>> ExpressionFIELD_TimeStampCode = DBMLHelper.DataContextHelper.Build_Expression_FIELD<T, Binary>(FieldTimeStampCode);
                    Expression<Func<T, Binary>> ExpressionFIELD_TimeStamp = DBMLHelper.DataContextHelper.Build_Expression_FIELD<T, Binary>(FieldTimeStamp);
                    Expression<Func<T, long>> ExpressionFIELD_PrimaryKey = DBMLHelper.DataContextHelper.Build_Expression_PK<T, long>();
                    
                    Func<T, long> FIELD_PrimaryKey = ExpressionFIELD_PrimaryKey.Compile();

                    var FIELD_TimeStamp = ExpressionFIELD_TimeStamp.Compile();
                    var FIELD_TimeStampCode = ExpressionFIELD_TimeStampCode.Compile();
                    // Reflection setter for TimeStampCode, used only when T does not implement the
                    // entity interface.
                    var ParameterFieldTimeStampCode = typeof(T).GetProperty(FieldTimeStampCode);



                  


                    // Highest TimeStampCode among local rows, computed by the database: the server
                    // TimeStamp of the newest row already copied.
                    var source_binary = datanew.GetTable<T>().OrderByDescending(ExpressionFIELD_TimeStampCode).Select(ExpressionFIELD_TimeStampCode).FirstOrDefault();
                    
                    if (source_binary == null)
                    {
                        // With no local rows, the mark becomes eight zero bytes, which Compare
                        // ranks at or below any eight-byte value, so any server row with a larger
                        // TimeStamp qualifies.
                        source_binary = new Binary(new byte[8]);
                    }

                    T[] destination_datas = null;

                    
                    // Builds s => BinaryComparer.Compare(s.TimeStamp, mark) > 0 by hand, since
                    // Binary has no > operator to write in a lambda.
                    var s = Expression.Parameter(typeof(T), "s");
                    // left 
                    var property = Expression.PropertyOrField(s, FieldTimeStamp);

                    
                    // Found by name; BinaryComparer declares a single Compare, so the first match
                    // is that method.
                    MethodInfo method = typeof(BinaryComparer).GetMethods().FirstOrDefault(c => c.Name == "Compare");

                    // Form the method call
                    var methodCall = Expression.Call(method, property, Expression.Constant(source_binary));
                    
                    // The result delegate is the left/middle(method)/right side expression
                    BinaryExpression result = Expression.GreaterThan(methodCall, Expression.Constant(0));
                    var ParameterladaExpression = Expression.Lambda<Func<T, bool>>(result, s);

                    // Ascending TimeStamp order lets the mark advance row by row. For example,
                    // with mark 05 and server TimeStamps 09, 06 and 04, rows 06 then 09 are
                    // fetched. After both succeed, the local maximum is 09, and the next run asks
                    // only for rows above 09.
                    destination_datas = (dataserver.GetTable<T>().Where(ParameterladaExpression).OrderBy(ExpressionFIELD_TimeStamp).ToArray());



                    if (_ISyncDataFromIdentity2NonIdentityItem != null)
                    {
                        // Counters restart on each run; TotalNumberRun counts only the newer rows,
                        // not the missing-key rows added below.
                        _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRun = 0;
                        _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRunCompleted = 0;


                        _ISyncDataFromIdentity2NonIdentityItem.Status = false;

                        if (destination_datas != null)
                        {


                            _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRun += destination_datas.Count();
                        }


                    }
                    var AllDis = new List<T>();
                    AllDis.AddRange(destination_datas);

                  




                    // This instance exists only to test whether T implements the entity interface
                    // and to reach its helpers.
                    var allNew = new T();
                    var ai_allNew = allNew as LinQDatas.IIdentity2NonIdentityEntity<T>;
                    long[] local_allIDNew = new long[0];
                    long[] server_allIDNew = new long[0];

                    if (ai_allNew != null)
                    {
                        // The full key lists of both sides are loaded into memory.
                        local_allIDNew = ai_allNew.GetAllID(datanew);
                        server_allIDNew = ai_allNew.GetAllID(dataserver);
                    }
                    else
                    {
                        local_allIDNew = datanew.GetTable<T>().Select(ExpressionFIELD_PrimaryKey).ToArray();
                        server_allIDNew = dataserver.GetTable<T>().Select(ExpressionFIELD_PrimaryKey).ToArray();
                    }


                    // Server keys absent locally, with duplicates removed by Except; these rows
                    // are copied even if their TimeStamp is not above the mark. For example,
                    // server {1,2,3} and local {1} give {2,3}.
                    var remote_id = server_allIDNew.Except(local_allIDNew).ToArray();
                    if (remote_id != null)
                    {
                        foreach (var id in remote_id)
                        {
                            T r = default(T);
                            if (ai_allNew != null)
                            {
                                r = ai_allNew.FirstOrDefault(dataserver, id);
                            }
                            else
                            {
                                Expression<Func<T, bool>> ExpressionFIELD = DBMLHelper.DataContextHelper.Build_Expression_EqualPK<T, long>(id);
                                r = dataserver.GetTable<T>().FirstOrDefault(ExpressionFIELD);
                            }

                            // A key with no matching row is skipped. A row can be both newer and
                            // missing; by its second pass the first pass has been submitted, so
                            // the lookup finds it and updates it.
                            if (r != null) AllDis.Add(r);

                        }
                    }


                    #endregion
                    foreach (var e in AllDis)
                    {
                        try
                        {

                            // Checked before each row, so clearing IsRun stops the run between
                            // rows and skips the final submit.
                            if (_ISyncDataFromIdentity2NonIdentityItem != null && _ISyncDataFromIdentity2NonIdentityItem.IsRun == false)
                            {
                                return;
                            }



                            var edis = default(T);
                            // The local row is looked up under the same key value as the server
                            // row.
                            var eidentity = FIELD_PrimaryKey(e);

                            if (ai_allNew != null)
                            {
                                edis = ai_allNew.FirstOrDefault(datanew, eidentity);
                            }
                            else
                            {
                                Expression<Func<T, bool>> ExpressionFIELD = DBMLHelper.DataContextHelper.Build_Expression_EqualPK<T, long>(eidentity);
                                edis = datanew.GetTable<T>().FirstOrDefault(ExpressionFIELD);
                            }

                            var ai = e as LinQDatas.IIdentity2NonIdentityEntity<T>;

                            Binary FIELDVALUECODE = null;
                            // Taken from the server row; it becomes the local row's TimeStampCode
                            // below.
                            if (ai != null) FIELDVALUECODE = ai.TimeStamp;
                            else FIELDVALUECODE = FIELD_TimeStamp(e);

                            if (edis != null)
                            {


                                // TimeStampCode is excluded from the copy so it is set only from
                                // the server TimeStamp afterwards.
                                CloneHelper.CloneHelper.CopyDBMLEntityFields<T>(e, edis, false, new string[] { FieldTimeStampCode });



                            }
                            else
                            {


                                // No local row has this key, so a new entity receives the server
                                // row's fields and is queued for insert.
                                edis = new T();
                                
                               
                                CloneHelper.CloneHelper.CopyDBMLEntityFields<T>(e, edis, true, new string[] { FieldTimeStampCode });
                                datanew.GetTable<T>().InsertOnSubmit(edis);
                                
                              
                            }
                            var aFIELDCODE = edis as LinQDatas.IIdentity2NonIdentityEntity<T>;
                            // Setting TimeStampCode last records the row as copied; this is the
                            // value the next run's mark query reads.
                            if (aFIELDCODE != null) aFIELDCODE.TimeStampCode = FIELDVALUECODE; else ParameterFieldTimeStampCode.SetValue(edis, FIELDVALUECODE, null);


                            // With IsRun false, the row is neither counted nor submitted, and the
                            // next iteration returns.
                            if (_ISyncDataFromIdentity2NonIdentityItem == null || _ISyncDataFromIdentity2NonIdentityItem.IsRun == true)
                            {
                                if (_ISyncDataFromIdentity2NonIdentityItem != null)
                                {
                                    _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRunCompleted += 1;
                                }
                                // Submitting per row keeps each row's progress if a later row
                                // fails; a failing row ends the run, so no later row moves the
                                // high-water mark past it.
                                datanew.SubmitChanges();
                            }



                        }
                        catch (Exception ex)
                        {
                            // An error is reported and ends the run; Status stays false.
                            SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusError(ex.Message);
                            return;
                        } 
                    }
                    // Reached only after the loop finishes without returning; Status becomes true
                    // and any remaining changes are submitted.
                    if (_ISyncDataFromIdentity2NonIdentityItem == null || _ISyncDataFromIdentity2NonIdentityItem.IsRun == true)
                    {
                        if (_ISyncDataFromIdentity2NonIdentityItem != null)
                        {
                            _ISyncDataFromIdentity2NonIdentityItem.Status = true;
                        }
                        datanew.SubmitChanges();
                    }

                }

            }


        }

        /// <summary>
        /// Removes local rows whose key no longer exists on the server, after resetting the item's
        /// counters and Status as the insert/update path does.
        /// </summary>
        static public void Identity2NonIdentity_Delete<T>(LinQDatas.ISyncDataFromIdentity2NonIdentityItem _ISyncDataFromIdentity2NonIdentityItem)
            where T : class, new()
        {



            using (var datanew = ShareDatas.DataNonIdentityDataContext_POS())
            {
                using (var dataserver = ShareDatas.DataNonIdentityDataContext_Server())
                {
                    #region getdata


                    


                    var FieldTimeStampCode = "TimeStampCode";
                    var FieldTimeStamp = "TimeStamp";



                    Expression<Func<T, Binary>> ExpressionFIELD_TimeStampCode = DBMLHelper.DataContextHelper.Build_Expression_FIELD<T, Binary>(FieldTimeStampCode);
                    Expression<Func<T, Binary>> ExpressionFIELD_TimeStamp = DBMLHelper.DataContextHelper.Build_Expression_FIELD<T, Binary>(FieldTimeStamp);
                    Expression<Func<T, long>> ExpressionFIELD_PrimaryKey = DBMLHelper.DataContextHelper.Build_Expression_PK<T, long>();
                    Func<T, long> FIELD_PrimaryKey = ExpressionFIELD_PrimaryKey.Compile();

                    var FIELD_TimeStamp = ExpressionFIELD_TimeStamp.Compile();
                    var FIELD_TimeStampCode = ExpressionFIELD_TimeStampCode.Compile();
                    var ParameterFieldTimeStampCode = typeof(T).GetProperty(FieldTimeStampCode);



                    var source_binary = datanew.GetTable<T>().OrderByDescending(ExpressionFIELD_TimeStampCode).Select(ExpressionFIELD_TimeStampCode).FirstOrDefault();
                    if (source_binary == null)
                    {
                        source_binary = new Binary(new byte[8]);
                    }

                    T[] destination_datas = null;


                    var s = Expression.Parameter(typeof(T), "s");
                    // left 
                    var property = Expression.PropertyOrField(s, FieldTimeStamp);

                    
                    MethodInfo method = typeof(BinaryComparer).GetMethods().FirstOrDefault(c => c.Name == "Compare");

                    // Form the method call
                    var methodCall = Expression.Call(method, property, Expression.Constant(source_binary));

                    // The result delegate is the left/middle(method)/right side expression
                    BinaryExpression result = Expression.GreaterThan(methodCall, Expression.Constant(0));
                    var ParameterladaExpression = Expression.Lambda<Func<T, bool>>(result, s);

                    destination_datas = (dataserver.GetTable<T>().Where(ParameterladaExpression).ToArray());




                    #endregion
                    #region getdis

                   
                    if (_ISyncDataFromIdentity2NonIdentityItem != null)
                    {
                        _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRun = 0;
                        _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRunCompleted = 0;


                        _ISyncDataFromIdentity2NonIdentityItem.Status = false;

                       
                    }

                    var allNew = new T();
                    var ai_allNew = allNew as LinQDatas.IIdentity2NonIdentityEntity<T>;
                    long[] local_allIDNew = new long[0];
                    long[] server_allIDNew = new long[0];

                    if (ai_allNew != null)
                    {
                        local_allIDNew = ai_allNew.GetAllID(datanew);
                        server_allIDNew = ai_allNew.GetAllID(dataserver);
                    }
                    else
                    {
                        local_allIDNew = datanew.GetTable<T>().Select(ExpressionFIELD_PrimaryKey).ToArray();
                        server_allIDNew = dataserver.GetTable<T>().Select(ExpressionFIELD_PrimaryKey).ToArray();
                    }


                    // Local keys missing from the server. For example, local {1,2,3,5} and server
                    // {1,3,4} give {2,5}, and TotalNumberRun rises by 2.
                    var remote_id = local_allIDNew.Except(server_allIDNew).ToArray();
                    if (_ISyncDataFromIdentity2NonIdentityItem != null)
                    {
                        _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRun += remote_id.Count();
                    }
                

                    if (remote_id != null && remote_id.Length > 0)
                    {
                        if (ai_allNew != null)
                        {
                            // The entity type's own helper receives the whole key array.
                            ai_allNew.DeleteOnSubmitEntities(datanew, remote_id);
                        }
                        else
                        {

                            // Deletes the whole batch by key and submits once, so
                            // TotalNumberRunCompleted rises by 1 per batch rather than per row. In
                            // the example above it ends at 1 against a TotalNumberRun of 2.
                            DBMLHelper.DataContextHelper.DeleteByPK<T, long>(datanew, remote_id);
                            if (_ISyncDataFromIdentity2NonIdentityItem == null || _ISyncDataFromIdentity2NonIdentityItem.IsRun == true)
                            {
                                if (_ISyncDataFromIdentity2NonIdentityItem != null)
                                {
                                    _ISyncDataFromIdentity2NonIdentityItem.TotalNumberRunCompleted += 1;
                                }
                                datanew.SubmitChanges();
                            }


                        }
                    }
                }


                #endregion






            }



        }
    }
}
