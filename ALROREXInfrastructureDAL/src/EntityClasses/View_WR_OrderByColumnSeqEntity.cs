namespace ALROREX.Infrastructure.DAL.EntityClasses {
    [System.Serializable()]
    public class View_WR_OrderByColumnSeqEntity : Schema_WRColumnBaseEntity, System.Runtime.Serialization.ISerializable {
        private View_ViewEntity _viewID_To_View_View;
        private static System.Collections.Generic.Dictionary<string, string> _customProperties;
        private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;
        /// <summary>
        /// The static tables are filled once per type, before any instance exists, since the
        /// instance properties read them directly.
        /// </summary>
        static View_WR_OrderByColumnSeqEntity() {
            SetupCustomPropertyHashtables();
        }

        /// <summary>
        /// CTor
        /// </summary>
        /// <remarks>Uses FieldInfoProviderSingleton as the IFieldInfoProvider implementation to use.</remarks>
        public View_WR_OrderByColumnSeqEntity() {
            this.SetName("View_WR_OrderByColumnSeqEntity");
        }
        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="fields">Fields object to set as the fields for this entity.</param>
        /// <remarks>Used for deserialization purposes.</remarks>
        public View_WR_OrderByColumnSeqEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) : 
                base(fields) {
            this.SetName("View_WR_OrderByColumnSeqEntity");
        }
        /// <summary> CTor</summary>
        /// <param name="validator">The custom validator object for this entity instance.</param>
        /// <remarks>Uses FieldInfoProviderSingleton as the IFieldInfoProvider implementation to use.</remarks>
        public View_WR_OrderByColumnSeqEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : 
                base(validator) {
            this.SetName("View_WR_OrderByColumnSeqEntity");
        }
        
        /// <summary>
        /// For Prefetch Path Logic - CTor
        /// </summary>
        /// <remarks>Uses FieldInfoProviderSingleton as the IFieldInfoProvider implementation to use.</remarks>
        public View_WR_OrderByColumnSeqEntity(int iD) : 
                base(iD) {
            this.SetName("View_WR_OrderByColumnSeqEntity");
        }
        
        /// <summary>
        /// For Prefetch Path Logic - CTor
        /// </summary>
        /// <param name="validator">The custom validator object for this entity instance.</param>
        /// <remarks>Uses FieldInfoProviderSingleton as the IFieldInfoProvider implementation to use.</remarks>
        public View_WR_OrderByColumnSeqEntity(int iD, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : 
                base(iD, validator) {
            this.SetName("View_WR_OrderByColumnSeqEntity");
        }
        
        /// <summary> Protected CTor for deserialization purposes.</summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected View_WR_OrderByColumnSeqEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            // In Fast serialization mode the related view is never written by GetObjectData, so
            // there is nothing to read back here; the early return also skips
            // FixupDeserialization.
            if ((SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization == SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)) {
                return;
            }
            // The key must match the one written in GetObjectData; the value is null when this
            // entity was marked for deletion at serialization time.
            _viewID_To_View_View = ((View_ViewEntity)(info.GetValue("_viewID_To_View_View", typeof(View_ViewEntity))));
            if ((_viewID_To_View_View != null)) {
                // The handler is reattached because event subscriptions are not carried across
                // serialization.
                _viewID_To_View_View.AfterSave += new System.EventHandler(OnEntityAfterSave);
            }
            // Runs after the related view is restored, so field info is rebound with the relation
            // already in place.
            this.FixupDeserialization(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance());
        }
        
        /// <summary> Performs the desync setup when a FK field changed. Is used to desync the relation objects which are connected through this field, so they will be refetched</summary>
        /// <param name="fieldIndex">Index of the field.</param>
        protected override void PerformDesyncSetupFKFieldChange(int fieldIndex) {
            ALROREX.Infrastructure.DAL.View_WR_OrderByColumnSeqFieldIndex fieldIndexEnumInstance = ((ALROREX.Infrastructure.DAL.View_WR_OrderByColumnSeqFieldIndex)(fieldIndex));
            // A change to ViewID makes the held view stale; it is detached with a signal to the
            // view but without resetting ViewID, which would undo the new value.
            if ((fieldIndexEnumInstance == View_WR_OrderByColumnSeqFieldIndex.ViewID)) {
                this.DesetupSyncViewID_To_View_View(true, false);
                return;
            }
            base.PerformDesyncSetupFKFieldChange(fieldIndex);
        }
        
        /// <summary>Returns the InheritanceInfoProvider instance  of this entity</summary>
        /// <returns>The InheritanceInfoProviderBase</returns>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider() {
            return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
        }
        
        /// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
        /// <remarks>This function is used for underlying event handling logic and shouldn't be used for user code. Use the propertyname related Add/Remove/Set methods for releationship
        ///  maintenance.</remarks>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="entity">The entity.</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity) {
            switch (propertyName) {
                case "ViewID_To_View_View":
                    this.ViewID_To_View_View = ((View_ViewEntity)(entity));
                    break;
                default:
                    base.SetRelatedEntityProperty(propertyName, entity);
                    break;
            }
        }
        
        /// <summary>Gets the relations the entity with the specified field name has with other entities.</summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>RelationCollection with the relations the field with the specified name has.</returns>
        public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName) {
            return View_WR_OrderByColumnSeqEntity.GetRelationsForField(fieldName);
        }
        
        /// <summary>Gets the relations the entity with the specified field name has with other entities.</summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>RelationCollection with the relations the field with the specified name has.</returns>
        public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName) {
            SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
            switch (fieldName) {
                case "ViewID_To_View_View":
                    toReturn.Add(Relations.View_ViewEntityUsingViewID);
                    break;
                default:
                    // Names not handled here fall through to the base type's relations, replacing
                    // the empty collection.
                    toReturn = Schema_WRColumnBaseEntity.GetRelationsForField(fieldName);
                    break;
            }
            return toReturn;
        }
        
        /// <summary>Checks if one-way relations are set for the property with the name specified. Used for recursion avoidence when calling SetRelatedEntity on an
        ///  entity used as a parameter within the entity
        ///  used to call SetRelatedEntity.</summary>
        /// <param name="propertyName">The related entity's property name to set.</param>
        /// <returns></returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override bool CheckOneWayRelations(string propertyName) {
            int numberOfOneWayRelations = 0;
            switch (propertyName) {
                case null:
                    // This type adds no one-way relations, so the answer for null depends entirely
                    // on the base.
                    return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
            }
            return base.CheckOneWayRelations(propertyName);
        }
        
        /// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
        /// <remarks>This function is used for underlying event handling logic and shouldn't be used for user code. Use the propertyname related Add/Remove/Set methods for releationship
        ///  maintenance.</remarks>
        /// <param name="relatedEntity">Entity to set as a related entity</param>
        /// <param name="fieldName">Name of the field mapped onto the relation to set the related entity for.</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName) {
            switch (fieldName) {
                case "ViewID_To_View_View":
                    this.SetupSyncViewID_To_View_View(relatedEntity);
                    break;
                default:
                    base.SetRelatedEntity(relatedEntity, fieldName);
                    break;
            }
        }
        
        /// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
        /// <remarks>This function is used for underlying event handling logic and shouldn't be used for user code. Use the propertyname related Add/Remove/Set methods for releationship maintenance.</remarks>
        /// <param name="relatedEntity">Active Entity to unset as a related entity</param>
        /// <param name="fieldName">Name of the field mapped onto the relation to unset the related entity for.</param>
        /// <param name="signalRelatedEntityManyToOne">When set to true, it will call an extra method on related entity to signal it a many-to-one related entity Entity was set.</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) {
            switch (fieldName) {
                case "ViewID_To_View_View":
                    // The view side initiated the removal, so it is not signalled back (avoiding
                    // recursion), but ViewID is reset because the link is gone.
                    this.DesetupSyncViewID_To_View_View(false, true);
                    break;
                default:
                    base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
                    break;
            }
        }
        
        /// <summary>Gets a list of all entities that depend on this IEntity instance (so have to be saved after the save of this entity), through the relationship / fieldname specified.</summary>
        /// <returns>Collection with IEntity2 instances</returns>
        public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities() {
            System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
            toReturn.AddRange(base.GetDependingRelatedEntities());
            return toReturn;
        }
        
        /// <summary>Gets a list of all entities this IEntity instance has a direct dependency on (so has to be saved prior to save of this entity), through the relationship / fieldname specified.</summary>
        /// <returns>Collection with IEntity2 instances</returns>
        public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities() {
            System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
            // The view is listed as a dependent entity, so a graph save orders it before this one.
            if ((this._viewID_To_View_View != null)) {
                toReturn.Add(this._viewID_To_View_View);
            }
            toReturn.AddRange(base.GetDependentRelatedEntities());
            return toReturn;
        }
        
        /// <summary>Gets a list of all the member entity collections of this entity. These are all EntityCollection references / instances in this entity.
        ///  Recursive collections are not supported.</summary>
        /// <returns></returns>
        public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections() {
            System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
            toReturn.AddRange(base.GetMemberEntityCollections());
            return toReturn;
        }
        
        /// <summary>Returns the inheritance information which indicates which type of entity inheritance this entity uses.</summary>
        /// <returns>The inheritance information object.</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfo GetInheritanceInfo() {
            return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_OrderByColumnSeqEntity", false);
        }

        /// <summary>
        /// Returns the instance of the predicate expression to filter on the type specified in the inheritance info of this entity.
        /// </summary>
        /// <returns>IPredicateExpression instance or null if not available</returns>
        public static SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter() {
            return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("View_WR_OrderByColumnSeqEntity", false);
        }

        /// <summary>
        /// Returns the instance of the predicate expression to filter on the type specified in the inheritance info of this entity.
        /// </summary>
        /// <param name="negate">Flag to produce a negated filter predicate, or not.</param>
        /// <returns>IPredicateExpression instance or null if not available</returns>
        public static SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter(bool negate) {
            return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("View_WR_OrderByColumnSeqEntity", negate);
        }
        #region Custom Serialization code
        /// <summary> GetObjectData implementation necessary for visiblity of Custom serializer to inheritors</summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            // The related view is written only outside Fast mode, matching the deserialization
            // constructor, which reads it only then.
            if ((SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)) {
                // An entity marked for deletion is serialized without its view, so the deleted row
                // does not drag the view graph along.
                info.AddValue("_viewID_To_View_View", (!this.MarkedForDeletion ? _viewID_To_View_View : null));
            }
            base.GetObjectData(info, context);
        }
        #endregion
        
        /// <summary>
        /// Tests the original field value to see if it is null.
        /// </summary>
        /// <param name="fieldIndex">Index of the field of which the original value has to be tested.</param>
        public bool TestOriginalFieldValueForNull(View_WR_OrderByColumnSeqFieldIndex fieldIndex) {
            return (bool)this.Fields[((int)(fieldIndex))].IsNull;
        }
        
        /// <summary>
        /// Tests the current field value to see if it is null.
        /// </summary>
        /// <param name="fieldIndex">Index of the field of which the current value has to be tested.</param>
        public bool TestCurrentFieldValueForNull(View_WR_OrderByColumnSeqFieldIndex fieldIndex) {
            return base.CheckIfCurrentFieldValueIsNull(((int)(fieldIndex)));
        }
        
        /// <summary>Checks if this entity is a subtype of the entity represented by the passed in enum value, which represents a value in the EntityType enum</summary>
        /// <returns>True if the entity is a subtype of the passed in entity type, false otherwise</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override bool CheckIfIsSubTypeOf(int typeOfEntity) {
            return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("View_WR_OrderByColumnSeqEntity", ((EntityType)(typeOfEntity)).ToString());
        }
        
        /// <summary>Gets the list with IEntityRelation objects which specify the relation of this entity to its subtype(s).</summary>
        /// <returns>A list with one IEntityRelation object if this entity is derived from another entity, and a collection of derived entity sub ype relations if this entity
        ///  represents a base entity, otherwise an empty collection.</returns>
        public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations() {
            return new ALROREX.Infrastructure.DAL.RelationClasses.View_WR_OrderByColumnSeqRelations().GetAllRelations();
        }
        
        /// <summary> Gets the bucket with parameters necessary for (re)-fetching the related View_ViewEntity, using a filter on its ID
        ///  with the value of this entity's ViewID</summary>
        /// <returns>Filled bucket instance</returns>
        public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoViewID_To_View_View() {
            SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
            // Filters views by ID equal to this entity's ViewID, e.g. ViewID 7 fetches the view
            // whose ID is 7.
            bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(ALROREX.Infrastructure.DAL.HelperClasses.View_ViewFields.ID, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ViewID));
            return bucket;
        }

        /// <summary>Creates the fields objects in the fields collection. Is called from all constructors.</summary>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields() {
            return ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType.View_WR_OrderByColumnSeqEntity);
        }
        
        /// <summary>Creates a new typed instance on which the default field values are set. This method is used instead of a default constructor and is used to repair / correct default field values (which
        ///  were possibly incorrectly intialized). It is called right after the construction of the typed entity 
        ///  object, but after the CreateFields call.</summary>
        /// <returns>ITypeDefaultValue instance</returns>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider() {
            return new ALROREX.Infrastructure.DAL.HelperClasses.TypeDefaultValue();
        }
        
        /// <summary>Creates the entity factory for this type of entity.</summary>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory() {
            return SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_WR_OrderByColumnSeqEntityFactory));
        }
        
        /// <summary>Gets the queue with member entity collections which have to be saved When the entity is saved. The queue is used to
        ///  prevent recursion problems in the recursive entity save routines which exist
        ///  to save a complex graph in one pass. The entities with an element in the queue have to be annexed by 
        ///  the transaction governing the total save action.</summary>
        /// <param name="collectionsQueue">The queue with collections to add the member entity collections to</param>
        protected override  void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue) {
            base.AddToMemberEntityCollectionsQueue(collectionsQueue);
        }
        
        /// <summary>Gets the queue with member entity collections which have to be saved When the entity is saved. The queue is used to
        ///  prevent recursion problems in the recursive entity save routines which exist
        ///  to save a complex graph in one pass. The entities with an element in the queue have to be annexed by 
        ///  the transaction governing the total save action.</summary>
        /// <param name="collectionsQueue">The queue with collections to add the member entity collections to</param>
        protected override  void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue) {
            base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
        }
        
        /// <summary>Determines whether this entity instance has populated any of its own member collections with related entities</summary>
        /// <returns>true if this entity instance has populated any of its own member collections with related entities; otherwise, false</returns>
        protected override bool HasPopulatedMemberEntityCollections() {
            return base.HasPopulatedMemberEntityCollections();
        }
        
        /// <summary>Creates all entity collection objects required to build the queues of related entity collections.</summary>
        /// <param name="collectionsQueue">The queue with collections to add the references to the newly created collections to</param>
        /// <param name="requiredQueue">The queue with booleans to add the required state to for the entity collection</param>
        protected override  void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue) {
            base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
        }

        /// <summary>Gets related entity instances, specified by the current active selfservicing relations for the entity. </summary>
        /// <returns>Dictionary with stored objects, indexed on the name of the field on which the internally stored related entity was mapped.</returns>
        public override System.Collections.Generic.Dictionary<string, object> GetRelatedData() {
            System.Collections.Generic.Dictionary<string, object> toReturn = base.GetRelatedData();
            // Added after the base data, so a base entry with the same key would make Add throw.
            toReturn.Add("ViewID_To_View_View", _viewID_To_View_View);
            return toReturn;
        }
        
        /// <summary>Adds the internals to the active context. This method doesn't set the fields as modified, but silently adds the internals to the context.
        ///  Also, if they were fetched previously, the related child entitycollections are added as well.</summary>
        protected override void AddInternalsToContext() {
            // The held view joins the same context before the base adds its own internals.
            if ((this._viewID_To_View_View != null)) {
                this._viewID_To_View_View.ActiveContext = base.ActiveContext;
            }
            base.AddInternalsToContext();
        }

        /// <summary>Initializes all class members. Only called in constructors</summary>
        protected override void InitClassMembers() {
            base.InitClassMembers();
            this._viewID_To_View_View = null;
        }

        /// <summary> Setup the custom property hashtables on the Type Level</summary>
        private static void SetupCustomPropertyHashtables() {
            _customProperties = new System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
            System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
            // Fill field hashtables
            fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
            // Each field gets an empty table of its own; the keys must match the entity's field
            // names.
            _fieldsCustomProperties.Add("ID", fieldHashtable);
            fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties.Add("IsDescending", fieldHashtable);
            fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties.Add("ViewID", fieldHashtable);
        }
        
        /// <summary>Removes the sync logic for member _viewID_To_View_View</summary>
        /// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
        /// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
        private void DesetupSyncViewID_To_View_View(bool signalRelatedEntity, bool resetFKFields) {
            base.PerformDesetupSyncRelatedEntity(_viewID_To_View_View, new System.ComponentModel.PropertyChangedEventHandler(OnViewID_To_View_ViewPropertyChanged), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, signalRelatedEntity, "View_WR_OrderByColumnSeq_CollectionVia_ViewID", resetFKFields, new int[] {(int)View_WR_OrderByColumnSeqFieldIndex.ViewID} );
            _viewID_To_View_View = null;
        }
        
        /// <summary>setups the sync logic for member _viewID_To_View_View</summary>
        /// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
        private void SetupSyncViewID_To_View_View(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity) {
            // Reassigning the same instance is a no-op, so no detach and reattach cycle occurs and
            // the FK field keeps its value.
            if ((_viewID_To_View_View != relatedEntity)) {
                // The previous view is released first, signalling it and clearing ViewID, before
                // the new one is attached and its ID synced.
                this.DesetupSyncViewID_To_View_View(true, true);
                _viewID_To_View_View = ((View_ViewEntity)(relatedEntity));
                base.PerformSetupSyncRelatedEntity(_viewID_To_View_View, new System.ComponentModel.PropertyChangedEventHandler(OnViewID_To_View_ViewPropertyChanged), "ViewID_To_View_View", Relations.View_ViewEntityUsingViewID, true, new string[] {  });
            }
        }
        
        /// <summary>Event handler for the PropertyChanged event on related entity (if any)</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void OnViewID_To_View_ViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            string propertyName = e.PropertyName;
        }

        /// <summary>Initializes an empty instance of the entity</summary>
        /// <param name="validator">The validator object for this entity instance. May be null</param>
        /// <param name="fields">Fields of this entity instance</param>
        protected override void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) {
            base.InitClassEmpty(validator, fields);
        }



#region Class Property Declarations

        /// <summary> Gets the Relations collection to access all possible relations this entity has.</summary>
        public static ALROREX.Infrastructure.DAL.RelationClasses.View_WR_OrderByColumnSeqRelations Relations {
            // A new relations object is returned on every access.
            get { return new ALROREX.Infrastructure.DAL.RelationClasses.View_WR_OrderByColumnSeqRelations(); }
        }
        
        /// <summary>Gets the custom properties hashtable. Mainly for internal use.</summary>
        public static System.Collections.Generic.Dictionary<string, string> CustomProperties {
            get { return _customProperties;}
        }
        
        /// <summary>Returns a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'View_ViewEntity' for this entity.</summary>
        public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathViewID_To_View_View {
            get {
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2 collection = new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(ALROREX.Infrastructure.DAL.FactoryClasses.View_ViewEntityFactory)));
                // Index 0 is valid because GetRelationsForField adds exactly one relation for this
                // name.
                SD.LLBLGen.Pro.ORMSupportClasses.IRelation relation = GetRelationsForField("ViewID_To_View_View")[0];
                return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(collection, ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)(relation)), (int)Infrastructure.DAL.EntityType.View_WR_OrderByColumnSeqEntity, (int)Infrastructure.DAL.EntityType.View_ViewEntity, 0, null, null, null, null, "ViewID_To_View_View", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
            }
        }

        /// <summary> The custom properties for this entity type.</summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType {
            get { return View_WR_OrderByColumnSeqEntity.CustomProperties;}
        }
        
        /// <summary>Gets the custom properties hashtable per field. Mainly for internal use.</summary>
        public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties {
            get { return _fieldsCustomProperties;}
        }

        /// <summary> The custom properties for the type of this entity instance.</summary>
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType {
            get { return View_WR_OrderByColumnSeqEntity.FieldsCustomProperties;}
        }
        
        /// <summary> Gets / sets the value of the ID field.<br/><br/></summary>
        public override int ID {
            get { return (int)base.GetValue((int)View_WR_OrderByColumnSeqFieldIndex.ID, true); }
            set { base.SetValue((int)View_WR_OrderByColumnSeqFieldIndex.ID, value);}
        }

        /// <summary> Gets / sets the value of the IsDescending field.<br/><br/></summary>
        public virtual bool IsDescending {
            get { return (bool)GetValue((int)View_WR_OrderByColumnSeqFieldIndex.IsDescending, true); }
            set { SetValue((int)View_WR_OrderByColumnSeqFieldIndex.IsDescending, value); }
        }

        /// <summary> Gets / sets the value of the ViewID field.<br/><br/></summary>
        public virtual int ViewID {
            get { return (int)GetValue((int)View_WR_OrderByColumnSeqFieldIndex.ViewID, true); }
            set { SetValue((int)View_WR_OrderByColumnSeqFieldIndex.ViewID, value); }
        }

        /// <summary> Gets / sets the related entity of type 'View_ViewEntity' which has a m:1 relation to this entity (the one side of the relation).</summary>
        [System.ComponentModel.Browsable(false)]
        public virtual ALROREX.Infrastructure.DAL.EntityClasses.View_ViewEntity ViewID_To_View_View {
            get {
                return _viewID_To_View_View;
            }
            set {
                // During deserialization the view's side is restored separately, so the link is
                // set up locally without calling back into the view.
                if (base.IsDeserializing)
                {
                    SetupSyncViewID_To_View_View(value);
                }
                else
                {
                    // Outside deserialization the change is routed through the view, which calls
                    // back into SetRelatedEntity or UnsetRelatedEntity here, so both sides stay in
                    // step.
                    if (value==null)
                    {
                        // Setting null when no view is held does nothing.
                        if (_viewID_To_View_View != null)
                        {
                            _viewID_To_View_View.UnsetRelatedEntity(this, "View_WR_OrderByColumnSeq_CollectionVia_ViewID");
                        }
                    }
                    else
                    {
                        if (_viewID_To_View_View!=value)
                        {
                            ((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "View_WR_OrderByColumnSeq_CollectionVia_ViewID");
                        }
                    }
                }
            }
        }

        /// <summary>Returns the hierarchytype this instance is in.</summary>
        /// <remarks>This property should be re-implemented in subclasses to return the proper value</remarks>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType {
            get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.TargetPerEntity;}
        }

        /// <summary>Returns whether or not this entity is a subtype</summary>
        /// <remarks>This property should be re-implemented in subclasses to return the proper value</remarks>
        protected override bool LLBLGenProIsSubType { 
            // This type is a subtype within a single-table hierarchy, so fetches rely on
            // GetEntityTypeFilter to keep out rows of other types.
            get { return true;}
        }

        /// <summary> The entity type this entity represents.</summary>
        /// <remarks>This property should be re-implemented in subclasses to return the proper value</remarks>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override int LLBLGenProEntityTypeValue {
            get { return (int)Infrastructure.DAL.EntityType.View_WR_OrderByColumnSeqEntity;}
        }

#endregion
        
        /// <summary>Member names class, mainly for use with Prefetch Paths.</summary>
        public static class MemberNames {
            public static readonly string ColumnID_To_Schema_ColumnBase = "ColumnID_To_Schema_ColumnBase";
            public static readonly string ViewID_To_View_View = "ViewID_To_View_View";
            public static readonly string View_SubView_CollectionVia_SubFKColumnID = "View_SubView_CollectionVia_SubFKColumnID";
            public static readonly string View_View_CollectionVia_View_SubView_ = "View_View_CollectionVia_View_SubView_";
            public static readonly string View_View_CollectionVia_View_SubView = "View_View_CollectionVia_View_SubView";
        }

    }
}
