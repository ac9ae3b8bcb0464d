/*
 * Wraps an LLBLGen entity in the weak-reference holder base and adds an edit flag, so a caller
 * that holds the lock can ask whether the entity may be refreshed.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using ALROREX.Infrastructure.ClientServerLib;


namespace ALROREX.Infrastructure.Client.Services
{
    [System.Diagnostics.DebuggerStepThrough()]
    public sealed class Weak_LLBLEntity_Holder : Interface.LogicalState.WeakObjectHolder<SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2>
    {
        public bool BeingEdited;

        public ulong LastNoticeRevision;

        public Weak_LLBLEntity_Holder(SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2 Data)
            : base(Data, true)
        { }


        public bool CanbeUpdatedNow()
        {
            // Callers must take the lock before asking, or a plain Exception is thrown instead of
            // returning false.
            if (!Locked)
                throw new Exception("Weak_LLBLEntity_Holder : Need to Lock object first !");

            if (this.BeingEdited)
                return false;

            // A collected entity has nothing left to update, so the answer is false.
            if (!DataWeakRef.IsAlive)
                return false;

            return true;
        }


    }

}
