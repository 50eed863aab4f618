/*
 * Serializable description of one project: its id string, name, dates, file path, file count,
 * flags, and area, module and app-type numbers. Identity is ProjectGuidId alone, through matching
 * Equals and GetHashCode. Two objects for the same project therefore compare equal even when their
 * names or dates differ. The nested CreateDateComparer orders projects by CreateDate, oldest
 * first.
 */
using System;
using System.Collections.Generic;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_ProjectDetail
    {
        private int _apptype;
        private int _areaId;
        private int _moduleId;
        private string _comment;
        private DateTime _createdate;
        private int _filecount;
        private bool _isdeleted;
        private bool _isencrypt;
        private DateTime _modifydate;
        private string _password;
        private string _projectguidid;
        private string _projectname;
        private string _filePath;
        private string _dKey;

        /// <summary>
        /// Null, an object of another type, or a different ProjectGuidId gives false. Two details
        /// whose ProjectGuidId are both null count as equal. The comparison is ordinal and
        /// case-sensitive, so ids that differ only in letter case are different projects.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                TX_ProjectDetail d = obj as TX_ProjectDetail;
                if (d != null && d.ProjectGuidId == this.ProjectGuidId)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

         }

        /// <summary>
        /// Hashes ProjectGuidId alone, as Equals compares it alone.
        /// </summary>
        public override int GetHashCode()
        {
            // Null hashes to 0, which matches Equals treating two null ids as equal.
            return ProjectGuidId == null ? 0 : ProjectGuidId.GetHashCode();
        }

        public string DKey
        {
            get { return _dKey; }
            set { _dKey = value; }
        }
        
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        public string ProjectGuidId
        {
            get { return _projectguidid; }
            set { _projectguidid = value; }
        }

        public string ProjectName
        {
            get { return _projectname; }
            set { _projectname = value; }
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


        /// <summary>
        /// IsEncrypt and Password are separate fields. Setting one neither sets nor clears the
        /// other.
        /// </summary>
        public bool IsEncrypt
        {
            get { return _isencrypt; }
            set { _isencrypt = value; }
        }


        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// A stored number only. Nothing here counts files or keeps it in step with any list.
        /// </summary>
        public int FileCount
        {
            get { return _filecount; }
            set { _filecount = value; }
        }


        public bool IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        public int AppType
        {
            get { return _apptype; }
            set { _apptype = value; }
        }

        public int AreaId
        {
            get { return _areaId; }
            set { _areaId = value; }
        }

        public int ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }
        #region CreateDate Sortor
        /// <summary>
        /// Ascending by CreateDate, so a project created earlier sorts first. DateTime.CompareTo
        /// compares ticks and ignores Kind, so a local and a UTC value with the same ticks compare
        /// equal. A null element throws NullReferenceException.
        /// </summary>
        public class CreateDateComparer : System.Collections.Generic.IComparer<TX_ProjectDetail>
        {
            #region IComparer<TX_ProjectDetail> Members

            public int Compare(TX_ProjectDetail x, TX_ProjectDetail y)
            {
                return x.CreateDate.CompareTo(y.CreateDate);
            }
            #endregion
        }
        #endregion
    }
}
