/*
 * Describes to the sync layer how TypeGood records travel: only from server to client. Records are
 * looked up by TypeGoodsId, and TypeGoodsCode serves as both the unique key and the display text.
 * No client code or sync code is reported. On the server-to-client path, Set4EnityServer2Client
 * puts the record whose TypeGoodsId matches the log's ObjectId into the envelope. Reference
 * setting and client-to-server filling succeed without doing anything.
 */
using System;
using DBMLHelper;
using WelviNix;
using SuperMartShared;
using SuperMartConfig;
using SuperMarkNetworkShared.SyncEntities;
using SuperMarkNetworkShared.Data;
using TypeGood = WelviNix.TypeGood;

namespace SuperMarkNetworkShared.SyncEntities
{
	class SyncData_TypeGood : ISyncData
	{

		/// <summary>
		/// Client-to-server sync is off for this entity, so together with IsSyncServer2Client,
		/// records move only from server to clients.
		/// </summary>
		public bool IsSyncClient2Server { get { return false; } }

		public bool IsSyncServer2Client { get { return true; } }


		public Enum_EntityType Enum_Entity { get { return Enum_EntityType.TypeGood; } }

		public Type TypeOfEntity { get { return typeof(TypeGood); } }

		/// <summary>
		/// Because of the using alias, this single extra type is the same as TypeOfEntity.
		/// </summary>
		public Type[] TypeOfEntitiesExt { get { return new Type[] { typeof(WelviNix.TypeGood) }; } }


		/// <summary>
		/// Finds the stored record whose TypeGoodsId equals Id, matching what GetId returns.
		/// </summary>
		public object GetGenericEntity(long Id)
		{
			return DBMLHelper.DataContextHelper.GetGenericEntity<TypeGood>
							(      c => c.TypeGoodsId == Id      );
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
		/// Returns false for every entity and client code, so both IsNotMyClientCode overloads are
		/// always true.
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
			// Throws NotImplementedException for null or any object that is not a TypeGood.
			TypeGood t = entity as TypeGood;
			if (t != null) return t.TypeGoodsId;

			WelviNix.TypeGood t2 = entity as WelviNix.TypeGood;
			if (t2 != null) return t2.TypeGoodsId;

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
			// The goods type code is the unique key, and GetDisplay returns the same value.
			TypeGood t = entity as TypeGood;
			if (t != null) return t.TypeGoodsCode;

			WelviNix.TypeGood t2 = entity as WelviNix.TypeGood;
			if (t2 != null) return t2.TypeGoodsCode;

			throw new NotImplementedException("GetUnique");
		}

		/// <returns>如果不支持SyncCode， 返回 string.Empty</returns>
		public string GetSyncCode(object entity)
		{
			return String.Empty;
		}


		public string GetDisplay(object entity)
		{
			TypeGood t = entity as TypeGood;
			if (t != null) return t.TypeGoodsCode;

			WelviNix.TypeGood t2 = entity as WelviNix.TypeGood;
			if (t2 != null) return t2.TypeGoodsCode;

			throw new NotImplementedException("GetDisplay");
		}


		/// <returns>true表示成功， false进行重试</returns>
		public bool SetSyncRef(object entity, Log4SyncServer log)
		{
			// Nothing needs resolving, so success is reported at once and no retry follows.
			return true;
		}

		/// <returns>true表示成功， false进行重试</returns>
		public bool SetSyncRef(object entity, Log4SyncClient log)
		{
			return true;
		}


		public bool Set4EnityClient2Server(EnityClient2Server entity)
		{
            // Returns true without touching the envelope, since this entity never goes from client
            // to server.
            return true;
		}

		public bool Set4EnityServer2Client(EnityServer2Client entity)
		{
			// Fills the envelope with the record whose TypeGoodsId equals the log's ObjectId, and
			// the method returns false when no such row exists.
			entity.TypeGood = DBMLHelper.DataContextHelper.GetGenericEntity<TypeGood>
										(       t => t.TypeGoodsId == entity.Log.ObjectId       );
			return entity.TypeGood != null;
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
