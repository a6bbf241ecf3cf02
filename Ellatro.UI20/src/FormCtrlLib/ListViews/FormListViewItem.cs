/*
 * A list view item that carries one caller-supplied object; DataIs tests its type, and GetData
 * returns it cast, or null when it is missing or of another type.
 */
namespace Ellatro.UI20.FormCtrlLib.ListViews
{
    using System.Windows.Forms;

    public class FormListViewItem : ListViewItem
    {
        private object _data;

        public bool DataIs<T>()
        {
            return (this._data is T);
        }

        public T GetData<T>() where T: class
        {
            return (this._data as T);
        }

        public object Data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }
    }
}
