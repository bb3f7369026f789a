// Stand-in of Xamarin's Android.Views and Android.Widget (shared/android-standin.md).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		internal int Id;
		internal string NomeId;
		internal List<View> Figli = new List<View> ();
		internal Activity MenuDi;

		public event EventHandler Click;
		public event EventHandler<KeyEventArgs> KeyPress;

		internal void Tocca () { Click?.Invoke (this, EventArgs.Empty); }
		internal void Premi (KeyEventArgs e) { KeyPress?.Invoke (this, e); }

		public T FindViewById<T> (int id) where T : View
		{
			if (Id == id)
				return (T) this;
			foreach (var figlio in Figli) {
				var trovata = figlio.FindViewById<T> (id);
				if (trovata != null)
					return trovata;
			}
			return null;
		}

		public class KeyEventArgs : EventArgs
		{
			public bool Handled { get; set; }
			public Keycode KeyCode { get; private set; }
			public KeyEvent Event { get; private set; }

			public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e)
			{
				Handled = handled;
				KeyCode = keyCode;
				Event = e;
			}
		}
	}

	public class ViewGroup : View
	{
	}

	public enum KeyEventActions
	{
		Down = 0
	}

	public enum Keycode
	{
		Enter = 66
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEventActions Action { get; private set; }
		/// <summary>
		/// Only the action is kept, while Android's KeyEvent also carries the key code.
		/// </summary>
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; }
	}

	public class LayoutInflater : Java.Lang.Object
	{
		private Activity attivita;
		internal LayoutInflater (Activity attivita) { this.attivita = attivita; }

		public View Inflate (int resource, ViewGroup root)
		{
			return Device.Inflate (attivita, resource);
		}
	}

	public interface IMenuItem
	{
		int ItemId { get; }
	}

	public interface IContextMenu
	{
		IContextMenu SetHeaderTitle (string title);
		IMenuItem Add (int groupId, int itemId, int order, string title);
	}

	public interface IContextMenuContextMenuInfo
	{
	}

	internal class ContextMenu : IContextMenu
	{
		internal class Voce : IMenuItem
		{
			public int ItemId { get; internal set; }
			internal string Titolo;
		}

		internal string Titolo;
		internal List<Voce> Voci = new List<Voce> ();
		internal Activity Attivita;

		public IContextMenu SetHeaderTitle (string title) { Titolo = title; return this; }

		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var voce = new Voce { ItemId = itemId, Titolo = title };
			Voci.Add (voce);
			return voce;
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		public string Text { get; set; }
	}

	public class EditText : TextView
	{
	}

	public class Button : TextView
	{
	}

	public class ImageButton : View
	{
	}

	public interface IListAdapter
	{
		int Count { get; }
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface ISectionIndexer
	{
		Java.Lang.Object[] GetSections ();
		int GetPositionForSection (int sectionIndex);
		int GetSectionForPosition (int position);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);

		/// <summary>
		/// Android redraws the attached list here, but this stub does nothing.
		/// </summary>
		public void NotifyDataSetChanged ()
		{
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
	}

	public class ArrayAdapter<T> : BaseAdapter<T>
	{
		private Activity context;
		private int layout;
		private IList<T> objects;

		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects)
		{
			this.context = (Activity) context;
			layout = textViewResourceId;
			this.objects = objects;
		}

		public override T this [int position] { get { return objects[position]; } }
		public override int Count { get { return objects.Count; } }
		public override long GetItemId (int position) { return position; }

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var vista = convertView ?? context.LayoutInflater.Inflate (layout, parent);
			// Android's ArrayAdapter built with this constructor treats the whole row as the
			// TextView, but this stub looks inside the row for the view whose id is Text1.
			vista.FindViewById<TextView> (Android.Resource.Id.Text1).Text = objects[position].ToString ();
			return vista;
		}
	}

	public class AdapterView : ViewGroup
	{
		public class ItemClickEventArgs : EventArgs
		{
			public int Position { get; internal set; }
		}

		public class AdapterContextMenuInfo : Java.Lang.Object, IContextMenuContextMenuInfo
		{
			public long Id { get; private set; }

			/// <summary>
			/// Xamarin also keeps targetView and position as TargetView and Position, but this stub
			/// keeps only the id.
			/// </summary>
			public AdapterContextMenuInfo (View targetView, int position, long id)
			{
				Id = id;
			}
		}
	}

	public class ListView : AdapterView
	{
		public IListAdapter Adapter { get; set; }
		public bool FastScrollEnabled { get; set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;

		internal void ToccaRiga (int posizione)
		{
			ItemClick?.Invoke (this, new ItemClickEventArgs { Position = posizione });
		}

		public void DeferNotifyDataSetChanged ()
		{
		}
	}

	public enum ToastLength
	{
		Short = 0
	}

	public class Toast : Java.Lang.Object
	{
		private string testo;

		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast { testo = text };
		}

		public void Show ()
		{
			// Nothing is drawn: the text is recorded in Device.Mostrati, and the context and
			// duration are ignored.
			Device.Mostra ("toast: " + testo);
		}
	}
}
