/*
 * Serializable data holders for basic-information records and version strings. TX_ProjectBasicInfo
 * carries the full record, including raw FileData bytes and an OrderId. It can be shallow-copied,
 * compared by Guid alone and sorted by OrderId through its nested comparer. TX_BasicInfoExtern and
 * TX_ProjectBasicInfoExtern keep only Guid, Name, Content and a nullable OrderID, so a record
 * copied into them loses its dates, flags, parent link and bytes. TX_VER holds two version strings
 * and checks neither of them.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_ProjectBasicInfo
    {
        #region Instance Variables
        private string _basicinfoid;
        private int _basicinfotype;
        private string _content;
        private DateTime _createdate;
        private string _guid;
        private bool _isdeleted;
        private bool _isroot;
        private DateTime _modifydate;
        private string _name;
        private string _parentid;
        private string _projectfileid;
        /// <summary>
        /// Sort key read by CreateOrderComparer. It defaults to 0, so records never given an order
        /// sort together, ahead of any positive OrderId.
        /// </summary>
        private int _orderId;
        /// <summary>
        /// Held by reference: the getter hands out the stored array itself, so a caller that writes
        /// into it changes this record, and Clone shares it with the copy.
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
        public TX_ProjectBasicInfo()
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

        public int BasicInfoType
        {
            get { return _basicinfotype; }
            set { _basicinfotype = value; }
        }

        /// <summary>
        /// Nothing here ties ParentId to IsRoot. A record can be marked root and still carry a
        /// parent id, so callers have to keep the two consistent themselves.
        /// </summary>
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

        /// <summary>
        /// CreateDate and ModifyDate read DateTime.MinValue until assigned. Nothing in this class
        /// stamps them.
        /// </summary>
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

        /// <summary>
        /// Only a flag: setting it removes the record from no list and clears none of its fields.
        /// </summary>
        public bool IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        public string BasicInfoId
        {
            get { return _basicinfoid; }
            set { _basicinfoid = value; }
        }

        public string ProjectFileId
        {
            get { return _projectfileid; }
            set { _projectfileid = value; }
        }
        #endregion

        #region Clone Methods
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public object Clone()
        {
            // MemberwiseClone copies field values. The strings and value types end up independent,
            // but FileData still points at the same byte array. Because Guid is copied too, the
            // clone Equals its source, so List.Contains or Remove can match either object.
            return this.MemberwiseClone();
        }
        #endregion

        #region Equals override
        /// <summary>
        /// Equality rests on an ordinal, case-sensitive comparison of Guid strings, and every other
        /// field is ignored. Two records whose Guid is null count as equal. Null, or any object
        /// that is not a TX_ProjectBasicInfo, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            TX_ProjectBasicInfo obj2 = obj as TX_ProjectBasicInfo;

            if (obj2 != null)
            {
                if (obj2.Guid == this.Guid)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
                return false;
        }

        /// <summary>
        /// Hashes Guid alone, as Equals compares it alone.
        /// </summary>
        public override int GetHashCode()
        {
            // A null Guid hashes to 0, so a record without a Guid can still sit in a HashSet or a
            // Dictionary key without throwing.
            return Guid == null ? 0 : Guid.GetHashCode();
        }
        #endregion

        #region OrderId Sortor
        /// <summary>
        /// Sorts ascending by OrderId; for example, orders 3, 1, 2 come out as 1, 2, 3. Equal
        /// OrderIds compare as 0, and List.Sort does not keep their earlier order.
        /// </summary>
        public class CreateOrderComparer : System.Collections.Generic.IComparer<TX_ProjectBasicInfo>
        {
            #region IComparer<TX_ProjectBasicInfo> Members

            public int Compare(TX_ProjectBasicInfo x, TX_ProjectBasicInfo y)
            {
               // A null element throws NullReferenceException here, because OrderId is read
               // without a check.
               return  x.OrderId.CompareTo(y.OrderId);
            }
            #endregion
        }
        #endregion
    }

    /// <summary>
    /// A null OrderID stays distinct from 0, which the int OrderId of TX_ProjectBasicInfo cannot
    /// express.
    /// </summary>
    [Serializable]
    public class TX_BasicInfoExtern
    {
        private string _guid;
        private string _name;
        private string _content;
        private Nullable<int> _orderid;

        public TX_BasicInfoExtern() { }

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

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public Nullable<int> OrderID
        {
            get { return _orderid; }
            set { _orderid = value; }
        }
    }

    /// <summary>
    /// Same fields as TX_BasicInfoExtern. ToString returns Name, so wherever the object is turned
    /// into text its name shows, or null if Name is unset.
    /// </summary>
    [Serializable]
    public class TX_ProjectBasicInfoExtern
    {

        private string _guid;
        private string _name;
        private string _content;
        private Nullable<int> _orderid;

        public TX_ProjectBasicInfoExtern() { }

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

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public Nullable<int> OrderID
        {
            get { return _orderid; }
            set { _orderid = value; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
    
    /// <summary>
    /// Both values are stored exactly as given. Nothing here parses, validates or compares them as
    /// versions.
    /// </summary>
    [Serializable]
    public class TX_VER
    {
        #region Instance Variables

        private string _dev_ver;
        private string _ver;
        #endregion

        #region Default Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TX_VER()
        {
        }
        #endregion

        #region Public Properties

        public string DEV_VER
        {
            get { return _dev_ver; }
            set { _dev_ver = value; }
        }

        public string VER
        {
            get { return _ver; }
            set { _ver = value; }
        }


        #endregion
    }
}
