/*
 * Serializable carrier for a project file's raw bytes, tagged with a Guid, a ProjectId and a Name.
 * Equality and hashing use Guid alone, and Clone makes a shallow copy.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_ProjectFileContent
    {
        private string _guid;
        private byte[] _content;
        private string _projectid;
        private string _name;

        public TX_ProjectFileContent()
        {
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public byte[] Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public string ProjectId
        {
            get { return _projectid; }
            set { _projectid = value; }
        }


        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public object Clone()
        {
            // The copy shares the Content byte array with the original. Writing into that array's
            // bytes shows in both objects, while assigning a new array to either one does not
            // affect the other.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Content is not compared: two objects with the same Guid are equal even when their bytes
        /// differ, and two with a null Guid are equal as well.
        /// </summary>
        public override bool Equals(object obj)
        {
            TX_ProjectFileContent obj2 = obj as TX_ProjectFileContent;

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
            return Guid == null ? 0 : Guid.GetHashCode();
        }
    }
}
