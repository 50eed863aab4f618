/*
 * Serializable set of application-wide settings: display texts and skin, backup and auto-save
 * switches, an app type number, feature flags and a version string. Every field keeps its type
 * default until set: false for the flags, 0 for AutoBackupTime and AppType, and null for the
 * strings. No property checks its value or reacts to a change, so a setting takes effect only
 * where other code reads it.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_MainInfo
    {

        private int _id;
        private string _apptext;
        private string _appskin;
        private string _apptextcontent;
        private int _autobackuptime;
        private bool _istest;
        private bool _isautosavefile;
        private bool _isautobackup;
        private bool _isshowwelcome;
        /// <summary>
        /// A plain int. TX_ProjectDetail and TX_ProjectFile carry an AppType of the same type, but
        /// nothing here links them.
        /// </summary>
        private int _apptype;
        private bool _isshowcommunication;
        private bool _isneedpassword;
        private string _appversion;
        private bool _isAutoFill;
        private bool _isJianli;
        private bool _isCollect;


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string AppText
        {
            get { return _apptext; }
            set { _apptext = value; }
        }

        public string AppSkin
        {
            get { return _appskin; }
            set { _appskin = value; }
        }

        public string AppTextContent
        {
            get { return _apptextcontent; }
            set { _apptextcontent = value; }
        }

        /// <summary>
        /// No unit or range is enforced: 0 or a negative number is stored as given.
        /// </summary>
        public int AutoBackupTime
        {
            get { return _autobackuptime; }
            set { _autobackuptime = value; }
        }

        public bool IsTest
        {
            get { return _istest; }
            set { _istest = value; }
        }

        public bool IsAutoSaveFile
        {
            get { return _isautosavefile; }
            set { _isautosavefile = value; }
        }

        public bool IsAutoBackup
        {
            get { return _isautobackup; }
            set { _isautobackup = value; }
        }

        public bool IsShowWelcome
        {
            get { return _isshowwelcome; }
            set { _isshowwelcome = value; }
        }

        public int AppType
        {
            get { return _apptype; }
            set { _apptype = value; }
        }

        public bool IsShowCommunication
        {
            get { return _isshowcommunication; }
            set { _isshowcommunication = value; }
        }

        public bool IsNeedPassword
        {
            get { return _isneedpassword; }
            set { _isneedpassword = value; }
        }

        public bool IsAutoFill
        {
            get { return _isAutoFill; }
            set { _isAutoFill = value; }
        }

        public bool IsJianli
        {
            get { return _isJianli; }
            set { _isJianli = value; }
        }

        public bool IsCollect
        {
            get { return _isCollect; }
            set { _isCollect = value; }
        }

        public string AppVersion
        {
            get { return _appversion; }
            set { _appversion = value; }
        }
    }
}
