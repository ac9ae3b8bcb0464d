/*
 * Describes to the sync layer how LoginUserList records travel: only from server to client, never
 * from client to server. Records are looked up by LoginId through DataContextHelper, and UserName
 * serves as both the unique key and the display text. No client code or sync code is reported.
 * When sending from server to client, Set4EnityServer2Client fills the outgoing envelope with the
 * record whose LoginId matches the log's ObjectId. Reference setting and client-to-server filling
 * succeed at once without doing anything.
 */
using System;
using DBMLHelper;
using WelviNix;
using SuperMartShared;
using SuperMartConfig;
using SuperMarkNetworkShared.SyncEntities;
using SuperMarkNetworkShared.Data;
using LoginUserList = WelviNix.LoginUserList;

namespace SuperMarkNetworkShared.SyncEntities
{
	class SyncData_LoginUserList : ISyncData
	{

		/// <summary>
		/// Client-to-server sync is off for this entity, so with IsSyncServer2Client true, records
		/// flow only from server to clients.
		/// </summary>
		public bool IsSyncClient2Server { get { return false; } }

		public bool IsSyncServer2Client { get { return true; } }


		public Enum_EntityType Enum_Entity { get { return Enum_EntityType.LoginUserList; } }

		public Type TypeOfEntity { get { return typeof(LoginUserList); } }

		/// <summary>
		/// Only one extra type is listed, and because of the using alias it is the same type as
		/// TypeOfEntity.
		/// </summary>
		public Type[] TypeOfEntitiesExt { get { return new Type[] { typeof(WelviNix.LoginUserList) }; } }


		/// <summary>
		/// Finds the stored record whose LoginId equals Id, the same value that GetId returns for
		/// an entity.
		/// </summary>
		public object GetGenericEntity(long Id)
		{
			return DBMLHelper.DataContextHelper.GetGenericEntity<LoginUserList>
							(      c => c.LoginId == Id      );
		}


		/// <returns>如果不支持syncCode， 返回 string.Empty</returns>
		public object GetGenericEntity(string syncCode)
		{
			return String.Empty;
		}

		// 如果本地的同步代码,就是强调本客户端的代码以及来源于此客户端的entity
		public bool IsMyClientCode(object entity)
		{
			return IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
		}

		// 如果对方的同步代码,即强调对方客户端的代码以及来源于对方端的entity
		public bool IsNotMyClientCode(object entity)
		{
			return !IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
		}

		/// <summary>
		/// Returns false whatever myClientCode holds, so the one-argument IsMyClientCode is false
		/// and both IsNotMyClientCode overloads are true for every record.
		/// </summary>
		public bool IsMyClientCode(object entity, string myClientCode)
		{
			return false;
		}

		public bool IsNotMyClientCode(object entity, string myClientCode)
		{
			return !IsMyClientCode(entity, myClientCode);
		}


		public long GetId(object entity)
		{
			// Throws NotImplementedException for null or any object that is not a LoginUserList,
			// rather than returning a default id.
			LoginUserList t = entity as LoginUserList;
			if (t != null) return t.LoginId;

			WelviNix.LoginUserList t2 = entity as WelviNix.LoginUserList;
			if (t2 != null) return t2.LoginId;

			throw new NotImplementedException("GetId");
		}

		/// <returns>如果不支持ClientCode， 返回 string.Empty</returns>
		public string GetClientCode(object entity)
		{
			return String.Empty; // 如果不支持ClientCode， 则返回string.Empty
		}

		/// <returns>必须确保不能为空</returns>
		public string GetUnique(object entity)
		{
			// The user name is the unique key here, the same value that GetDisplay shows.
			LoginUserList t = entity as LoginUserList;
			if (t != null) return t.UserName;

			WelviNix.LoginUserList t2 = entity as WelviNix.LoginUserList;
			if (t2 != null) return t2.UserName;

			throw new NotImplementedException("GetUnique");
		}

		/// <returns>如果不支持SyncCode， 返回 string.Empty</returns>
		public string GetSyncCode(object entity)
		{
			return String.Empty;
		}


		public string GetDisplay(object entity)
		{
			LoginUserList t = entity as LoginUserList;
			if (t != null) return t.UserName;

			WelviNix.LoginUserList t2 = entity as WelviNix.LoginUserList;
			if (t2 != null) return t2.UserName;

			throw new NotImplementedException("GetDisplay");
		}


		/// <returns>true表示成功， false进行重试</returns>
		public bool SetSyncRef(object entity, Log4SyncServer log)
		{
			// There are no references to resolve, so success is reported at once and the caller
			// never retries.
			return true;
		}

		/// <returns>true表示成功， false进行重试</returns>
		public bool SetSyncRef(object entity, Log4SyncClient log)
		{
			return true;
		}


		public bool Set4EnityClient2Server(EnityClient2Server entity)
		{
            // Returns true without touching the envelope, since this entity never syncs from
            // client to server.
            return true;
		}

		public bool Set4EnityServer2Client(EnityServer2Client entity)
		{
			// Loads the record named by the log's ObjectId into the envelope, and the method
			// returns false when no row has that LoginId.
			entity.LoginUserList = DBMLHelper.DataContextHelper.GetGenericEntity<LoginUserList>
										(       t => t.LoginId == entity.Log.ObjectId       );
			return entity.LoginUserList != null;
		}


		/// ======================================================
		/// 以下方法不需要再实现

		/// <summary>
		/// DeltaDbUpdated增量处理事件的函数调用
		/// </summary>
		public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
		{}

	}
}
