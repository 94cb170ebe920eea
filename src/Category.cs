/*
 * Holds a display name and an integer value, which the page binds as combo box items and selected
 * value.
 */
namespace SilverlightApplication1
{
    public class Category
    {
        private string cName;

        public string CName
        {
            get { return cName; }
            set { cName = value; }
        }
        private int cvalue;

        public int Cvalue
        {
            get { return cvalue; }
            set { cvalue = value; }
        }
    
    }
}
