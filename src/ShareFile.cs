using System;
using Plugin.CurrentActivity;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.Content;
using Java.IO;
using File = Java.IO.File;
using System.IO;

namespace LorreNo
{
    public class ShareFile : IShareFile
    {
        /// <summary>
        /// Holds the application context rather than an activity, so any activity started from it
        /// must carry the NewTask flag.
        /// </summary>
        Context context;
        public ShareFile()
        {
            context = Android.App.Application.Context;
        }

        /// <summary>
        /// To share a local PDF file
        /// </summary>
        /// <param name="filePath">Folder of the file</param>
        /// <param name="fileName">Name of the file without extension</param>
        /// <param name="title">Title of the file</param>
        public void ShareLocalFile(string filePath, string fileName, string title = "Sharing file...")
        {
            try
            {
                string file = fileName + ".pdf";
                // The path is joined with no separator, so filePath must end with one:
                // "/data/docs/" plus "report" gives "/data/docs/report.pdf". GetUriForFile throws
                // if the file lies outside the provider's configured paths.
                Android.Net.Uri uri = FileProvider.GetUriForFile(context, context.PackageName + ".fileprovider", new File(filePath + file));
                var mimeType = "application/pdf";
                Intent shareIntent = new Intent(Intent.ActionSend);
                shareIntent.PutExtra(Intent.ExtraStream, uri);
                shareIntent.SetType(mimeType);
                // Lets the chosen receiving app read the content URI.
                shareIntent.AddFlags(ActivityFlags.GrantReadUriPermission);

                // A null title becomes an empty chooser title.
                Intent intentShareFile = Intent.CreateChooser(shareIntent, title ?? "" );
                intentShareFile.SetFlags(ActivityFlags.ClearTop);
                // SetFlags replaces the whole flag set, so NewTask is the only flag left.
                intentShareFile.SetFlags(ActivityFlags.NewTask);

                context.StartActivity(intentShareFile);
            }

            catch (Exception ex)
            {
                // Failures are swallowed, and the message is printed to the console only when it
                // is not blank.
                if (ex != null && !string.IsNullOrWhiteSpace(ex.Message))
                    System.Console.WriteLine("Plugin.ShareFile: ShareRemoteFile Exception: {0}", ex.Message);
            }
        }
    }
}
