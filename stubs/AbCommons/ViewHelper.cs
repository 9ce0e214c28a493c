// Stands in for the maker's AbCommons library: runs work on the WPF GUI thread.
using System;
using System.Windows;

namespace AbCommons.Helper
{
    public static class ViewHelper
    {
        public static void ExecuteOnGuiThread(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
                return;
            }

            dispatcher.Invoke(action);
        }
    }
}
