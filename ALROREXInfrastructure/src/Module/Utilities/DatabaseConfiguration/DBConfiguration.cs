/*
 * Holds database connection settings that can be copied from one object to another. Appliable
 * copies every public settable property marked [ApplySetting] from an argument onto the receiver
 * by reflection. DBConfiguration builds on that with a change-notifying TimeOut. Subclasses build
 * the connection string and the DbConnection, which TestConnection uses to open a trial
 * connection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Data.Common;
using System.Reflection;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration
{
    [Serializable]
    public class Appliable<T>
    {
        public void Apply(T dbConfiguration)
        {
            OnApply(dbConfiguration);
        }

        /// <summary>
        /// The PropertyInfo objects come from the argument's runtime type but are set on this, so
        /// this must be of that type or derive from it; DBConfigurationHandler.Save checks that the
        /// types match before calling Apply.
        /// </summary>
        protected virtual void OnApply(T dbConfiguration)
        {
            Debug.Assert(dbConfiguration != null);

            var m_ApplySettingAtrributeType = typeof(ApplySettingAttribute);
            var type = dbConfiguration.GetType();
            // GetProperties returns only public properties, and GetSetMethod returns only a public
            // setter, so properties with protected setters are skipped.
            var properties = type.GetProperties()
                .Where(p => Attribute.GetCustomAttribute(p, m_ApplySettingAtrributeType) != null
          && p.GetSetMethod() != null)
          .ToList();
            foreach (var p in properties)
            {
                var v = p.GetValue(dbConfiguration, null);
                // The value goes through the property setter, so TimeOut, for example, raises
                // PropertyChanged only if the value really differs.
                p.SetValue(this, v, null);
            }
        }
    }

    [Serializable]
    public abstract class DBConfiguration : Appliable<DBConfiguration>, INotifyPropertyChanged
    {
        public DBConfiguration()
        {
            TimeOut = 1;
        }

        /// <summary>
        /// Called when [serializing].
        /// </summary>
        /// <param name="context">The context.</param>
        [System.Runtime.Serialization.OnSerializing()]
        internal void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            // Clearing the event keeps subscribers out of the serialized graph; the handlers
            // removed here are not re-added afterwards.
            PropertyChanged = null;
        }

        int timeout;

        [ApplySetting]
        public int TimeOut
        {
            get { return timeout; }
            set
            {
                if (timeout != value)
                {
                    timeout = value;
                    OnPropertyChanged("TimeOut");
                }
            }
        }

        protected abstract DbConnection GetConnectionToTest(string connectionString);

        public abstract string CreateConnectionString();

        /// <summary>
        /// Building the string, creating the connection and opening it all share one catch, so any
        /// failure yields false; the using disposes the connection after a successful Open.
        /// </summary>
        public virtual bool TestConnection()
        {
            try
            {
                var connString = CreateConnectionString();
                using (var conn = GetConnectionToTest(connString))
                {
                    conn.Open();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
       

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

}
