/*
 * Serializable row tying a TemplateId to a BasicInfoId at a Position, with a BasicInfoType and an
 * int Id. Apart from its id names, it matches TX_ProjectFileDetail without Index and Dna, so
 * copying a project-file detail into it drops those two values.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_TemplateFileDetail
    {
        private string _basicinfoid;
        private int _basicinfotype;
        private int _id;
        private string _position;
        private string _templateid;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string TemplateId
        {
            get { return _templateid; }
            set { _templateid = value; }
        }

        public string BasicInfoId
        {
            get { return _basicinfoid; }
            set { _basicinfoid = value; }
        }
      
        public int BasicInfoType
        {
            get { return _basicinfotype; }
            set { _basicinfotype = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
    }
}
