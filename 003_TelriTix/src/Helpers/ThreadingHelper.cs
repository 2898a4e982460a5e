/*
 * Runs actions on the WPF application's dispatcher thread. The Invoke overloads block the caller
 * until the action finishes, and the BeginInvoke overloads queue it and return at once. All of
 * them need Application.Current to be set, and the single-argument overloads pass null arguments.
 */
using System;
using System.Windows;

namespace TelriTix.Helpers
{
    public class ThreadingHelper
    {       
        public static void DispatcherInvoke(Action action)
        {
            DispatcherInvoke(action, null);
        }

        public static void DispatcherInvoke(Action action, params object[] args)
        {
            Application.Current.Dispatcher.Invoke(action, args);
        }

        public static void DispatcherBeginInvoke(Action action)
        {
            DispatcherBeginInvoke(action, null);
        }

        public static void DispatcherBeginInvoke(Action action, params object[] args)
        {
            Application.Current.Dispatcher.BeginInvoke(action, args);
        }
    }
}
