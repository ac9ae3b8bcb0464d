/*
 * Moves keyboard focus along a fixed sequence of elements. When a key in Keys (Return by default)
 * is released on one element and the optional Condition allows it, focus goes to the next element
 * in the array. Assigning UIElementLists hooks the key handler onto every element except the last,
 * which has no successor. Focus requests prefer the IFocusAble interface, so composite controls
 * can send focus to an inner part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Controls.ControlsHelper
{
    public class ControlQueueHelper
    {
        private UIElement[] _UIElementLists = new UIElement[0];
        
        public UIElement[] UIElementLists
        {
            get { return _UIElementLists; }
            // Every assignment re-runs Setup. The handler is removed before it is added, so
            // assigning the same elements again does not attach it twice.
            set { _UIElementLists = value; Setup(); }
        }

        private List<Key> _Keys = null;

        private Func<bool> _Condition;
        public Func<bool> Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }
        public Key[] Keys
        {
            get
            {
                // The list is built lazily with Return as its only key. The getter returns a new
                // array on each call, so changing the returned array does not change the stored
                // keys.
                if (_Keys == null)
                {
                    _Keys = new List<Key>();
                    _Keys.Add(Key.Return);
                }
                return _Keys.ToArray();
            }
        }

        public ControlQueueHelper(params UIElement[] UIElements)
        {
            UIElementLists = UIElements;
        }

        public ControlQueueHelper(Func<bool> condition, params UIElement[] UIElements)
        {
            UIElementLists = UIElements;
            Condition = condition;
        }

        private void Setup()
        {
            for (int i = 0; i < UIElementLists.Length - 1; i++)
            {
                UIElement ctrl = UIElementLists[i];
                ctrl.KeyUp -= ctrl_PreviewKeyUp;
                ctrl.KeyUp += ctrl_PreviewKeyUp;
            }
        }

        void ctrl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // A null Condition means focus always advances on a matching key.
            if (Keys.Contains(e.Key) && (Condition == null || Condition()))
            {
                UIElement uiF = (UIElement)sender;
                if (uiF == null)
                {
                    Console.WriteLine("UIElementQueueHelper: UIElement is null");
                    return;
                }
                var index = Array.IndexOf(_UIElementLists, uiF);
                if (UIElementLists.Length > index + 1)
                {
                    var uieF = UIElementLists[index + 1];
                    if (uieF is Shared.Focus.IFocusAble)
                        ((Shared.Focus.IFocusAble)uieF).Focus();
                    else
                        UIElementLists[index + 1].Focus();
                }
                else Console.WriteLine("UIElementQueueHelper: UIElement Out of range");
            }
        }
        /// <summary>
        /// Uses the same dispatch as the key handler: an IFocusAble element gets its own Focus
        /// call, and any other element gets the plain UIElement one.
        /// </summary>
        public static void Focus(UIElement ctrlFocus)
        {
            if (ctrlFocus is Shared.Focus.IFocusAble)
                ((Shared.Focus.IFocusAble)ctrlFocus).Focus();
            else
                ctrlFocus.Focus();
        }
    }
}
