/*
 * Holds one shared ThreadSafeList of objects, which the DataDepot getter creates the first time it
 * is read and returns on every later read.
 */
using System;

namespace ALROREX.Infrastructure.Interface
{
    public class DataManager
    {
        private ThreadSafeList<Object> _DataDepot;
        public ThreadSafeList<Object> DataDepot
        {
            get
            {
                if (_DataDepot == null) _DataDepot = new ThreadSafeList<Object>();
                return _DataDepot;
            }
        }


    }

}
