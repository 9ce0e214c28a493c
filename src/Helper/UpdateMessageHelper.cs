/*
 * Shows localized update notices as WPF message boxes, run on the GUI thread through
 * ViewHelper.ExecuteOnGuiThread. Both methods read the caption and text from application
 * resources, choosing a version-aware text when a version is given, and prefix the caption with
 * the program name. When either translation is missing, they log an error and show nothing. The
 * manual variant asks Yes/No and opens the download URL on Yes; the other only informs.
 */
using System.Windows;
using AbCommons.Helper;
using AbLog.Commons.Interfaces;

namespace MinoDor.Helper
{
    public class UpdateMessageHelper
    {
        public static void ShowManualUpdateAvailable(string programName, string url, string version = null, IAbLog logger = null)
        {
            ViewHelper.ExecuteOnGuiThread(() =>
            {
                // Without a running Application there are no resources or windows to use, so the
                // call does nothing.
                if (Application.Current == null) return;
                        
                string text;
                var caption = Application.Current.TryFindResource("MinoDor.DefaultDownloadUpdateManuallyHandler.Title") as string;

                if (string.IsNullOrWhiteSpace(version))
                {
                    text = Application.Current.TryFindResource("MinoDor.DefaultDownloadUpdateManuallyHandler.Text") as string;
                }
                else
                {
                    text = Application.Current.TryFindResource("MinoDor.DefaultDownloadUpdateManuallyHandler.TextWithVersion") as string;
                    // The version fills the resource's first format placeholder; a blank resource
                    // is left as is, so the check below catches it.
                    if (!string.IsNullOrWhiteSpace(text)) text = string.Format(text, version);
                }

                if (string.IsNullOrWhiteSpace(caption) || string.IsNullOrWhiteSpace(text))
                {
                    logger?.Error("Error showing ManualUpdateAvailable message box. Could not find translations.");
                    return;
                }

                caption = programName + " - " + caption;

                // The box is passed the main window as owner, and only an explicit Yes opens the
                // URL.
                if (MessageBox.Show(Application.Current?.MainWindow, text, caption, MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    InternetHelper.OpenUrl(url);
                }
            });
        }

        public static void ShowUpdateAvailable(string programName, string version = null, IAbLog logger = null)
        {
            ViewHelper.ExecuteOnGuiThread(() =>
            {
                if (Application.Current == null) return;

                string text;
                var caption = Application.Current.TryFindResource("MinoDor.DefaultDownloadUpdateHandler.Title") as string;

                if (string.IsNullOrWhiteSpace(version))
                {
                    text = Application.Current.TryFindResource("MinoDor.DefaultDownloadUpdateHandler.Text") as string;
                }
                else
                {
                    text = Application.Current.TryFindResource("MinoDor.DefaultDownloadUpdateHandler.TextWithVersion") as string;
                    // Same version formatting as the manual variant, using this handler's own
                    // resource keys.
                    if (!string.IsNullOrWhiteSpace(text)) text = string.Format(text, version);
                }

                if (string.IsNullOrWhiteSpace(caption) || string.IsNullOrWhiteSpace(text))
                {
                    logger?.Error("Error showing UpdateAvailable message box. Could not find translations.");
                    return;
                }

                caption = programName + " - " + caption;

                // Unlike the manual variant, this box gets no owner window and offers only OK, so
                // the answer is ignored.
                MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            });
        }
    }
}
