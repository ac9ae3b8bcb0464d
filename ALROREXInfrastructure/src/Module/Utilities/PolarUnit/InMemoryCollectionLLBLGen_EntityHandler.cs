/*
 * Implements the same entity handler operations over an in-memory EntityCollectionBase2 instead of
 * a service. New entities are added to the collection, and deletes remove from it, inside
 * ActionItem.UIThreadCall. Loads look entities up in the collection, and saving throws. Assigning
 * EntityCollection also sets it as the DataContext of an optional display element, so the UI shows
 * the collection these operations change. Each operation is a lazily built default Func that
 * callers can replace through its setter.
 */
using System;
using System.Collections.Generic;

using System.Windows;

using System.Diagnostics;

using ALROREX.Infrastructure.Interface;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
    public class InMemoryCollectionLLBLGen_EntityHandler<TEntity> : ILLBLGen_EntityHandler<TEntity>
                                                                        where TEntity : EntityBase2, new()
    {
        private string _PrimaryKeyName;
        public string PrimaryKeyName
        {
            get { return _PrimaryKeyName; }
            protected set { _PrimaryKeyName = value; }
        }

        #region Offline Verwaltung
        /// <summary>
        /// lock(this) guards only reading or swapping this reference and setting DataContext;
        /// enumerating, adding and removing in the delegates below happen outside the lock.
        /// </summary>
        private EntityCollectionBase2<TEntity> _EntityCollection;
        public EntityCollectionBase2<TEntity> EntityCollection
        {
            get { lock (this)
                  {
                      return _EntityCollection;
                  }
            }
            set
            {   lock (this)
                {
                    _EntityCollection = value;

                    // DataContext is a dependency property, so this setter has to run on the
                    // display element's thread, or WPF throws InvalidOperationException.
                    if (EntityCollectionDisplayer != null)
                        EntityCollectionDisplayer.DataContext = _EntityCollection;
                }
            }
        }

        public InMemoryCollectionLLBLGen_EntityHandler(string PrimaryKey, FrameworkElement EntityCollectionDisplayer)
        {
            // The field is assigned directly; only when the argument is null is the name looked up
            // through the protected setter.
            _PrimaryKeyName = PrimaryKey;
            if (PrimaryKey == null)
                PrimaryKeyName = LLBLHelper.GetIntPrimaryKeyName<TEntity>();

            // May be null, in which case setting EntityCollection only stores the collection.
            this.EntityCollectionDisplayer = EntityCollectionDisplayer;
        }

        /// <summary>
        /// for automated update after an Insert, DELETE
        /// </summary>
        private FrameworkElement EntityCollectionDisplayer;

        #region create
        private Func<TEntity> _NewEntity = null;
        public Func<TEntity> NewEntity
        {
            get
            {
                if (_NewEntity == null)
                    _NewEntity = () =>
                    {
                        // The entity is created on the calling thread and then added on the UI
                        // thread; if no collection is set, it is returned without being added
                        // anywhere.
                        var entity = new TEntity();

                        ActionItem.UIThreadCall(() =>
                        {
                            Debug.Assert(EntityCollection != null, "EntityCollection must be set");

                            if (EntityCollection != null)
                                EntityCollection.Add(entity);
                        });

                        return entity;
                    };

                    return _NewEntity;
            }
            set { _NewEntity = value; }
        }
        #endregion
        #region read Details
        private Func<int, TEntity> _LoadEntityById = null;
        public Func<int, TEntity> LoadEntityById
        {
            get
            {
                if (_LoadEntityById == null)
                {
                    Debug.Assert(PrimaryKeyName != null, "LoadEntity default can not support non standard table (single int primary key)");

                    // Linear search that returns the first entity whose int key equals ID, or
                    // null; for ID 7 in a collection with keys 3 and 7, the second entity is
                    // returned.
                    _LoadEntityById = (ID) =>
                    {
                        if (EntityCollection == null)
                            return null;

                        // Unlike the deletes, this enumeration is not moved to the UI thread.
                        foreach (var Entity in EntityCollection)
                            if (LLBLHelper.GetIntPrimaryKeyValue(Entity, PrimaryKeyName) == ID)
                                return Entity;

                        return null;
                    };
                }

                return _LoadEntityById;
            }
            set { _LoadEntityById = value; }
        }

        private Func<TEntity, TEntity> _LoadEntity = null;
        public Func<TEntity, TEntity> LoadEntity
        {
            get
            {
                if (_LoadEntity == null)
                    _LoadEntity = (PartialLoadedEntity) =>
                    {
                        // Returns its argument unchanged, so the caller's entity is taken to be
                        // complete already.
                        return PartialLoadedEntity;
                    };
                    // else : der Parmeter MUSS bereits das Gesuchte Entity sein oder du entwickelst ein Getdetail
                    
                return _LoadEntity;
            }
            set { _LoadEntity = value; }
        }

        #region Update
        private Func<TEntity, CrudEntityResult<TEntity>> _SaveEntity = null;
        public Func<TEntity, CrudEntityResult<TEntity>> SaveEntity
        {
            get
            {
                if (_SaveEntity == null)
                    _SaveEntity = (Entity) =>
                    {
                        // Every call throws unless a save delegate is assigned through the setter.
                        throw new NotSupportedException("Saving is not supported by the in-memory entity handler.");
                    };

                return _SaveEntity;
            }
            set { _SaveEntity = value; }
        }
        #endregion

        #region delete
        private Func<int, bool> _DeleteEntityById;
        public Func<int, bool> DeleteEntityById
        {
            get
            {
                if (_DeleteEntityById == null)
                {
                    Debug.Assert(PrimaryKeyName != null, "LoadEntity default can not support non standard table (single int primary key)");

                    _DeleteEntityById = (ID) =>
                    {
                        // A missing collection yields false without a call to the UI thread.
                        if (EntityCollection == null)
                            return false;

                        // The boolean from the UI-thread lambda is passed back; returning right
                        // after Remove stops the enumeration before it moves on over a modified
                        // collection, so only the first entity with that key is removed.
                        return ActionItem.UIThreadCall<bool>(() =>
                        {
                            foreach (var Entity in EntityCollection)
                                if (LLBLHelper.GetIntPrimaryKeyValue(Entity, PrimaryKeyName) == ID)
                                    return EntityCollection.Remove(Entity);

                            return false;
                        });
                    };
                }

                return _DeleteEntityById;
            }
            set { _DeleteEntityById = value; }
        }

        private Func<TEntity, bool> _DeleteEntity;
        public Func<TEntity, bool> DeleteEntity
        {
            get
            {
                if (_DeleteEntity == null)
                    _DeleteEntity = (EntityToDelete) =>
                    {
                        // A missing collection yields false without a call to the UI thread.
                        if (EntityCollection == null)
                            return false;

                        return ActionItem.UIThreadCall<bool>(() =>
                        {
                            // Remove reports false when the entity is not in the collection.
                            return EntityCollection.Remove(EntityToDelete);
                        });
                    };

                    return _DeleteEntity;
            }
            set { _DeleteEntity = value; }
        }
        #endregion
        #endregion
        #endregion
    }
}
