// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Reads and writes entities in a database.</summary>
	public interface IDataAccessAdapter : IDisposable
	{
		string ConnectionString { get; }
		/// <summary>Saves the entity; true when it was written.</summary>
		bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave);
		/// <summary>Deletes the entities; returns the number of rows deleted.</summary>
		int DeleteEntityCollection(IEntityCollection2 collectionToDelete);
		/// <summary>Adds the entities the filter selects to the collection.</summary>
		void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket);
	}

	/// <summary>Base of the generated DataAccessAdapter. The database server it would talk to is not part of this stand-in: nothing is
	/// written or read, so a save reports false, a delete 0 rows and a fetch adds nothing.</summary>
	public abstract class DataAccessAdapterBase : IDataAccessAdapter
	{
		private readonly string _connectionString;

		protected DataAccessAdapterBase(string connectionString)
		{
			_connectionString = connectionString;
		}

		public string ConnectionString { get { return _connectionString; } }

		public virtual bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave)
		{
			if(entityToSave == null)
			{
				throw new ArgumentNullException("entityToSave");
			}
			return false;
		}

		public virtual int DeleteEntityCollection(IEntityCollection2 collectionToDelete)
		{
			if(collectionToDelete == null)
			{
				throw new ArgumentNullException("collectionToDelete");
			}
			return 0;
		}

		public virtual void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket)
		{
			if(collectionToFill == null)
			{
				throw new ArgumentNullException("collectionToFill");
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
		}
	}
}
