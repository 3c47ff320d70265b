/*
 * Binds a list of LoadProjectModel entries to list rows, filling four text views per row from the
 * item at the requested position. The caller's list object is stored rather than copied, so Count
 * and GetView read whatever it holds at the time of each call.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace LorreNo.FileStorage
{
    class LoadProjectListViewAdapter : BaseAdapter<LoadProjectModel>
    {
        List<LoadProjectModel> LoadProjectList;
        Activity context;
        int position;
        public LoadProjectListViewAdapter(Activity context, List<LoadProjectModel> LoadProjectList)
        {
            this.context = context;
            this.LoadProjectList = LoadProjectList;
        }

        /// <summary>
        /// The row id is simply the position, so an id follows the slot and not the entry if the
        /// list is reordered.
        /// </summary>
        public override long GetItemId(int position) =>  position;
        public override LoadProjectModel this[int position] =>LoadProjectList[position];
        public override int Count => LoadProjectList.Count;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as is, and a new one is inflated only when the list view
            // hands back none. All four text views are overwritten on every call, so no values
            // from the row's previous item remain.
            if (convertView == null)
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LoadContentListViewCell, parent, false);
            var TextName = convertView.FindViewById<TextView>(Resource.Id.textViewName);
            var TextProject = convertView.FindViewById<TextView>(Resource.Id.textViewProject);
            var TextLocation = convertView.FindViewById<TextView>(Resource.Id.textViewLocation);
            var TextDate = convertView.FindViewById<TextView>(Resource.Id.textViewDate);

            TextName.Text = LoadProjectList[position].Name;
            TextProject.Text = LoadProjectList[position].ProjectName;
            TextLocation.Text = LoadProjectList[position].ProjectLocation;
            TextDate.Text = LoadProjectList[position].CreatedAt;

            return convertView;
        }
    }
}
