/*
 * Carries the kind of save and the entities before and after it; insert and delete pass one object
 * as both.
 */
using System;

namespace DBMLHelper.Support
{
    public class EntitySavedEventArgs : EventArgs
    {
        public Enum_SaveType SaveType;
        public object OldEntity;
        public object NewEntity;
        public EntitySavedEventArgs(Enum_SaveType savetype,object oldEntity,object newEntity)
        {
            SaveType = savetype;
            OldEntity = oldEntity;
            NewEntity = newEntity;
        }
    }
    public enum Enum_SaveType { Insert = 0, Update = 1, Delete = 2 }
}
