/*
 * Writes a PDF held in a MemoryStream to the MIDERIX_RW_Projects folder under external storage. It
 * uses the "Report" shared preferences to exchange flags with the rest of the app:
 * "ToastFileToDelete" set to "Yes" asks for an existing file to be replaced. "ToastFileExists"
 * reports whether the file was left in place ("Yes") or freshly written ("No"). A caller wanting a
 * replacement must set the delete flag before calling SaveAndView, and the exists flag is only
 * meaningful after the call.
 */
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Java.IO;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.App;
using Android.Support.V7.App;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace LorreNo.FileStorage
{
    public class SavePDF
    {

        AlertDialog _dialog;


        /// <summary>
        /// Uses the application context, so it needs no activity reference.
        /// </summary>
        public void DisplayMessage(string mToastMessage)
        {
            var toast = Toast.MakeText(Application.Context, mToastMessage, ToastLength.Short);
            toast.Show();
        }

        /// <summary>
        /// Writes the PDF bytes into the MIDERIX_RW_Projects folder and records in the "Report"
        /// preferences whether an existing file blocked the write.
        /// </summary>
        public async Task SaveAndView(string fileName, string contentType, MemoryStream stream,
        AppCompatActivity activity)
        {

            ISharedPreferences sp = Android.App.Application.Context.GetSharedPreferences("Report", FileCreationMode.Private);
            // This value is read once at entry and does not change when the stored flag is cleared
            // below, so later checks in the same call still see the original value.
            string toastFileDelete = sp.GetString("ToastFileToDelete", string.Empty);


            string root = null;
            // Both branches build the same path. They differ only in the second existence check,
            // which in the other branch also requires the delete flag to have been empty.
            if (Android.OS.Environment.IsExternalStorageEmulated)
            {
                root = Android.OS.Environment.ExternalStorageDirectory.ToString();
                Java.IO.File myDir = new Java.IO.File(root + "/MIDERIX_RW_Projects");
                // The result of Mkdir is ignored, so a folder that already exists does not stop
                // the save.
                myDir.Mkdir();
                Java.IO.File file2 = new Java.IO.File(myDir, fileName);

                // Deletes the old file and clears the flag so the next save does not delete again
                // unasked. With the file gone, the write block below runs.
                if (file2.Exists() && toastFileDelete == "Yes")
                {
                    file2.Delete();

                    //Write Shared Preferences
                    ISharedPreferencesEditor sp2 = sp.Edit();
                    sp2.PutString("ToastFileToDelete", "");
                    sp2.Apply();
                    sp2.Commit();

                }

                // The file is still present here only when the flag was not "Yes" or the delete
                // failed, and it is left untouched.
                if (file2.Exists())
                {
                    //Write Shared Preferences
                    ISharedPreferencesEditor sp2 = sp.Edit();
                    sp2.PutString("ToastFileExists", "Yes"); //will skip the answer ready for loading redirect.
                    sp2.Apply();
                    sp2.Commit();
                }


                if (!file2.Exists())
                {
                    // ToArray copies the whole buffer from the start, whatever the stream's
                    // current position. The flag is set to "No" before the output is flushed and
                    // closed.
                    FileOutputStream outs = new FileOutputStream(file2);
                    outs.Write(stream.ToArray());

                    //Write Shared Preferences
                    ISharedPreferencesEditor sp2 = sp.Edit();
                    sp2.PutString("ToastFileExists", "No"); //will allow the answer ready for loading redirect.
                    sp2.Apply();
                    sp2.Commit();

                    outs.Flush();
                    outs.Close();
                }
            }
            else
            {
                root = Android.OS.Environment.ExternalStorageDirectory.ToString();
                Java.IO.File myDir = new Java.IO.File(root + "/MIDERIX_RW_Projects");
                myDir.Mkdir();
                Java.IO.File file2 = new Java.IO.File(myDir, fileName);

                if (file2.Exists() && toastFileDelete == "Yes")
                {
                    file2.Delete();

                    //Write Shared Preferences
                    ISharedPreferencesEditor sp2 = sp.Edit();
                    sp2.PutString("ToastFileToDelete", "");
                    sp2.Apply();
                    sp2.Commit();

                }

                // When the file exists and the flag held anything other than "" or "Yes" (for
                // example "No"), nothing is written, and the previous ToastFileExists value stays.
                if (file2.Exists() && toastFileDelete == "")
                {
                    //Write Shared Preferences
                    ISharedPreferencesEditor sp2 = sp.Edit();
                    sp2.PutString("ToastFileExists", "Yes"); //will skip the answer ready for loading redirect.
                    sp2.Apply();
                    sp2.Commit();
                }

                if (!file2.Exists())
                {
                    FileOutputStream outs = new FileOutputStream(file2);
                    outs.Write(stream.ToArray());

                    //Write Shared Preferences
                    ISharedPreferencesEditor sp2 = sp.Edit();
                    sp2.PutString("ToastFileExists", "No"); //will force the answer ready for loading redirect.
                    sp2.Apply();
                    sp2.Commit();

                    outs.Flush();
                    outs.Close();
                }
            }
        }
    }
}
