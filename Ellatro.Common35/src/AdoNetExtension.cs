/*
 * Extends ADO.NET connections and commands for calling stored procedures and text SQL: create a
 * command, add typed parameters, execute it, then read output values back by name. AddParameter
 * derives the provider DbType either from an explicit DbType or from the runtime type of the
 * value, through the private CreateParameter and the _dbType2Type table. String parameters are
 * sized from the length of their value. On Oracle entity connections, ExecuteSpReader appends an
 * output cursor so procedures can return rows, and GetOutputParameters hides such cursors from
 * callers reading scalar outputs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using EFOracleProvider;
using Ellatro.Common20;
using QueryData = Ellatro.Common20.QueryData;
using System.Data.OracleClient;

namespace Ellatro.Common35 {
	public static class AdoNetExtension {
		/// <summary>
		/// The command is tied to the connection; its parameters are added afterwards with
		/// AddParameter or AddParameters.
		/// </summary>
		public static DbCommand CreateCommand_Sp(this DbConnection conn, string spName) {
		    DbCommand cmd = conn.CreateCommand();
			cmd.CommandText = spName;
			cmd.CommandType = CommandType.StoredProcedure;
			return cmd;
		}

		public static DbCommand CreateCommand_Text(this DbConnection conn, string sql) {
			DbCommand cmd = conn.CreateCommand();
			cmd.CommandText = sql;
			cmd.CommandType = CommandType.Text;
			return cmd;
		}

		/// <summary>
		/// CommandText is left for the caller to set before executing.
		/// </summary>
		public static DbCommand CreateCommand_Text(this DbConnection conn) {
			DbCommand cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.Text;
			return cmd;
		}

		/// <summary>
		/// For Oracle the procedure must declare an output cursor named P_Cursor, which carries the
		/// result rows. Each call appends another such parameter to the command.
		/// </summary>
		public static DbDataReader ExecuteSpReader(this DbCommand cmd) {
			if (cmd.Connection is EFOracleConnection)
				cmd.AddParameter_OraclOutputCursor("P_Cursor");
			return cmd.ExecuteReader();
		}

		public static DbParameter GetParameter(this DbCommand cmd, string parameterName) {
			return cmd.Parameters.Contains(parameterName) ? cmd.Parameters[parameterName] : null;
		}

		/// <summary> 返回Output,InputOutput 类型的Parameter </summary>
		public static IList<DbParameter> GetOutputParameters(this DbCommand cmd) {
			var parameters = new List<DbParameter>();
			foreach (DbParameter parameter in cmd.Parameters) {
				ParameterDirection direction = parameter.Direction;
				if (direction == ParameterDirection.InputOutput || direction == ParameterDirection.Output) {
					// Oracle cursor outputs are left out because their rows come through the
					// reader, not through a parameter value.
					if (IsOracleCursor(parameter) == false)
						parameters.Add(parameter);
				}
			}
			return parameters;
		}

		private static bool IsOracleCursor(DbParameter parameter) {
			var p = parameter as OracleParameter;
			return p != null && p.OracleType == OracleType.Cursor;
		}
		
		/// <summary>
		/// A null parameter gives null. The typed getters below pass the value to Convert, which
		/// turns null into 0, while a DBNull value makes them throw InvalidCastException.
		/// </summary>
		public static object GetParameterValue(this DbCommand cmd, string parameterName) {
			DbParameter parameter = cmd.GetParameter(parameterName);
			if (parameter == null)
				return null;
			return parameter.Value;
		}

		/// <summary>
		/// True when DBConvertUtils.IsNull rejects the parameter's value, so callers can test the
		/// value before using a typed getter.
		/// </summary>
		public static bool IsParameterValueExist(this DbCommand cmd, string parameterName) {
			return DBConvertUtils.IsNull(cmd.GetParameterValue(parameterName)) == false;
		}

		public static double GetParameterValue_Double(this DbCommand cmd, string parameterName) {
			return Convert.ToDouble(cmd.GetParameterValue(parameterName));
		}

		public static Int64 GetParameterValue_Int64(this DbCommand cmd, string parameterName) {
			return Convert.ToInt64(cmd.GetParameterValue(parameterName));
		}

		public static int GetParameterValue_Int32(this DbCommand cmd, string parameterName) {
			return Convert.ToInt32(cmd.GetParameterValue(parameterName));
		}

		public static Int16 GetParameterValue_Int16(this DbCommand cmd, string parameterName) {
			return Convert.ToInt16(cmd.GetParameterValue(parameterName));
		}

		public static byte GetParameterValue_Byte(this DbCommand cmd, string parameterName) {
			return Convert.ToByte(cmd.GetParameterValue(parameterName));
		}

		/// <summary>
		/// Yields null for any non-string value, including a database null, instead of throwing.
		/// </summary>
		public static string GetParameterValue_String(this DbCommand cmd, string parameterName) {
			return cmd.GetParameterValue(parameterName) as string;
		}
		
		public static void SetParameterValue(this DbCommand cmd, string parameterName, object value) {
			// Strings go to the string overload so that the parameter Size follows the new length.
			// The cast gives the argument the static type string, which picks that overload
			// instead of recursing into this one.
			if (value is string) {
				cmd.SetParameterValue(parameterName, value as string);
				return;
			}
			cmd.Parameters[parameterName].Value = value;
		}

		public static void SetParameterValue(this DbCommand cmd, string parameterName, string value) {
			DbParameter p = cmd.Parameters[parameterName];
			// Size is length plus one, so "abc" gets 4 and null gets 1. Resizing on every set
			// keeps a reused parameter's Size in step with its current value.
			p.Size = (value == null) ? 1 : (value.Length + 1);
			p.Value = value;
		}

		public static void AddParameter_OraclOutputCursor(this DbCommand cmd, string parameterName) {
			// An output-only cursor with no value; OracleClient fills it with a result set when
			// the command runs.
			var parameter = new OracleParameter {ParameterName = parameterName, OracleType = OracleType.Cursor, Direction = ParameterDirection.Output};
			cmd.Parameters.Add(parameter);
		}

		/// <summary>
		/// Adds the parameters exactly as given; no naming, typing or sizing is applied.
		/// </summary>
		public static void AddParameters(this DbCommand cmd, params DbParameter[] parameters) {
			cmd.Parameters.AddRange(parameters);
		}

		/// <summary>
		/// Returns the same parameter so creation and direction can be chained in one expression,
		/// for example cmd.CreateParameter_Int32("x").SetOutput().
		/// </summary>
		public static DbParameter SetOutput(this DbParameter parameter) {
			parameter.Direction = ParameterDirection.Output;
			return parameter;
		}

		/// <summary> Input,默认 </summary>
		public static void AddParameter(this DbCommand cmd, string parameterName, object parameterValue) {
			cmd.AddParameter(new QueryData.QueryParameterBase{Name = parameterName, Value = parameterValue});
		}

		public static void AddParameter(this DbCommand cmd, string parameterName, object parameterValue, DbType dbType) {
			cmd.AddParameter(new QueryData.QueryParameterBase { Name = parameterName, Value = parameterValue, DbType = dbType });
		}

		public static void AddParameter(this DbCommand cmd, string parameterName, object parameterValue, ParameterDirection parameterDirection) {
			cmd.AddParameter(new QueryData.QueryParameterBase { Name = parameterName, Value = parameterValue, ParamDirection = parameterDirection });
		}

		/// <summary>
		/// The type is chosen first, from the DbType or the value, and then the value and direction
		/// are copied from the descriptor. The three overloads above fill only the fields they
		/// receive and leave the rest to QueryParameterBase.
		/// </summary>
		public static void AddParameter(this DbCommand cmd, QueryData.QueryParameterBase parameter) {
			DbParameter p = cmd.CreateParameter(parameter);
			p.Value = parameter.Value;
			p.Direction = parameter.ParamDirection;
			cmd.Parameters.Add(p);
		}

		#region 使用ParameterValue及其类型创建Parameter
		private static DbParameter CreateParameter(this DbCommand cmd, QueryData.QueryParameterBase parameter) {
			string parameterName = parameter.Name;
			object value = parameter.Value;
			DbType dbType = parameter.DbType;

			Type type;
			// DbType.Object means the type is inferred from the runtime value, so a null value
			// cannot be typed and is rejected. For example, a boxed long selects
			// CreateParameter_Int64.
			if (dbType == DbType.Object) {
				if (value == null)
					throw new ArgumentNullException("parameter.Value");
				type = value.GetType();
			}
			else {
				// An explicit DbType must be one of the nine keys in _dbType2Type.
				type = _dbType2Type[dbType];
				if (type == null)
					throw new ArgumentOutOfRangeException("dbType:" + dbType);
			}
			if (type == typeof(bool))
				return cmd.CreateParameter_Bool(parameterName);
			if (type == typeof(byte))
				return cmd.CreateParameter_Byte(parameterName);
			if (type == typeof(char))
				return cmd.CreateParameter_Char(parameterName);
			if (type == typeof(DateTime))
				return cmd.CreateParameter_DateTime(parameterName);
			if (type == typeof(double))
				return cmd.CreateParameter_Double(parameterName);
			if (type == typeof(Int16))
				return cmd.CreateParameter_Int16(parameterName);
			if (type == typeof(int))
				return cmd.CreateParameter_Int32(parameterName);
			if (type == typeof(Int64))
				return cmd.CreateParameter_Int64(parameterName);
			if (type == typeof(string))
				return cmd.CreateParameter_String(parameterName, (value is string) ? ((string)value).Length + 1 : 1);
			if (type == typeof(byte[]))
				return cmd.CreateParameter_Binary(parameterName);
			// Reached by DbType.Object values of any other runtime type, such as decimal or Guid.
			throw new ArgumentOutOfRangeException("type:" + type);
		}
		#endregion 使用ParameterValue及其类型创建Parameter

		/// <summary>
		/// Sets only the name and DbType on a provider-specific parameter created by the command;
		/// the value and direction are left for the caller.
		/// </summary>
		public static DbParameter CreateParameter(this DbCommand cmd, string parameterName, DbType dbType) {
			DbParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = parameterName;
			parameter.DbType = dbType;
			return parameter;
		}

		public static DbParameter CreateParameter(this DbCommand cmd, string parameterName, DbType dbType, int Size) {
			DbParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = parameterName;
			parameter.DbType = dbType;
			parameter.Size = Size;
			return parameter;
		}

		public static DbParameter CreateParameter_DateTime(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.DateTime);
		}

		public static DbParameter CreateParameter_Double(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.Double);
		}

		public static DbParameter CreateParameter_Int64(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.Int64);
		}

		public static DbParameter CreateParameter_Int32(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.Int32);
		}

		public static DbParameter CreateParameter_Int16(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.Int16);
		}

		public static DbParameter CreateParameter_Byte(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.Byte);
		}

		public static DbParameter CreateParameter_Bool(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.Boolean);
		}

		public static DbParameter CreateParameter_Binary(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.Binary);
		}

		public static DbParameter CreateParameter_String(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter(parameterName, DbType.String);
		}

		public static DbParameter CreateParameter_String(this DbCommand cmd, string parameterName, int size) {
			DbParameter parameter = CreateParameter_String(cmd, parameterName);
			parameter.Size = size;
			return parameter;
		}

		/// <summary>
		/// A char is sent as a one-character string parameter with Size 1.
		/// </summary>
		public static DbParameter CreateParameter_Char(this DbCommand cmd, string parameterName) {
			return cmd.CreateParameter_String(parameterName, 1);
		}

		/// <summary> Database DbType : .net Type </summary>
		private static readonly HashDictionary<DbType, Type> _dbType2Type = new HashDictionary<DbType, Type> {
			{DbType.Boolean, typeof (bool)},
			{DbType.Byte, typeof (byte)},
			{DbType.DateTime, typeof (DateTime)},
			{DbType.Double, typeof (double)},
			{DbType.Int16, typeof (Int16)},
			{DbType.Int32, typeof (int)},
			{DbType.Int64, typeof (Int64)},
			{DbType.String, typeof (string)},
			{DbType.Binary, typeof (byte[])}
			};
	}
}
