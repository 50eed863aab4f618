/*
 * Serializable basic-info record much like TX_ProjectBasicInfo, but it has no BasicInfoId or
 * ProjectFileId, and its BasicInfoType is nullable. It overrides neither Equals, GetHashCode nor
 * Clone, so two instances with the same Guid are still different objects to List.Contains or a
 * Dictionary. Its nested CreateOrderComparer sorts by OrderId ascending.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_BasicInfo
    {
        #region Instance Variables

        /// <summary>
        /// Nullable, so an unset type reads as null rather than 0, and a comparison such as
        /// BasicInfoType == 0 gives false while it is null.
        /// </summary>
        private Nullable<int> _basicinfotype;
        private string _content;
        private DateTime _createdate;
        private string _guid;
        private bool _isdeleted;
        private bool _isroot;
        private DateTime _modifydate;
        private string _name;
        private string _parentid;
        private int _orderId;
        /// <summary>
        /// Held by reference: the getter returns the stored array itself, so a caller writing into
        /// it changes this record.
        /// </summary>
        private byte[] _fileData;
        private string _dna;

        public string Dna
        {
            get { return _dna; }
            set { _dna = value; }
        }
        public byte[] FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }

        public int OrderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }

        #endregion

        #region Default Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TX_BasicInfo()
        {
        }
        #endregion

        #region Public Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Nullable<int> BasicInfoType
        {
            get { return _basicinfotype; }
            set { _basicinfotype = value; }
        }

        public string ParentId
        {
            get { return _parentid; }
            set { _parentid = value; }
        }

        public bool IsRoot
        {
            get { return _isroot; }
            set { _isroot = value; }
        }

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public DateTime CreateDate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        public DateTime ModifyDate
        {
            get { return _modifydate; }
            set { _modifydate = value; }
        }

        public bool IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        #endregion

        #region OrderId Sortor
        public class CreateOrderComparer : System.Collections.Generic.IComparer<TX_BasicInfo>
        {
            #region IComparer<TX_BasicInfo> Members

            /// <summary>
            /// Same ordering as the TX_ProjectBasicInfo comparer: ascending OrderId, ties compare
            /// as 0, and a null argument throws NullReferenceException.
            /// </summary>
            public int Compare(TX_BasicInfo x, TX_BasicInfo y)
            {
                return x.OrderId.CompareTo(y.OrderId);
            }
            #endregion
        }
        #endregion
    }
}
