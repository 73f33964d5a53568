/*
 * Holds one record linking a school id, a type code and a free-text YX_StudentInfo string under
 * its own YX_ID. All four properties store and return their fields unchecked, and the
 * parameterless constructor leaves the ints at 0 and the string null.
 */
namespace ObriFen.Model
{
    public class SchoolInfo
    {
        private int _yx_Id;
        private string _yx_StudentInfo;
        private int _yx_schoolId;
        private int _yx_Type;
        public int YX_ID
        {
            set { _yx_Id = value; }
            get { return _yx_Id; }
        }
        public int YX_SchoolId
        {
            set { _yx_schoolId = value; }
            get { return _yx_schoolId; }
        }
        public string YX_StudentInfo
        {
            set { _yx_StudentInfo = value; }
            get { return _yx_StudentInfo; }
        }
        public int YX_Type
        {
            set { _yx_Type = value; }
            get { return _yx_Type; }
        }
        public SchoolInfo() { }
    }
}
