/*
 * Holds an int Id and a string name in protected fields behind get/set properties, filled by the
 * two-argument constructor or set one by one after the empty constructor.
 */
namespace ObriFen.Model
{
   public class sqlCacheDependy
    {
       public sqlCacheDependy()
        { }
       public sqlCacheDependy(int id, string name)
       {
         _id = id;
         _name = name;
       }

        #region Model
        protected int _id;
        protected string _name;
       
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        #endregion Model
    }
}
