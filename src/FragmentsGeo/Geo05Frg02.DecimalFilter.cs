/*
 * Vets each edit by rebuilding the text it would produce and checking it against mPattern,
 * rejecting edits that do not fully match.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Environment = System.Environment;
using Java.Lang;
using Java.Util;
using Java.Util.Regex;
using Math = System.Math;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, ITextWatcher, View.IOnClickListener {
        	
        	public partial class DecimalFilter: Java.Lang.Object, IInputFilter {
        		
        		public Java.Lang.ICharSequence FilterFormatted (Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend) {
        			// The pattern is matched against the field's text as it would be after this
        			// edit, so the typed characters themselves are checked.
        			string destText = dest.ToString ();
        			// For dest "12.3" with a cursor at 4 (dstart = dend = 4) and source "4", this
        			// gives "12.34". A deletion has start equal to end, so the replaced span is
        			// simply dropped.
        			string result = destText.Substring (0, dstart) + source.ToString ().Substring (start, end - start) + destText.Substring (dend);
        			Matcher matcher = mPattern.Matcher (new Java.Lang.String (result));
        			
        			// Matches requires the whole string to fit the pattern, so partial matches are
        			// rejected.
        			if (!matcher.Matches ())
        				return new Java.Lang.String (string.Empty);
        			
        			// Returning null keeps the edit as typed, while the empty string above
        			// discards the inserted characters.
        			return null;
        		}
        	}
    }
}
