/*
 * Carries one user record as a serializable plain data object whose properties read and write
 * private fields directly, without checks.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_user
    {
        /// <summary>
        /// As a DateTime field, this is DateTime.MinValue until CreateDate is assigned.
        /// </summary>
        private DateTime _createdate;
        private int _id;
        private string _loginname;
        private string _password;
        private string _truename;

        /// <summary>
        /// With no constructor setting values, Id starts at 0 and the string properties start as
        /// null on a new instance.
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string LoginName
        {
            get
            {
                return this._loginname;
            }
            set
            {
                this._loginname = value;
            }
        }

        public string TrueName
        {
            get
            {
                return this._truename;
            }
            set
            {
                this._truename = value;
            }
        }

        public DateTime CreateDate
        {
            get
            {
                return this._createdate;
            }
            set
            {
                this._createdate = value;
            }
        }

        /// <summary>
        /// Returns exactly the string that was set, since this class does no hashing or other
        /// transformation.
        /// </summary>
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }
    }
}
