/*
 * Feeds a ListView with saved report records and supports fast-scroll section indexing. The
 * constructor maps each distinct ztitolo to the position of its first occurrence, then copies the
 * keys into a string array and a parallel array of Java strings returned as the sections.
 * GetPositionForSection reads through that dictionary, and GetView shows each record's title and
 * date.
 */
using Android.App;
using Android.Widget;
using Android.Views;
using Java.Lang;
using System.Collections.Generic;
using System;
using Android.Runtime;

namespace GARLAVIO
{
	class RefertiAdapter : BaseAdapter<zfilesalvati>, ISectionIndexer
	{
		private Dictionary<string, int> alphaIndex;
		private string[] sections;
		private Java.Lang.Object[] sectionsObjects;
		private JavaList<zfilesalvati> items;
		private Activity context;

		public RefertiAdapter (Activity context, JavaList<zfilesalvati> items) 
		{
			this.context = context;
			this.items = items;

			alphaIndex = new Dictionary<string, int> ();
			// add the index for each listItem
			for (var i = 0; i < items.Count; i++) 
			{
				var key = items[i].ztitolo.ToString();

				// Only the first position of a repeated title is kept, e.g. titles A, B, A give
				// A→0 and B→1.
				if (!alphaIndex.ContainsKey(key))
				{
					alphaIndex.Add(key, i);
				}        
			}

			// get listing by keys and objects to present in interface
			sections = new string[alphaIndex.Keys.Count];
			alphaIndex.Keys.CopyTo(sections, 0);

			sectionsObjects = new Java.Lang.Object[sections.Length];
			for (var i = 0; i < sections.Length; i++)
			{
				// Android's indexer needs Java objects, so each key is wrapped as a Java string at
				// the same index.
				sectionsObjects[i] = new Java.Lang.String(sections[i]);
			}
		}

		public override zfilesalvati this [int position] 
		{
			get { return items[position]; }
		}

		public override int Count 
		{
			get { return items.Count; }
		}

		public Java.Lang.Object[] GetSections() 
		{
			return sectionsObjects;
		}

		public int GetPositionForSection(int section) 
		{
			// Returns the first row position of that section's title; an index outside the
			// sections array throws.
			return alphaIndex[sections[section]];
		}

		public int GetSectionForPosition(int position) 
		{       
			var section = 0;

			for (var i = 0; i < sections.Length; i++)
			{
				if (GetPositionForSection(i) > position)
				{
					if (section <= position)
					{
						section = i;
						break;
					}
				}
			}

			return section;
		}

		public override long GetItemId (int position) 
		{
			// The list position doubles as the item id.
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent) 
		{
			var view = convertView; // re-use an existing view, if one is available
			if (view == null) // otherwise create a new one
				view = context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem2, null);
			// Text1 and Text2 are the two lines of the built-in two-line list layout.
			view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = items[position].ztitolo;
			view.FindViewById<TextView>(Android.Resource.Id.Text2).Text = "Referto del " + items[position].zdata.ToString(); 
			return view;
		}

	}
}
