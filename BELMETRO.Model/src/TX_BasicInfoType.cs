/*
 * Serializable record of a basic-info type, with an int Id, a Name and an IsDeleted flag, each a
 * plain get/set property. The three properties sit in separate regions with the same name, which
 * does not affect behaviour.
 */
using System;

namespace BELMETRO.Model {
    /// <summary>
    /// Object mapping for Table BasicInfoType
    /// </summary>
    [Serializable]
    public class TX_BasicInfoType {
        #region Instance Variables

        private int _id ;
        private bool _isdeleted;
        private string _name;
        #endregion

        #region Default Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TX_BasicInfoType () {
        }
        #endregion

        #region Public Properties


        /// <summary>
        /// Defaults to 0 on a new instance, so an object whose Id was never set cannot be told
        /// apart from a row whose id is 0.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion

        #region Public Properties


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion

        #region Public Properties


        public bool IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        #endregion
    } // end of class TX_BasicInfoType
}
