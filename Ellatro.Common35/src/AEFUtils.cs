/*
 * Wraps Entity Framework ObjectContext and ObjectQuery operations used across the library:
 * no-tracking queries, connection state checks, detaching every cached entity, and saving with
 * rollback. SaveChanges and RejectChanges work together: a failed save restores the context from
 * the store so it can be reused, then rethrows. The entity connection helpers create connections
 * that the caller owns and must dispose, and they read the inner provider connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using Ellatro.Common20;

namespace Ellatro.Common35 {
	public static class AEFUtils {
		public static string GetTraceSql(ObjectQuery objectQuery) {
			return objectQuery.ToTraceString();
		}

		public static void SetNoTracking(ObjectQuery objectQuery) {
			objectQuery.MergeOption = MergeOption.NoTracking;
		}

		/// <summary>
		/// Sets the merge option on the caller's query object itself, so later uses of the same
		/// query also skip tracking. Returned entities are not attached, so edits to them are not
		/// saved by this context.
		/// </summary>
		public static List<T> QueryList_NoTracking<T>(ObjectQuery<T> objectQuery) {
			SetNoTracking(objectQuery);
			return objectQuery.ToList();
		}

		public static List<T> QueryList_NoTracking<T>(ObjectQuery<T> objectQuery, Expression<Func<T, bool>> predicate) {
			SetNoTracking(objectQuery);
			return objectQuery.Where(predicate).ToList();
		}

		/// <summary>
		/// Returns default(T), which is null for entity types, when nothing matches the predicate.
		/// </summary>
		public static T Query_NoTracking<T>(ObjectQuery<T> objectQuery, Expression<Func<T, bool>> predicate) {
			SetNoTracking(objectQuery);
			return objectQuery.FirstOrDefault(predicate);
		}

		public static bool IsOpen(EntityConnection conn) {
			return conn != null && conn.State == ConnectionState.Open;
		}

		/// <summary>
		/// Any exception while reading the connection, for example from a disposed context, is
		/// swallowed and reported as not open.
		/// </summary>
		public static bool IsOpen(ObjectContext objectContext) {
			try {
				if (objectContext != null) {
					DbConnection conn = objectContext.Connection;
					return conn != null && conn.State == ConnectionState.Open;
				}
			}
			catch {
			}
			return false;
		}

		/// <summary>
		/// Covers every attached state, so ClearCache leaves no entity attached to the state
		/// manager.
		/// </summary>
		private static readonly EntityState[] EntityStates4Clear = new EntityState[] { EntityState.Added, EntityState.Deleted, EntityState.Modified, EntityState.Unchanged };
		public static void ClearCache(ObjectContext objectContext) {
			if (objectContext == null) 
				return;
			var stateManager = objectContext.ObjectStateManager;
			foreach (EntityState entityState in EntityStates4Clear) {
				foreach (ObjectStateEntry entry in stateManager.GetObjectStateEntries(entityState)) {
					if (entry.State != EntityState.Detached && entry.Entity != null)
						objectContext.Detach(entry.Entity);
				}
			}
		}

		public static void Clear(this ObjectContext objectContext) {
			ClearCache(objectContext);
		}

		public static void OpenConnection(ObjectContext objectContext) {
			if (objectContext == null) 
				return;
			DbConnection conn = objectContext.Connection;
			if (conn.State != ConnectionState.Open)
				conn.Open();
		}
		
		public static void CloseConnection(ObjectContext objectContext) {
			if (objectContext == null) 
				return;
			DbConnection conn = objectContext.Connection;
			if (conn != null) 
				conn.Close();
		}

		/// <summary>
		/// On failure the context is rolled back before the original exception is rethrown with its
		/// stack intact, so the next save does not retry the same pending changes.
		/// </summary>
		public static void SaveChanges(ObjectContext objectContext) {
			try {
				objectContext.SaveChanges();
			}
			catch (Exception) {
				RejectChanges(objectContext);
				throw;
			}
		}

		/// <summary>
		/// Added entries are deleted, and modified and deleted entities are reloaded from the store
		/// with StoreWins. AcceptAllChanges then marks everything unchanged. Every failure is
		/// swallowed, so a partly rolled back context reports no error.
		/// </summary>
		public static void RejectChanges(ObjectContext objectContext) {
			try {
				var objectStateManager = objectContext.ObjectStateManager;
				var added = objectStateManager.GetObjectStateEntries(EntityState.Added);
				foreach (var objectStateEntry in added) {
					try {
						objectStateEntry.Delete();
					}
					catch { }
				}
				var modified = objectStateManager.GetObjectStateEntries(EntityState.Modified);
				foreach (var objectStateEntry in modified) {
					objectContext.Refresh(RefreshMode.StoreWins, objectContext.GetObjectByKey(objectStateEntry.EntityKey));
				}
				var deleted = objectStateManager.GetObjectStateEntries(EntityState.Deleted);
				foreach (var objectStateEntry in deleted) {
					if (objectStateEntry.EntityKey != null)
						objectContext.Refresh(RefreshMode.StoreWins, objectContext.GetObjectByKey(objectStateEntry.EntityKey));
				}
				objectContext.AcceptAllChanges();
			}
			catch { }
		}

		public static string GetConnectionStringByEntityConnectionString(string entityConnectionString) {
			// The connection is built unopened only to parse the entity connection string, and it
			// is disposed once the store string has been read.
			using (var entityConnection = CreateEntityConnection(entityConnectionString, false))
				return GetConnectionStringByEntitysConnection(entityConnection);
		}

		public static string GetConnectionStringByEntitysConnection(EntityConnection connection) {
			return connection.StoreConnection.ConnectionString;
		}

		public static EntityConnection CreateEntityConnection(string connectionString) {
			return CreateEntityConnection(connectionString, true);
		}

		/// <summary>
		/// The caller owns the returned connection and must dispose it; the one-argument overload
		/// always opens it.
		/// </summary>
		public static EntityConnection CreateEntityConnection(string connectionString, bool isOpen) {
			var conn = new EntityConnection(connectionString);
			if (isOpen)
				conn.Open();
			return conn;
		}
	}
}
