/*
 * Defines a bindable list whose new rows are MyObject instances, each made through a factory
 * because its constructor is private.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace WpfApplication11 {
	[Serializable]
	public class MyListSubclass<T, C> : BindingList<C>
	{
		public MyListSubclass()
		{
		}
	}

	[Serializable]
	public class MyList : MyListSubclass<MyList, MyObject>
	{
		/// <summary>
		/// The argument is ignored; each call returns a new, empty, editable list.
		/// </summary>
		public static MyList GetList(string dummy) {
			MyList list = new MyList();
			return list;
		}
		/// <summary>
		/// BindingList's default creation cannot call MyObject's private constructor, so this
		/// raises AddingNew, adds the object, then returns it.
		/// </summary>
		protected override object AddNewCore() {
			MyObject myObject = MyObject.New();

			OnAddingNew(new AddingNewEventArgs(myObject));
			this.Add(myObject);

			return myObject;
		}
		private MyList() {
			this.AllowEdit = true;
			this.AllowNew = true;
			this.AllowRemove = true;
		}
	}

	[Serializable]
	public class MyObject
	{
		private string myString;
		public string MyString {
			get {
				return myString;
			}
			set {
				myString = value;
			}
		}
		private bool myBool = false;
		public bool MyBool {
			get {
				return myBool;
			}
			set {
				myBool = value;
			}
		}
		static internal MyObject New() {
			return new MyObject();
		}
		private MyObject() {}
	}
}
