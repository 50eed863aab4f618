/*
 * Serializable node of a project's file tree. Each node has a Guid, a ParentId string, a
 * ProjectId, a NodePath and a FileType int, along with dates, size, and template, attach and link
 * ids. It implements ICloneable with MemberwiseClone, and because every field is a string or a
 * value type, the copy is fully independent. There is no Equals override, so equality is by
 * reference, and the nested CreateOrderComparer sorts nodes by OrderId ascending.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_ProjectFile : ICloneable
    {
        private int _apptype;
        private int _areaid;
        private string _basicinfoid;
        private string _extensions;
        private string _filepath;
        /// <summary>
        /// An int, so the largest size it can hold is int.MaxValue, 2,147,483,647. Nothing here
        /// checks or converts the value.
        /// </summary>
        private int _filesize;
        /// <summary>
        /// An int flag mask. When passed to ConverToFileType.GetFileType or GetImageIndex, its bits
        /// decide the label and the icon returned.
        /// </summary>
        private int _filetype;
        private string _guid;
        private bool _isdeleted;
        /// <summary>
        /// Set independently. Nothing checks it against whether any other node names this one as
        /// its parent.
        /// </summary>
        private bool _isleaf;
        private DateTime _modifydate;
        private string _comment;
        private DateTime _createdate;
        private int _moduleid;
        private string _name;
        /// <summary>
        /// Stored apart from ParentId and Name. Nothing here rebuilds it when either changes, so a
        /// move or rename has to update both.
        /// </summary>
        private string _nodePath;
        private int _orderid;
        private string _parentid;
        private string _projectid;
        private string _templatefileid;

        private string _insidename;

        public string NodePath
        {
            get { return _nodePath; }
            set { _nodePath = value; }
             
        }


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

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        public bool IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }


        public int FileType
        {
            get { return _filetype; }
            set { _filetype = value; }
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

 
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }


        public string TemplateFileId
        {
            get { return _templatefileid; }
            set { _templatefileid = value; }
        }


        public bool IsLeaf
        {
            get { return _isleaf; }
            set { _isleaf = value; }
        }


        public string ProjectId
        {
            get { return _projectid; }
            set { _projectid = value; }
        }


        public string FilePath
        {
            get { return _filepath; }
            set { _filepath = value; }
        }


        public int FileSize
        {
            get { return _filesize; }
            set { _filesize = value; }
        }


        public string Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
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

        public int AppType
        {
            get { return _apptype; }
            set { _apptype = value; }
        }

        public string InsideName
        {
            get { return _insidename; }
            set { _insidename = value; }
        }
        private string _attachguid;

        public string AttachGuid
        {
            get { return _attachguid; }
            set { _attachguid = value; }
        }
        private string _linkguid;

        public string LinkGuid
        {
            get { return _linkguid; }
            set { _linkguid = value; }
        }
        private string _xmlattr;

        public string XmlAttr
        {
            get { return _xmlattr; }
            set { _xmlattr = value; }
        }
        #region Clone Methods
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public object Clone()
        {
            // Every field is an int, bool, DateTime or immutable string, so changing a property on
            // the copy never changes the original. The copy keeps the same Guid, so until it is
            // given a new one, both objects carry the same id.
            return this.MemberwiseClone();
        }
        #endregion
        #region OrderId Sortor
        public class CreateOrderComparer : System.Collections.Generic.IComparer<TX_ProjectFile>
        {
            #region IComparer<TX_ProjectFile> Members

            /// <summary>
            /// Ascending OrderId; ties compare as 0, and a null argument throws
            /// NullReferenceException.
            /// </summary>
            public int Compare(TX_ProjectFile x, TX_ProjectFile y)
            {
                return x.OrderId.CompareTo(y.OrderId);
            }
            #endregion
        }
        #endregion
    }
}
