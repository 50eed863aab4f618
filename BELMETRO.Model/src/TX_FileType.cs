/*
 * Serializable record of a file type, with an Id, a Name and a deleted marker. IsDeleted is an int
 * here, not a bool as in TX_BasicInfoType, so callers test it against a number, and this class
 * defines no values for it.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_FileType
    {
        #region Instance Variables

        private int _id;
        private int _isdeleted;
        private string _name;
        #endregion

        #region Default Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TX_FileType()
        {
        }
        #endregion

        #region Public Properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        #endregion
    }
}
