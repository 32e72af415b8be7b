/*
 * Adapts the generic Database class to SQLite through SQLiteFactory. Every stored-procedure
 * command request becomes a plain text command. Each {n} placeholder in the text is replaced by an
 * @valueN name, and one SQLiteParameter holding the matching argument is created for each distinct
 * placeholder. Parameter discovery scans the command text for @names instead of asking the server,
 * and procedure creation is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.SQLite;

namespace Dorteza.MiniAccess.SQLite3
{
	public class SQLiteDatabase:Database
	{
		public SQLiteDatabase(string connectionString):base(connectionString,SQLiteFactory.Instance)
		{

		}
		public override DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			// Passes a null value array. GetParameters reads templateArgs.Length only when a
			// placeholder is found, so text without {n} placeholders works with this overload.
			return this.GetStoredProcCommand(storedProcedureName, null);
		}
		public override DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
		{
			return GetCommandTextCommand(storedProcedureName, parameterValues);
		}

		#region DbCommand构造相关
		private DbCommand GetCommandTextCommand(string storedProcedureName, object[] parameterValues)
		{
			// The name is really SQL text; CombineSqlText rewrites it through ref before the
			// command is built from it.
			List<DbParameter> parameterList=CombineSqlText(ref storedProcedureName, parameterValues);
			DbCommand dbCommand=this.GetSqlStringCommand(storedProcedureName);
			dbCommand.Parameters.AddRange(parameterList.ToArray());

			return dbCommand;
		}
		private static List<DbParameter> CombineSqlText(ref string conditionTemplate, object[] templateArgs)
		{
			List<int> numList;
			List<DbParameter> parameterList;
			GetParameters(conditionTemplate, templateArgs, out numList, out parameterList);
			// Example: template "where A={0} or B={1} and C={0}" with args {"x", 3} gives numList
			// {0,1}, parameters @value0="x" and @value1=3, and the text "where A=@value0 or
			// B=@value1 and C=@value0".
			conditionTemplate = ReplaceConditionTemplate(conditionTemplate, numList, parameterList);
			return parameterList;
		}

		private static string ReplaceConditionTemplate(string conditionTemplate, List<int> numList, List<DbParameter> parameterList)
		{
			foreach (int num in numList)
			{
				// Replaces every occurrence of that placeholder. parameterList was built in
				// numList order, so the number's index in numList selects the matching parameter.
				conditionTemplate = System.Text.RegularExpressions.Regex.Replace(conditionTemplate, "\\{" + num + "\\}",
				parameterList[numList.IndexOf(num)].ParameterName, System.Text.RegularExpressions.RegexOptions.Multiline);
			}
			return conditionTemplate;
		}

		private static void GetParameters(string conditionTemplate, object[] templateArgs, out List<int> numList, out List<DbParameter> parameterList)
		{
			System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(conditionTemplate, "\\{\\d+\\}",
				System.Text.RegularExpressions.RegexOptions.Multiline);
			numList = new List<int>();
			foreach (System.Text.RegularExpressions.Match match in matches)
			{
				// int.Parse throws OverflowException for a run of digits too large for an int.
				int num = int.Parse(System.Text.RegularExpressions.Regex.Match(match.Value, "\\d+", System.Text.RegularExpressions.RegexOptions.Multiline).Value);
				// A placeholder number at or beyond the argument count throws; surplus arguments
				// are simply left unused.
				if (!(num < templateArgs.Length))
				{
					throw new Exception("格式错误或参数数量不对称");
				}

				// Repeated placeholders share one parameter.
				if (!numList.Contains(num))
				{
					numList.Add(num);
				}
			}

			parameterList = new List<DbParameter>();
			DbParameter dbParameter;
			foreach (int num in numList)
			{
				dbParameter = new SQLiteParameter("@value" + num, templateArgs[num]);
				parameterList.Add(dbParameter);
			}
		}

		#endregion
		protected override void DeriveParameters(DbCommand discoveryCommand)
		{
			// Each distinct @word in the text becomes an untyped parameter with no value, in the
			// order found; callers then fill these parameters by position.
			foreach (string name in System.Text.RegularExpressions.Regex.Matches(discoveryCommand.CommandText, "@\\w+").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value).Distinct())
				discoveryCommand.Parameters.Add(new SQLiteParameter(name));
		}

		public override void CreateProcedure(string procedureName, string parametersText, string bodyText, bool isDebug)
		{
			throw new NotSupportedException();
		}
	}
}
