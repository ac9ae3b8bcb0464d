/*
 * Event arguments that hold one element of type T. It is given to the constructor and can be
 * changed afterwards only by derived classes.
 */
using System;
using System.Windows;

namespace XceedGrid
{
    public class ElementLoadedArgs<T> : EventArgs where T : FrameworkElement
    {
       
        public ElementLoadedArgs(T element)
        {
            Element = element; 
        }

        T _Element;
        public T Element { get { return _Element; } protected set { _Element = value; } }

    }
}
