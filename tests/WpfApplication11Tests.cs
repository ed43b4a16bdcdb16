/*
 * Tests MyList through IBindingList, as the grid uses it. GetList is expected to give an empty
 * list that allows new, edited and removed rows, and AddNew is expected to raise AddingNew with a
 * new MyObject and then add that same object.
 */
using System.ComponentModel;
using WpfApplication11;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The list behind WpfApplication11's grid, as the grid uses it through IBindingList.
	/// </summary>
	public class WpfApplication11Tests
	{
		[Fact]
		public void GetListGivesAnEmptyEditableList()
		{
			IBindingList list = MyList.GetList("dummy");

			Assert.Empty(list);
			Assert.True(list.AllowNew);
			Assert.True(list.AllowEdit);
			Assert.True(list.AllowRemove);
		}

		[Fact]
		public void AddNewHandsTheNewObjectToAddingNewBeforeTheListHoldsIt()
		{
			MyList list = MyList.GetList("dummy");
			object handed = null;
			list.AddingNew += (sender, e) => {
				handed = e.NewObject;
				// This check runs inside the handler, so the list must still be empty when the
				// event is raised.
				Assert.Empty(list);
			};

			object added = ((IBindingList)list).AddNew();

			Assert.IsType<MyObject>(handed);
			Assert.Same(handed, added);
			Assert.Same(added, Assert.Single(list));
		}
	}
}
