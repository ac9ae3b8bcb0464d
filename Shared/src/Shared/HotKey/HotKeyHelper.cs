/*
 * Wires keyboard shortcuts onto a WPF element by subscribing handlers to its PreviewKeyUp event.
 * The overloads without a condition pass null to those with one, which run the action on key
 * release when the key is listed and the condition is null or returns true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics;

public class HotKeyHelper
{
    public static void SetupHotKey(System.Windows.UIElement parent, Action<Key> action, params Key[] hotkeys)
    {
        SetupHotKey(parent, null, action, hotkeys);
    }
    public static void SetupHotKey(System.Windows.UIElement parent, Func<bool> condition, Action<Key> action, params Key[] hotkeys)
    {
        Debug.Assert(parent != null);

        // Every call adds a new handler and none is removed, so repeated calls make one release
        // fire several actions.
        parent.PreviewKeyUp += (s1, e1) =>
        {
            // The condition runs only after a key match; an empty hotkeys array never matches.
            if (hotkeys.Contains(e1.Key) && action != null && (condition == null || condition()))
            {
                action(e1.Key);
            }
        };

    }

    public static void SetupHotKey(System.Windows.UIElement parent, Action action, params Key[] hotkeys)
    {
        SetupHotKey(parent, null, action, hotkeys);
    }
    public static void SetupHotKey(System.Windows.UIElement parent, Func<bool> condition, Action action, params Key[] hotkeys)
    {
        Debug.Assert(parent != null);

        parent.PreviewKeyUp += (s1, e1) =>
        {
            if (hotkeys.Contains(e1.Key) && action != null && (condition == null || condition()))
            {
                // This variant cannot tell which listed key fired.
                action();
            }
        };

    }
}
