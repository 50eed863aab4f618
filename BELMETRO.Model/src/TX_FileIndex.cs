/*
 * Holds one file-index record as a plain serializable data object. Each property reads and writes
 * its own private field directly, with no validation, conversion or shared state, so whatever a
 * caller stores is returned unchanged.
 */
using System;

namespace BELMETRO.Model
{
    /// <summary>
    /// Serialization works on the private fields, so their names and types form part of the stored
    /// shape.
    /// </summary>
    [Serializable]
    public class TX_FileIndex
    {
        private int _id;
        private string _filename;
        private string _fileguid;
        private string _dbpath;        
        /// <summary>
        /// Kept as int rather than FileType, so composite values such as 0x02000001 fit, and any
        /// number is accepted without a check.
        /// </summary>
        private int _fileType;
        private string _templateRootId;        
        private int _isTemplate;        
        private DateTime _modifydate;
        private string _comment;        
        private DateTime _createdate;


        /// <summary>
        /// Leaves every field at its default until set: strings null, ints 0 and both dates
        /// DateTime.MinValue.
        /// </summary>
        public TX_FileIndex()
        {
          
        }

        /// <summary>
        /// 文件Id
        /// </summary>
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }


        /// <summary>
        /// 是否被用户使用的模板文件
        /// 0:不是模板文件
        /// 1：模板文件
        /// </summary>
        public int IsTemplate
        {
            // Nothing limits the value to 0 or 1, so any int is stored as given.
            get { return this._isTemplate; }
            set { this._isTemplate = value; }
        }

        /// <summary>
        /// 文件类型：0-Unknown 1-File 2-Folder 4-Word 8-Excel
        /// </summary>
        public int FileType
        {
            get { return this._fileType; }
            set { this._fileType = value; }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get { return this._filename; }
            set { this._filename = value; }
        }

        /// <summary>
        /// 文件GUID
        /// </summary>
        public string FileGuid
        {
            get { return this._fileguid; }
            set { this._fileguid = value; }
        }

        /// <summary>
        /// Kept as plain text with no format check on assignment.
        /// </summary>
        public string TemplateRootId
        {
            get { return this._templateRootId; }
            set { this._templateRootId = value; }
        }

        /// <summary>
        /// 文件存放的物理路径
        /// </summary>
        public string DBPath
        {
            get { return this._dbpath; }
            set { this._dbpath = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDate
        {
            get { return this._createdate; }
            set { this._createdate = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyDate
        {
            get { return this._modifydate; }
            set { this._modifydate = value; }
        }

        public string Comment
        {
            get { return this._comment; }
            set { this._comment = value; }
        }
    }
}
