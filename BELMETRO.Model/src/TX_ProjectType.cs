/*
 * Serializable project-type record with an int Id, a Name and an IsRecycled flag. IsRecycled
 * stands where the other records have IsDeleted, and nothing here maps one name to the other.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_ProjectType
    {
        #region Instance Variables

        private int _id;
        private bool _isrecycled;
        private string _name;
        #endregion

        #region Default Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TX_ProjectType()
        {
        }
        #endregion

        #region Public Properties


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        public bool IsRecycled
        {
            get { return _isrecycled; }
            set { _isrecycled = value; }
        }


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion
    }
}
