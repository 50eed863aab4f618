/*
 * Serializable row that pairs a ProjectFileGuid with a BasicInfoGuid, together with a Position
 * string, an Index, a Dna string, a BasicInfoType int and an int Id. Its Position, Index, Dna and
 * BasicInfoType match the fields of TX_CellPosition, but no code here converts one into the other.
 * With no Equals override, two rows holding the same values are still different objects.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_ProjectFileDetail
    {
        private string _basicinfoguid;
        private int _basicinfotype;
        private int _id;
        private string _position;
        private string _projectfileguid;
        private string _dna;
        private int _index;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public string Dna
        {
            get { return _dna; }
            set { _dna = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ProjectFileGuid
        {
            get { return _projectfileguid; }
            set { _projectfileguid = value; }
        }

        public string BasicInfoGuid
        {
            get { return _basicinfoguid; }
            set { _basicinfoguid = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public int BasicInfoType
        {
            get { return _basicinfotype; }
            set { _basicinfotype = value; }
        }
    }
}
