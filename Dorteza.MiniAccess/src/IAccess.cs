/*
 * Declares a data-access contract in three layers: typed CRUD on IEntity types found by key values
 * or a condition string, untyped rows returned as ExpandoObject, and raw command execution. Raw
 * operations come in two overload families, one taking command text with DbParameter objects and
 * one taking a stored-procedure name with bare values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using Dorteza.MiniAccess.OrMap;
namespace Dorteza.MiniAccess
{
    public interface IAccess
    {
        bool IsDebug { get; }
        Database GetDatabase();
        string ConnectionString { get; }
        string AccessType { get; }
        /// <summary>
        /// Unlike the insert, update and search members, T here has no IEntity or new() constraint.
        /// </summary>
        int DeleteEntity<T>(params object[] keys);
        int DeleteEntities<T>(string conditions);
        int DeleteEntities<T>(string conditions, params object[] parameters);
        int InsertEntity<T>(T t) where T : IEntity, new();
        int UpdateEntity<T>(T t, params object[] keys) where T : IEntity, new();
        IList<T> SearchEntities<T>(string condition)
            where T : IEntity, new();
        IList<T> SearchEntities<T>(string condition, params object[] parameters)
            where T : IEntity, new();
        T FetechEntity<T>(params object[] keys) where T : IEntity, new();
        T FindEntity<T>(string condition) where T : IEntity, new();
        T FindEntity<T>(string condition, params object[] parameters) where T : IEntity, new();
        void LoadFromReader<T>(T t, IDataReader reader) where T : IEntity, new();

        /// <summary>
        /// The parameters are a plain array, not params, so a call with only a string binds to the
        /// stored-procedure overload below.
        /// </summary>
        ExpandoObject FetchObject(string commandText, DbParameter[] parameters);
        ExpandoObject FetchObject(string storedProcedureName, params Object[] parameterValues);
        IList<ExpandoObject> FetchObjectList(string commandText, DbParameter[] parameters);
        IList<ExpandoObject> FetchObjectList(string storedProcedureName, params Object[] parameterValues);
        string[] GetKeyPropertyNames<T>() where T : IEntity, new();

        //创建数据库存储过程
        void CreateProcedure(string procedureName, string parametersText, string bodyText);

        /// <summary>
        /// When nothing follows the text, C# prefers these DbParameter overloads over the Object
        /// ones because DbParameter[] is the more specific params type, so a bare stored-procedure
        /// name lands here.
        /// </summary>
        int ExecuteNonQuery(string commandText, params DbParameter[] parameters);
        Object ExecuteScalar(string commandText, params DbParameter[] parameters);
        IDataReader ExecuteReader(string commandText, params DbParameter[] parameters);

        Object ExecuteScalar(string storedProcedureName, params Object[] parameterValues);
        IDataReader ExecuteReader(string storedProcedureName, params Object[] parameterValues);
        int ExecuteNonQuery(string storedProcedureName, params Object[] parameterValues);
    }
}
