/*
 * Serializable template file record. It holds raw bytes in Content, tree fields such as ParentId,
 * IsLeaf and OrderId, and a FileTypeId, size, dates, and area and module ids. ToString returns
 * Name, so wherever the object is turned into text its name appears, or null if Name is unset.
 * There is no Equals, GetHashCode or Clone, so two records with the same Guid are different
 * objects to collections.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_TemplateFile
    {
        private int _areaid;
        private string _basicinfoid;
        private string _comment;
        /// <summary>
        /// Held by reference: the getter returns the stored array itself, so edits a caller makes
        /// to it show in this record.
        /// </summary>
        private byte[] _content;
        private DateTime _createdate;
        private string _extensions;
        private string _filepath;
        private int _filesize;
        /// <summary>
        /// An int like TX_ProjectFile.FileType, but under a different name. Nothing here copies one
        /// into the other.
        /// </summary>
        private int _filetypeid;
        private string _guid;
        private bool _isdeleted;
        private bool _isleaf;
        private DateTime _modifydate;
        private int _moduleid;
        private string _name;
        private int _orderid;
        private string _parentid;

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }


        public string ParentId
        {
            get { return _parentid; }
            set { _parentid = value; }
        }


        public bool IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }


        public int FileTypeId
        {
            get { return _filetypeid; }
            set { _filetypeid = value; }
        }


        public string FilePath
        {
            get { return _filepath; }
            set { _filepath = value; }
        }


        public byte[] Content
        {
            get { return _content; }
            set { _content = value; }
        }


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }


        public int OrderId
        {
            get { return _orderid; }
            set { _orderid = value; }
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


        public bool IsLeaf
        {
            get { return _isleaf; }
            set { _isleaf = value; }
        }


        public string Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }


        public int FileSize
        {
            get { return _filesize; }
            set { _filesize = value; }
        }


        public int AreaId
        {
            get { return _areaid; }
            set { _areaid = value; }
        }


        public int ModuleId
        {
            get { return _moduleid; }
            set { _moduleid = value; }
        }

        public string BasicInfoId
        {
            get { return _basicinfoid; }
            set { _basicinfoid = value; }
        }
        #region ToString
        public override string ToString()
        {
            return Name;
        }
        #endregion
        #region OrderId Sortor
        /// <summary>
        /// Sorts templates ascending by OrderId. Ties compare as 0, so List.Sort may leave them in
        /// any order, and a null element throws NullReferenceException.
        /// </summary>
        public class CreateOrderComparer : System.Collections.Generic.IComparer<TX_TemplateFile>
        {
            #region IComparer<TX_TemplateFile> Members

            public int Compare(TX_TemplateFile x, TX_TemplateFile y)
            {
                return x.OrderId.CompareTo(y.OrderId);
            }
            #endregion
        }
        #endregion
    }
}
