/*
 * Holds one template entry of id, name, directory, description and an int selection flag, each
 * stored and returned unchanged by its property. Only the parameterless constructor exists, so a
 * record starts with YX_ID and YX_Template_SelectedFlag at 0 and the three strings null, and is
 * built by assigning properties.
 */
namespace ObriFen.Model
{
    public class Velvilix_template
    {
        private int _yx_id;
        private string _yx_template_name;
        private string _yx_template_dir;
        private string _yx_template_desc;
        /// <summary>
        /// An int rather than a bool, so any value can be stored; this class gives no meaning to
        /// particular values.
        /// </summary>
        private int _yx_template_selectedflag;
		public Velvilix_template()
		{}

        public int YX_ID
        {
            set
            {
                _yx_id = value;
            }
            get
            {
                return _yx_id;
            }
        }
        public string YX_Template_Name
        {
            set
            {
                _yx_template_name = value;
            }
            get
            {
                return _yx_template_name;
            }
        }
        public string YX_Template_Dir
        {
            set
            {
                _yx_template_dir = value;
            }
            get
            {
                return _yx_template_dir;
            }
        }
        public string YX_Template_Desc
        {
            set
            {
                _yx_template_desc = value;
            }
            get
            {
                return _yx_template_desc;
            }
        }
        public int YX_Template_SelectedFlag
        {
            set
            {
                _yx_template_selectedflag = value;
            }
            get
            {
                return _yx_template_selectedflag;
            }
        }
        
		#region Method
		#endregion
    }
}
